/*
 * Declares a COM interface to a native object that measures the shape of one labelled region per
 * call and returns sizes, moments, diameters and axes through out parameters. Every measure comes
 * in two forms. The plain form takes only a label number, so it reads a label image the object
 * already holds. AccessSrcImage hands that image over as a managed array with its width and
 * height, and UnaccessSrcImage is its counterpart. The X form passes the labeling buffer as a
 * 64-bit address with width and height on every call, and AccessSrcImageX and UnaccessSrcImageX
 * are the address-based hand-over pair.
 */
namespace IPMTK {
    using System;
    using System.Runtime.InteropServices;
    


    /// <summary>
    /// ComImport with this Guid binds the interface to the native one carrying that identifier.
    /// InterfaceIsIUnknown makes the runtime call each method by its slot after the three IUnknown
    /// slots, in declaration order, so reordering, inserting or removing any declaration below
    /// sends calls to the wrong native method. None of the methods has PreserveSig, so a failing
    /// HRESULT from the native side surfaces as an exception and that call delivers no out values.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("1CF419C1-425B-4AD4-B8BF-9347D921E775")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IParticle {
        /// <summary>
        /// InternalCall means there is no managed body, and the call goes to the COM object behind
        /// the interface. The label image arrives as a managed array marked In only, so nothing the
        /// native side does to it is copied back. Width and height are the only shape information
        /// sent, so a 640 by 480 image should come with 640 and 480 and an array of 640 × 480 =
        /// 307200 elements.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AccessSrcImage([System.Runtime.InteropServices.InAttribute()] System.Array lLabeling, [System.Runtime.InteropServices.InAttribute()] int lWidth, [System.Runtime.InteropServices.InAttribute()] int lHeight);
        
        /// <summary>
        /// Takes no arguments, so it can only act on what the object kept from AccessSrcImage; call
        /// it after the last label-only measurement that needs that image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnaccessSrcImage();
        
        /// <summary>
        /// Returns two integers rather than doubles. Like every label-only method, it gets its
        /// image from the earlier AccessSrcImage and not from an argument; lLabelNo selects the
        /// label whose result is returned.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FeretDiameter([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out int plFeretX, out int plFeretY);
        
        /// <summary>
        /// Apart from FeretDiameter, this is the only label-only measure with an integer output;
        /// every other one returns doubles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Area([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out int plArea);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CircleEquivalentDiameter([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdDiameter);
        
        /// <summary>
        /// Outputs come x first, then y, as doubles, so a centroid can fall between whole pixel
        /// positions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Centroid([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdCentroidX, out double pdCentroidY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Perimeter([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdPerimeter);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Circularity([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdCircularity);
        
        /// <summary>
        /// Outputs are in the order maximum diameter, its angle, then width; the angle sits between
        /// the two lengths, so callers must not swap the last two.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MaxDiameterAndWidth(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMaxDiameter, 
                        out double pdMaxDiameterAngle, 
                        out double pdWidth);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FstMoment([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdMomentX, out double pdMomentY);
        
        /// <summary>
        /// Returns only the XX and YY terms, so the mixed term for the same label needs a separate
        /// InertiaProduct call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SndMoment([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdMomentXX, out double pdMomentYY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InertiaProduct([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdInertiaProduct);
        
        /// <summary>
        /// Has the same output shape as SndMoment; the mixed term for this family comes from
        /// CentroidInertiaProduct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentroidSndMoment(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMomentXX, 
                        out double pdMomentYY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentroidInertiaProduct(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdInertiaProduct);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MomentOfInertia([System.Runtime.InteropServices.InAttribute()] int lLabelNo, out double pdInertiaMoment);
        
        /// <summary>
        /// The four outputs are grouped as both lengths, then both angles. MaxDiameterAndWidth
        /// groups them differently, with each angle directly after its diameter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MaxMinDiameter(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMaxDiameter, 
                        out double pdMinDiameter, 
                        out double pdMaxDiameterAngle, 
                        out double pdMinDiameterAngle);
        
        /// <summary>
        /// Axis and EllipseAxis share the same signature and output order, and only the major axis
        /// comes with an angle. They remain two separate slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Axis(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMajorAxis, 
                        out double pdMinorAxis, 
                        out double pdMajorAxisAngle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EllipseAxis(
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMajorAxis, 
                        out double pdMinorAxis, 
                        out double pdMajorAxisAngle);
        
        /// <summary>
        /// From here on, every measure is repeated with the labeling buffer given as a 64-bit
        /// address, then width, height and label number, and with the same outputs as the plain
        /// form. Only an address crosses the boundary, so the buffer must stay valid and unmoved
        /// until the call returns, for example by pinning it with a GCHandle and converting its
        /// address with ToInt64.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FeretDiameterX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out int plFeretX, 
                        out int plFeretY);
        
        /// <summary>
        /// Takes the same four leading inputs as FeretDiameterX. If width and height disagree with
        /// the buffer's real extent, the native side has no other size to go by.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AreaX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out int plArea);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CircleEquivalentDiameterX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdDiameter);
        
        /// <summary>
        /// Outputs come in x, y order, matching Centroid.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentroidX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdCentroidX, 
                        out double pdCentroidY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PerimeterX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdPerimeter);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CircularityX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdCircularity);
        
        /// <summary>
        /// Uses the same output order as MaxDiameterAndWidth: diameter, angle, width.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MaxDiameterAndWidthX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMaxDiameter, 
                        out double pdMaxDiameterAngle, 
                        out double pdWidth);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void FstMomentX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMomentX, 
                        out double pdMomentY);
        
        /// <summary>
        /// Like SndMoment, it returns only the XX and YY terms; the mixed term comes from
        /// InertiaProductX called with the same address, dimensions and label.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SndMomentX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMomentXX, 
                        out double pdMomentYY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void InertiaProductX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdInertiaProduct);
        
        /// <summary>
        /// Pairs with CentroidInertiaProductX in the same way that CentroidSndMoment pairs with
        /// CentroidInertiaProduct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentroidSndMomentX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMomentXX, 
                        out double pdMomentYY);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CentroidInertiaProductX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdInertiaProduct);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MomentOfInertiaX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdInertiaMoment);
        
        /// <summary>
        /// Output order mirrors MaxMinDiameter: both lengths, then both angles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void MaxMinDiameterX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMaxDiameter, 
                        out double pdMinDiameter, 
                        out double pdMaxDiameterAngle, 
                        out double pdMinDiameterAngle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AxisX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMajorAxis, 
                        out double pdMinorAxis, 
                        out double pdMajorAxisAngle);
        
        /// <summary>
        /// Has a parameter list identical to AxisX's; the two are distinct slots and cannot be
        /// merged without shifting every slot after them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void EllipseAxisX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int lLabelNo, 
                        out double pdMajorAxis, 
                        out double pdMinorAxis, 
                        out double pdMajorAxisAngle);
        
        /// <summary>
        /// Sits after all the X measures in slot order, while AccessSrcImage comes first, so moving
        /// it beside its plain counterpart would shift later slots. The native object may keep this
        /// address for later calls, so keep the buffer pinned until UnaccessSrcImageX.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AccessSrcImageX(
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight);
        
        /// <summary>
        /// This is the last slot of the interface. Any added declaration would follow it and works
        /// only if the native interface has a method at that position.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnaccessSrcImageX();
    }
}
