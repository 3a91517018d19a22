/*
 * Declares managed wrappers for COM classes and event interfaces, so .NET code can create and call
 * native geometry objects (point, vector, plane, line, sphere, circle) and an image-analysis
 * object. Each class is marked ComImport, and its Guid serves as the CLSID. As a result, `new
 * XPointClass()` asks COM to activate the registered class, and construction fails with a COM
 * exception if that class is not registered. The methods have no bodies: extern with InternalCall
 * and MethodCodeType.Runtime makes the runtime forward each call to the native object. DispId
 * supplies the dispatch number used by late-bound IDispatch callers.
 */
namespace IPMTK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    // ------------------------------ COCLASSES ------------------------------
    
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1A672C27-CB1C-487E-957C-4FF7D8A7D4E1")]
    [ComImport()]
    public class XPointClass : IXPoint, XPoint
    {
        /// <summary>
        /// Coordinates are passed as three doubles in X, Y, Z order, the same order GetElement uses
        /// for its out parameters.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetElement(
            [In()] double dElemX, 
            [In()] double dElemY, 
            [In()] double dElemZ);
        
        /// <summary>
        /// Results come back only through the out parameters. The class has no managed fields, so
        /// every value read here comes from the native object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetElement(
            out double dElemX, 
            out double dElemY, 
            out double dElemZ);
        
        /// <summary>
        /// This is an ordinary COM method with dispatch number 3. It is separate from releasing the
        /// runtime callable wrapper, which Marshal.ReleaseComObject or garbage collection handles.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// Repeats the point's SetElement and GetElement at DispIds 1 and 2, then adds norm operations.
    /// Because of that, Delete is DispId 6 here rather than 3, so late-bound callers must look up
    /// dispatch numbers per class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("A9EF57A9-B3EE-4143-872B-F041B0C1923E")]
    [ComImport()]
    public class XVectorClass : IXVector, XVector
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetElement(
            [In()] double dElemX, 
            [In()] double dElemY, 
            [In()] double dElemZ);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetElement(
            out double dElemX, 
            out double dElemY, 
            out double dElemZ);
        
        /// <summary>
        /// Returns the norm through an out parameter instead of a return value.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNorm(out double pdNorm);
        
        /// <summary>
        /// Takes and returns nothing, so any effect shows only in later GetElement or GetNorm
        /// calls.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Normalize();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ExtendNorm([In()] double dNorm);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// Holds related geometry as separate COM objects. Getters return a bare object marshalled as
    /// IUnknown, and casting it to the needed interface makes the runtime call QueryInterface; that
    /// cast throws if the native object does not support the interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2C0B4E17-5648-4C17-A247-F4FAA4D885C3")]
    [ComImport()]
    public class XPlaneClass : IXPlane, XPlane
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPoint([MarshalAs(UnmanagedType.IUnknown)] out object pPoint);
        
        /// <summary>
        /// The signature accepts any object at compile time; the native side receives only its
        /// IUnknown pointer.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPoint(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pPoint);
        
        /// <summary>
        /// GetVector1 and GetVector2 have getters only; this class exposes no setter for either
        /// vector.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetVector1([MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetVector2([MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNormVector([MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        
        /// <summary>
        /// The normal vector is the only vector this class can both read and write.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetNormVector(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pVector);
        
        /// <summary>
        /// Inputs follow the output axis in cyclic order: X is computed from (Y, Z), Y from (Z, X),
        /// Z from (X, Y). Swapping two inputs still compiles but sends the wrong coordinates.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionX(
            [In()] double dPosY, 
            [In()] double dPosZ, 
            out double pdPosX);
        
        /// <summary>
        /// The inputs are Z then X, not X then Y, following the cyclic order.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionY(
            [In()] double dPosZ, 
            [In()] double dPosX, 
            out double pdPosY);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionZ(
            [In()] double dPosX, 
            [In()] double dPosY, 
            out double pdPosZ);
        
        /// <summary>
        /// Dispatch number 10, after the nine geometry methods.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// Pairs one point object with one vector object. Both can be read and written, and both are
    /// marshalled as IUnknown like the plane's members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("280717F0-F99A-4AF9-B62E-0D4F3B00040B")]
    [ComImport()]
    public class XLineClass : IXLine, XLine
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPoint([MarshalAs(UnmanagedType.IUnknown)] out object pPoint);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetPoint(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pPoint);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetVector([MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetVector(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pVector);
        
        /// <summary>
        /// Method names list the returned axes, and the single input is the remaining axis. YZ is
        /// computed from X, ZX from Y, and XY from Z, with out parameters in the order the name
        /// gives.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionYZ(
            [In()] double dPosX, 
            out double pdPosY, 
            out double pdPosZ);
        
        /// <summary>
        /// Here the outputs are Z first, then X.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionZX(
            [In()] double dPosY, 
            out double pdPosZ, 
            out double pdPosX);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetPositionXY(
            [In()] double dPosZ, 
            out double pdPosX, 
            out double pdPosY);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Delete();
    }
    
    /// <summary>
    /// Offers a center point and a radius. Unlike the point, vector, plane and line classes, it has
    /// no Delete member.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("1C83FF9E-B43C-40D0-8696-C22A7F44CEC4")]
    [ComImport()]
    public class XSphereClass : IXSphere, XSphere
    {
        /// <summary>
        /// The center is exchanged as an IUnknown object, not as three doubles, so callers work
        /// with a point object here.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetCenterPoint([MarshalAs(UnmanagedType.IUnknown)] out object pPoint);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCenterPoint(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pPoint);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetRadius(out double pdRadius);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetRadius([In()] double dRadius);
    }
    
    /// <summary>
    /// Has the same four members as the sphere at the same DispIds 1 to 4, plus a normal vector at
    /// 5 and 6, and likewise no Delete.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2158A344-D8B5-4AAD-A05F-67221F20657A")]
    [ComImport()]
    public class XCircleClass : IXCircle, XCircle
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetCenterPoint([MarshalAs(UnmanagedType.IUnknown)] out object pPoint);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetCenterPoint(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pPoint);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetRadius(out double pdRadius);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetRadius([In()] double dRadius);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void GetNormVector([MarshalAs(UnmanagedType.IUnknown)] out object pVector);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SetNormVector(
            [MarshalAs(UnmanagedType.IUnknown)] [In()] object pVector);
    }
    
    /// <summary>
    /// Offers two calling styles. DispIds 1 and 2 take System.Array arguments. The X-suffixed
    /// methods take raw addresses as 64-bit integers, which can hold a pointer on either bitness,
    /// for example IntPtr.ToInt64(). Memory at those addresses must stay valid and unmoved for the
    /// whole call, so managed arrays need pinning first.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("2E7C64FB-79A5-42A2-A9BC-DF8DB49067F4")]
    [ComImport()]
    public class Vk3AnalysisClass : IVk3Analysis, Vk3Analysis
    {
        /// <summary>
        /// The two [In, Out] arrays must be allocated before the call; values written by the native
        /// code come back in the caller's arrays.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DetectNoiseRegion(
            [In()] Array sLightData, 
            [In()] Array lHeightData, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] double ThresholdLaplacian, 
            [In()] double ThresholdBrightness, 
            [In()] [Out()] Array byInterpolated, 
            [In()] [Out()] Array byInvalid);
        
        /// <summary>
        /// Its byInterpolated and byInvalid parameters have the same names as DetectNoiseRegion's
        /// outputs, and lDstData is [In, Out], so the caller allocates it first.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InterpolateNoiseRegion(
            [In()] Array lSrcData, 
            [In()] Array byInterpolated, 
            [In()] Array byInvalid, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] int InvalidValue, 
            [In()] [Out()] Array lDstData);
        
        /// <summary>
        /// Address version of DetectNoiseRegion with the same parameter order. No buffer lengths
        /// are passed, only Width and Height, so nothing here checks buffer sizes against those
        /// dimensions.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DetectNoiseRegionX(
            [In()] long sLightDataPtr, 
            [In()] long lHeightDataPtr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] double ThresholdLaplacian, 
            [In()] double ThresholdBrightness, 
            [In()] long byInterpolatedPtr, 
            [In()] long byInvalidPtr);
        
        /// <summary>
        /// Address counterpart of InterpolateNoiseRegion, keeping its parameter order with each
        /// array replaced by an address.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InterpolateNoiseRegionX(
            [In()] long lSrcDataPtr, 
            [In()] long byInterpolatedPtr, 
            [In()] long byInvalidPtr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] int InvalidValue, 
            [In()] long lDstDataPtr);
        
        /// <summary>
        /// Always takes three source and three destination addresses regardless of LayerCnt. The
        /// parameter is spelled FilerSize and must be matched by that name when passing named
        /// arguments.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LayerAdjustFilterX(
            [In()] int LayerCnt, 
            [In()] long lSrcLayer1Ptr, 
            [In()] long lSrcLayer2Ptr, 
            [In()] long lSrcLayer3Ptr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] int FilerSize, 
            [In()] long lDstLayer1Ptr, 
            [In()] long lDstLayer2Ptr, 
            [In()] long lDstLayer3Ptr);
        
        /// <summary>
        /// bZeroOption is an int rather than a bool, so it crosses the boundary as a 32-bit
        /// integer.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HighLowCutLevelX(
            [In()] long lSrcPtr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] long byMaskPtr, 
            [In()] int HighCutLevel, 
            [In()] int LowCutLevel, 
            [In()] int bZeroOption, 
            [In()] long lDstPtr);
        
        /// <summary>
        /// Takes five source and five destination addresses along with LayerCnt. Only a Width is
        /// passed, with no Height.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void LayerAdjustFilterLine(
            [In()] int LayerCnt, 
            [In()] long lSrc1Ptr, 
            [In()] long lSrc2Ptr, 
            [In()] long lSrc3Ptr, 
            [In()] long lSrc4Ptr, 
            [In()] long lSrc5Ptr, 
            [In()] int Width, 
            [In()] int FilerSize, 
            [In()] long lDst1Ptr, 
            [In()] long lDst2Ptr, 
            [In()] long lDst3Ptr, 
            [In()] long lDst4Ptr, 
            [In()] long lDst5Ptr);
        
        /// <summary>
        /// Writes a single mask at byNoiseRegionPtr instead of two, and adds
        /// ThresholdMiddleLaplacian and AreaThreshold after it. The double parameters keep their
        /// declared order, so positional calls must not swap them.
        /// </summary>
        [DispId(8)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DetectNoiseRegion2X(
            [In()] long sLightDataPtr, 
            [In()] long lHeightDataPtr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] double ThresholdLaplacian, 
            [In()] double ThresholdBrightness, 
            [In()] long byNoiseRegionPtr, 
            [In()] double ThresholdMiddleLaplacian, 
            [In()] double AreaThreshold);
        
        /// <summary>
        /// Takes the single byNoiseRegionPtr mask, matching by name the output of
        /// DetectNoiseRegion2X.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void InterpolateNoiseRegion2X(
            [In()] long lSrcDataPtr, 
            [In()] long byNoiseRegionPtr, 
            [In()] int Width, 
            [In()] int Height, 
            [In()] int InvalidValue, 
            [In()] long lDstDataPtr);
    }

    /// <summary>
    /// The native side calls this dispatch-only interface through IDispatch.Invoke using DispId 1.
    /// FRestricted flags it in the type library as hidden from ordinary use.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FRestricted)]
    [Guid("8DB3106C-02A4-4903-AAD8-53F1F78698B9")]
    [ComImport()]
    public interface _ISpatialFilterEvents
    {
        /// <summary>
        /// Progress is an int. UserParam is marshalled by reference as a VARIANT, since
        /// UnmanagedType.Struct on an object means VARIANT. The bool result goes back to the native
        /// caller.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool FilterProgress(
            [In()] int lProgress, 
            [MarshalAs(UnmanagedType.Struct)] [In()] ref object UserParam);
    }
    
    /// <summary>
    /// Mirrors FilterProgress parameter for parameter. ComVisible(false) keeps this delegate type
    /// from being exposed to COM.
    /// </summary>
    [ComVisible(false)]
    public delegate bool _ISpatialFilterEvents_FilterProgressEventHandler(
        [In()] int lProgress, 
        [MarshalAs(UnmanagedType.Struct)] [In()] ref object UserParam);
    
    /// <summary>
    /// Has the same shape as the spatial filter events, except that progress is reported as a
    /// double.
    /// </summary>
    [Guid("D244CCAD-A99C-4549-8F4E-36849538A676")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FRestricted)]
    public interface _IFourierTransformEvents
    {
        /// <summary>
        /// Unlike FilterProgress, progress is passed as a double, so handlers must not assume
        /// integer steps.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        bool FftProgress(
            [In()] double dProgress, 
            [MarshalAs(UnmanagedType.Struct)] [In()] ref object UserParam);
    }
    
    /// <summary>
    /// Mirrors FftProgress exactly, including the by-reference VARIANT UserParam and the bool
    /// result.
    /// </summary>
    [ComVisible(false)]
    public delegate bool _IFourierTransformEvents_FftProgressEventHandler(
        [In()] double dProgress, 
        [MarshalAs(UnmanagedType.Struct)] [In()] ref object UserParam);
}
