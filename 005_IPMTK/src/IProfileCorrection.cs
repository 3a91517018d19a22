/*
 * Declares a COM interface to a native object that reworks one-dimensional profiles:
 * differentiation, moving and weighted averaging, linear and quadric leveling, spline
 * interpolation, invalidation, binarization, and low- and high-pass filtering. The first group
 * passes profiles and masks as managed arrays, whose lengths travel with them. The lower-case x
 * group repeats these operations with raw 64-bit addresses and one explicit element count, and
 * adds int and short moving-average forms. The 2x group changes the leveling forms so that the
 * manual ones accept every coefficient the auto ones return.
 */
namespace IPMTK {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interface Definition for IProfileCorrection
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("9F08F30B-F13A-47B3-A403-BA073FD0DBB5")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IProfileCorrection {
        /// <summary>
        /// Source and destination are both marked In and Out, so the marshaler carries both back to
        /// the caller. In this group, only Binarization's source is In only. No size parameter
        /// appears here, because each array carries its own length.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Differential(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// dMaxData and dMinData come as a pair of double bounds and lRange as an integer. byMask
        /// is In only and travels as its own array, so nothing in the signature ties its length to
        /// the profile's; for a 1000-point profile, supplying a 1000-entry mask keeps them aligned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MovingAverage(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// Has exactly the same parameter list as MovingAverage; the two differ only in which
        /// native slot they reach.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WeightedAverage(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// Returns two coefficients along with the corrected destination. ManualLinearLeveling in
        /// this group takes a single gradient, so both coefficients cannot be handed back to it;
        /// ManualLinearLeveling2x takes both.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoLinearLeveling(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile, 
                        out double pCoeff0, 
                        out double pCoeff1);
        
        /// <summary>
        /// A single dGradient describes the correction, and unlike the auto form there is no mask
        /// parameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualLinearLeveling(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dGradient, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// Returns three coefficients, Coeff0 to Coeff2. ManualQuadricLeveling accepts only
        /// coefficients 1 and 2, so it has no parameter for Coeff0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoQuadricLeveling(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile, 
                        out double pCoeff0, 
                        out double pCoeff1, 
                        out double pCoeff2);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualQuadricLeveling(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff1, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff2, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// Takes no bounds, only a mask between source and destination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SplineInterpolation(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// dInvalidData is a single value passed in alongside the mask, and the outcome lands in
        /// dDstProfile.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateProfile(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dInvalidData, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// This is the only method in the array group whose source is In only, so nothing the
        /// native side does to it is copied back. The destination is a separate array marked In and
        /// Out, and dThreshold is one double.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Binarization(
                        [System.Runtime.InteropServices.InAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dThreshold, 
                        [System.Runtime.InteropServices.InAttribute()] System.Array byMask, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array byDst);
        
        /// <summary>
        /// LowpassFilter and HighpassFilter share one shape: a source, one double cutoff and a
        /// destination, with no mask or bounds.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LowpassFilter(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dCutoff, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighpassFilter(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dSrcProfile, 
                        [System.Runtime.InteropServices.InAttribute()] double dCutoff, 
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] System.Array dDstProfile);
        
        /// <summary>
        /// The x group starts here. Each profile is a 64-bit address, and lSrcProfileSize is the
        /// only length passed, so the destination and any mask need room for at least that many
        /// elements; a 1024-point source needs 1024-point destination and mask buffers. Because
        /// only addresses cross, the native side writes through them directly, so managed buffers
        /// must stay pinned until the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Differentialx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Takes the same inputs as MovingAverage, with an explicit size after the source address
        /// and the mask also given as an address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MovingAveragex(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Its bounds are int, where MovingAveragex takes doubles, so a fractional bound such as
        /// 2.5 cannot be passed and must be converted by the caller first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MovingAverageLx(
                        [System.Runtime.InteropServices.InAttribute()] long lSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] int lMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] int lMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long lDstProfilePtr);
        
        /// <summary>
        /// Its bounds are short, so they are limited to −32768 through 32767, and a bound outside
        /// that range cannot be expressed in this call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MovingAverageSx(
                        [System.Runtime.InteropServices.InAttribute()] long sSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] short sMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] short sMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long sDstProfilePtr);
        
        /// <summary>
        /// Weighted averaging exists only with double bounds; this interface has no int or short
        /// form of it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WeightedAveragex(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] int lRange, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Same inputs and outputs as AutoLinearLeveling, with the array lengths replaced by the
        /// single size after the source address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoLinearLevelingx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr, 
                        out double pCoeff0, 
                        out double pCoeff1);
        
        /// <summary>
        /// Still describes the correction with one gradient and takes no mask, matching
        /// ManualLinearLeveling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualLinearLevelingx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dGradient, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Returns three coefficients, which ManualQuadricLevelingx cannot take back in full;
        /// ManualQuadricLeveling2x accepts all three.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoQuadricLevelingx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr, 
                        out double pCoeff0, 
                        out double pCoeff1, 
                        out double pCoeff2);
        
        /// <summary>
        /// Takes only coefficients 1 and 2, like its array counterpart.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualQuadricLevelingx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff1, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff2, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// The mask and destination are addresses sized by the same lSrcProfileSize as the source.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SplineInterpolationx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// dInvalidData is passed by value, while the mask and destination are addresses covering
        /// lSrcProfileSize elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InvalidateProfilex(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dInvalidData, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// The byte destination byDstPtr is also sized only by lSrcProfileSize, so it needs one
        /// element per source point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Binarizationx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dThreshold, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long byDstPtr);
        
        /// <summary>
        /// Low- and high-pass forms keep the same order here: source address, size, cutoff,
        /// destination address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void LowpassFilterx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dCutoff, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HighpassFilterx(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dCutoff, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Has the same parameter list as AutoLinearLevelingx; it differs only in the slot reached
        /// and in being the partner of ManualLinearLeveling2x.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoLinearLeveling2x(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr, 
                        out double pCoeff0, 
                        out double pCoeff1);
        
        /// <summary>
        /// Takes dCoeff0 and dCoeff1 where ManualLinearLevelingx takes one gradient, so both
        /// outputs of AutoLinearLeveling2x can be passed straight back. For example, outputs 0.5
        /// and 0.02 go in as dCoeff0 = 0.5 and dCoeff1 = 0.02.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualLinearLeveling2x(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff0, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff1, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
        
        /// <summary>
        /// Has the same shape as AutoQuadricLevelingx, with three coefficients out, for use with
        /// ManualQuadricLeveling2x.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AutoQuadricLeveling2x(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] long byMaskPtr, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr, 
                        out double pCoeff0, 
                        out double pCoeff1, 
                        out double pCoeff2);
        
        /// <summary>
        /// Accepts all three coefficients in order 0, 1, 2, so the three outputs of
        /// AutoQuadricLeveling2x map one to one onto these inputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ManualQuadricLeveling2x(
                        [System.Runtime.InteropServices.InAttribute()] long dSrcProfilePtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lSrcProfileSize, 
                        [System.Runtime.InteropServices.InAttribute()] double dMaxData, 
                        [System.Runtime.InteropServices.InAttribute()] double dMinData, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff0, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff1, 
                        [System.Runtime.InteropServices.InAttribute()] double dCoeff2, 
                        [System.Runtime.InteropServices.InAttribute()] long dDstProfilePtr);
    }
}
