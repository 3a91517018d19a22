/*
 * Declares a COM interface through which managed code calls an external image component, passing
 * an image width and height plus source, mask and destination buffers. The runtime builds every
 * call from this declaration alone: the GUID identifies the interface when the COM object is
 * queried, and the order of declaration fixes which vtable slot each method calls. Sixteen methods
 * take managed arrays, and sixteen methods with the same names plus x take the same values with
 * each buffer given as a 64-bit address. Warnings about missing XML comments are switched off for
 * these public members and switched back on after the namespace.
 */
#pragma warning disable CS1591
namespace IPMTK {
    /// <summary>
    /// ComImport means there is no managed implementation. A COM object is cast to this interface,
    /// and the runtime queries it using the GUID below as the interface ID, so changing that GUID
    /// makes the cast fail. InterfaceIsIUnknown gives a vtable that begins with the three IUnknown
    /// methods at slots 0 to 2 and has no IDispatch slots, so the first method declared here takes
    /// slot 3.
    /// </summary>
    [System.Runtime.InteropServices.ComImport()]
    [System.Runtime.InteropServices.Guid("6ABDC4B3-11C4-425E-9D4D-560D843A6144")]
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMorphology {
        
        /// <summary>
        /// InternalCall with the Runtime code type leaves the body to the runtime's COM call stub,
        /// and the same holds for every method below. Each method maps to a vtable slot by its
        /// position, so this one calls slot 3. Inserting, deleting or reordering any declaration
        /// shifts every later slot and sends calls to the wrong native function. There is no
        /// PreserveSig, so the native HRESULT is hidden behind void and a failure code surfaces as
        /// an exception. The source and destination arrays are In and Out, so the component's
        /// changes may be copied back; the filter-number and mask arrays are In only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void LogicalFilter([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array dwLogicalFilterNo, [System.Runtime.InteropServices.In()] byte byOutput, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 4. Width and height are plain ints with no checks on the managed side. A zero,
        /// negative or mismatched size therefore reaches the component unchanged, and only its
        /// failure HRESULT, raised as an exception, can reject it. The source is marked Out as well
        /// as In, so a caller should not assume the source array stays as it was after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Erosion([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 5, with the same parameter list as Erosion. The native side reads arguments by
        /// position and not by name, so the order of source, width, height, mask and destination
        /// must match the component's signature exactly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Dilation([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 6. As with the other array methods, the only size information sent besides the
        /// arrays is the width and height. The arrays passed must therefore agree with what the
        /// component expects for those dimensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Outline([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 7, with the same parameter shape as Erosion. All four of these neighbouring methods
        /// share one signature, so a call routed to the wrong slot would still run, just with a
        /// different native function.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ErosionFinal([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 8. Two int values, lModel and lLength, sit between height and mask. They are passed
        /// by value and not validated here, so the component alone sets their permitted ranges.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ErosionModel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lModel, [System.Runtime.InteropServices.In()] int lLength, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 9, with the same parameters in the same order as ErosionModel. Both values are int,
        /// so swapping lModel and lLength at a call site compiles without any warning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DilationModel([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lModel, [System.Runtime.InteropServices.In()] int lLength, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 10, the first method with an lNeighborIndex int after the height. Like the other
        /// ints, it is handed over unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectSaltandPepperNoise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 11, with the same shape as RejectSaltandPepperNoise: one int after the image size,
        /// then the mask and the destination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectForegroundNoise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 12. Its parameter shape matches the other lNeighborIndex methods, so the
        /// declaration position is the only thing that tells them apart to the runtime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractBackgroundNoise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 13. A failing HRESULT from this call surfaces as an exception, just as it does for
        /// the others.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractForegroundNoise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 14, the last of the run of lNeighborIndex methods before two methods that take no
        /// such value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillBackgroundNoise([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 15. This method has no lNeighborIndex; besides the source it takes only the image
        /// size, the mask and the destination.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillBackgroundRegion([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 16, with the same shape as FillBackgroundRegion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillForegroundRegion([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 17. The lNeighborIndex parameter appears again here, again between the height and
        /// the mask.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractNoHolesForeground([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 18, the last array-based method; the address-based methods start at the next slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectBoundRegion([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array bySrc, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] System.Array byMask, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.Out()] System.Array byDst);
        
        /// <summary>
        /// Slot 19, the first of the address-based methods, which repeat the array methods in the
        /// same order. Each buffer is a long holding an address, so the buffers are not marshaled,
        /// and nothing keeps that memory alive or in place. The caller must keep every buffer valid
        /// and unmoved, for example pinned, until the call returns. An address carries no length,
        /// so the count of filter numbers, which the array form gets from its array, is passed here
        /// explicitly as lLogicalFilterCnt.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void LogicalFilterx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long dwLogicalFilterNoPtr, [System.Runtime.InteropServices.In()] int lLogicalFilterCnt, [System.Runtime.InteropServices.In()] byte byOutput, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 20, the address form of Erosion. No length travels with the source, mask and
        /// destination addresses, so each must point to a buffer big enough for lWidth by lHeight
        /// as the component expects.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Erosionx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 21. There is no array for the runtime to copy back into, so results can only appear
        /// in the caller's memory at byDstPtr.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Dilationx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 22. A long is 64 bits in every process, so an address fits whether the process is
        /// 32-bit or 64-bit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void Outlinex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 23, with the same shape as Erosionx and the same requirement that the buffers stay
        /// pinned for the whole call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ErosionFinalx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 24, the address form of ErosionModel. lModel and lLength keep the same positions
        /// they have in the array form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ErosionModelx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lModel, [System.Runtime.InteropServices.In()] int lLength, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 25, the address form of DilationModel, with the same int ordering.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void DilationModelx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lModel, [System.Runtime.InteropServices.In()] int lLength, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 26, the address form of RejectSaltandPepperNoise. lNeighborIndex is still passed as
        /// a plain int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectSaltandPepperNoisex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 27. Swapping two long address arguments compiles silently, so the order of mask and
        /// destination needs care at each call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectForegroundNoisex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 28, with the same parameter shape as the other address-based lNeighborIndex
        /// methods.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractBackgroundNoisex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 29. Like every method here, its slot depends on the count of declarations above it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractForegroundNoisex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 30, the address form of FillBackgroundNoise.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillBackgroundNoisex([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 31. Like its array form, it takes no lNeighborIndex.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillBackgroundRegionx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 32, with the same shape as FillBackgroundRegionx.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void FillForegroundRegionx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 33, the address form of ExtractNoHolesForeground, with lNeighborIndex after the
        /// height.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void ExtractNoHolesForegroundx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
        
        /// <summary>
        /// Slot 34, the last slot. A declaration added after this one would map to slot 35 and
        /// leave every existing slot where it is, while an insertion anywhere above would move the
        /// slots that follow it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType=System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        void RejectBoundRegionx([System.Runtime.InteropServices.In()] long bySrcPtr, [System.Runtime.InteropServices.In()] int lWidth, [System.Runtime.InteropServices.In()] int lHeight, [System.Runtime.InteropServices.In()] int lNeighborIndex, [System.Runtime.InteropServices.In()] long byMaskPtr, [System.Runtime.InteropServices.In()] long byDstPtr);
    }
}
#pragma warning restore CS1591
