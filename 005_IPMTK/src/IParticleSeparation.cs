/*
 * Wraps a native COM object that separates one labelled region into particles. The caller gets an
 * opaque handle from CreateHandle and passes it to Process with a label number and overlap ratio,
 * or to ProcessX with the labeling given as an address and dimensions, and receives a particle
 * count. That count goes into Result with the same handle to fetch the separation result as an
 * IUnknown object. DeleteHandle ends the sequence. Process takes no image, so it relies on one
 * handed over earlier through AccessSrcImage.
 */
namespace IPMTK {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Interface Definition for IParticleSeparation
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("DBF3B013-79E4-4726-949D-6422BF0D8272")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IParticleSeparation {
        /// <summary>
        /// Declared first, so it holds the first slot after IUnknown; the array it receives is the
        /// only image source Process has.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AccessSrcImage([System.Runtime.InteropServices.InAttribute()] System.Array lLabeling, [System.Runtime.InteropServices.InAttribute()] int lWidth, [System.Runtime.InteropServices.InAttribute()] int lHeight);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void UnaccessSrcImage();
        
        /// <summary>
        /// The handle comes back typed only as object and marshalled as IUnknown, so managed code
        /// treats it purely as a token to pass back into Process, Result and DeleteHandle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CreateHandle([System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object pHandle);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Process(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Handle, 
                        [System.Runtime.InteropServices.InAttribute()] int LabelNo, 
                        [System.Runtime.InteropServices.InAttribute()] double dOverlappedRatio, 
                        out int pParticleCnt);
        
        /// <summary>
        /// ParticleCnt should be the count the preceding Process returned for this handle; for
        /// example, pass 4 when Process reported four particles.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Result(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Handle, 
                        [System.Runtime.InteropServices.InAttribute()] int ParticleCnt, 
                        [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] out object pSeparationResult);
        
        /// <summary>
        /// This is the final step for a handle, taken once its Result has been read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DeleteHandle([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Handle);
        
        /// <summary>
        /// Works like Process, except that the labeling comes as a 64-bit address with width and
        /// height, which must describe the buffer at that address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ProcessX(
                        [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object Handle, 
                        [System.Runtime.InteropServices.InAttribute()] long lLabelingPtr, 
                        [System.Runtime.InteropServices.InAttribute()] int lWidth, 
                        [System.Runtime.InteropServices.InAttribute()] int lHeight, 
                        [System.Runtime.InteropServices.InAttribute()] int LabelNo, 
                        [System.Runtime.InteropServices.InAttribute()] double dOverlappedRatio, 
                        out int pParticleCnt);
    }
}
