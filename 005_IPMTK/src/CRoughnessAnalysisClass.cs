/*
 * Binds managed calls to a native COM object that filters one-dimensional sample buffers and
 * width-by-height image buffers passed as raw addresses, and reports single numeric results
 * through out parameters. No method has a managed body: the runtime forwards each call to the COM
 * object, so all behaviour, including argument checks and any state it keeps, lives on the native
 * side. The Access...X methods hand data to the object and have UnaccessSrcData counterparts. The
 * measurement calls take no data pointer, so they report from what the object already holds.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IPMTK
{
    /// <summary>
    /// With ComImport and this Guid, "new CRoughnessAnalysisClass()" creates the COM class
    /// registered under that CLSID, and FCanCreate marks it creatable; if no such class is
    /// registered, creation throws a COMException. ClassInterfaceType.None means no class interface
    /// is generated, so the COM object is reached through the listed interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("EDC85300-A437-4946-B5E9-2778AFB46DC0")]
    [ComImport()]
    public class CRoughnessAnalysisClass : IRoughnessAnalysis, CRoughnessAnalysis, ILineRoughness94, ILineRoughness01, ISurfaceRoughness94, ISurfaceRoughness01
    {
        /// <summary>
        /// The source and destination are addresses carried in a long, not arrays. The native side
        /// works directly on that memory, and SrcSize is the only length it gets, so both buffers
        /// must hold at least SrcSize elements and stay fixed in memory, pinned or unmanaged, for
        /// the whole call. None of these methods is PreserveSig, so a failing HRESULT from any of
        /// them surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FilterX([In] long dSrcProfilePtr, [In] int SrcSize, [In] double dCutoff, [In] long dDstProfilePtr);

        /// <summary>
        /// The bool is the method's own result. A false return is not turned into an exception by
        /// interop, so the caller has to check it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AccessSrcProfileX([In] long dSrcProfilePtr, [In] int SrcSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnaccessSrcData();

        /// <summary>
        /// There is no data argument, so the value comes from data the COM object already holds;
        /// StartIndex and Size choose a span of it. Ry, Rzjis, Sm, S and RMS share this shape, and
        /// so do Zp through ZSm.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ra([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ry([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rzjis([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Sm([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void S([In] int StartIndex, [In] int Size, [Out] out double Value);

        /// <summary>
        /// Same span shape, with one extra double passed by value before the out result. ZLo
        /// through ZLq follow this pattern with dHeightRatio.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Tp([In] int StartIndex, [In] int Size, [In] double HeightRate, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RMS([In] int StartIndex, [In] int Size, [Out] out double Value);

        /// <summary>
        /// PrimaryFilterX takes one cutoff, RoughnessFilterX two and WavinessFilterX three. All
        /// three follow the same address-and-size buffer rules as FilterX.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrimaryFilterX([In] long dSrcProfilePtr, [In] int SrcSize, [In] double dCutoffLs, [In] long dDstProfilePtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoughnessFilterX([In] long dSrcProfilePtr, [In] int SrcSize, [In] double dCutoffLs, [In] double dCutoffLc, [In] long dDstProfilePtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WavinessFilterX([In] long dSrcProfilePtr, [In] int SrcSize, [In] double dCutoffLs, [In] double dCutoffLc, [In] double dCutoffLf, [In] long dDstProfilePtr);

        /// <summary>
        /// C# cannot have two public methods with this same signature, so this one is an explicit
        /// implementation. A call through an ILineRoughness01 reference reaches this COM slot,
        /// while a call on the class itself reaches the public AccessSrcProfileX. UnaccessSrcData
        /// below works the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ILineRoughness01.AccessSrcProfileX([In] long dSrcProfilePtr, [In] int SrcSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ILineRoughness01.UnaccessSrcData();

        /// <summary>
        /// Takes plain values rather than a span. By their names, dZmr1 and dZmr2 match the out
        /// results of Zmr1 and Zmr2, and Zmr's dZDc matches this method's result, so those calls
        /// can feed one another in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zdc([In] double dZmr1, [In] double dZmr2, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zmr([In] double dZmr0, [In] double dZDc, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zmrc([In] double HeightRate, [Out] out double Value);

        /// <summary>
        /// Zpk through Zk take only an out double. No index or size narrows what they report on.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zpk([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zmr1([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZA1([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zvk([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zmr2([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZA2([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zk([Out] out double Value);

        /// <summary>
        /// ZPc and ZHSC each take one double setting and hand back an int rather than a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZPc([In] double DeadWidth, [Out] out int Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZHSC([In] double SectionLv, [Out] out int Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zp([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zv([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zz([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zt([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zc([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Za([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zq([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zsk([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zku([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZDq([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZSm([In] int StartIndex, [In] int Size, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZLo([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zlr([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zda([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZLa([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zdq2([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ZLq([In] int StartIndex, [In] int Size, [In] double dHeightRatio, [Out] out double Value);

        /// <summary>
        /// The int comes back through an out parameter that shares the method's name. BacX and AdfX
        /// then take an address and a Size, which is the only length the native side gets for that
        /// buffer, so the buffer must hold at least Size elements and stay fixed during the call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BacSize([Out] out int BacSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BacX([In] long pdBacDataPtr, [In] int Size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AdfX([In] long pdAdfDataPtr, [In] int Size);

        /// <summary>
        /// Two-dimensional overload of FilterX. C# tells it apart from the profile version by its
        /// parameter list: lWidth and lHeight stand in place of SrcSize, and the same fixed-memory
        /// rules apply to both addresses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void FilterX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dCutoff, [In] long lDstPtr);

        /// <summary>
        /// The image and mask addresses are each given with their own width and height. Both
        /// methods return a bool that interop does not turn into an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AccessSrcImageX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool AccessMaskImageX([In] long byMaskPtr, [In] int lWidth, [In] int lHeight);

        /// <summary>
        /// An explicit implementation is reachable only through an ISurfaceRoughness94 reference.
        /// It is a separate COM slot from the public UnaccessSrcData and the ILineRoughness01 one.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness94.UnaccessSrcData();

        /// <summary>
        /// These out-only overloads of Ra, Ry, Rzjis, Tp and RMS have no StartIndex or Size. A call
        /// that passes only the out argument, plus HeightRate for Tp, binds here, and the native
        /// object decides what data it covers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ra([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Ry([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Rzjis([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Tp([In] double HeightRate, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RMS([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrimaryFilterX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dCutoffLs, [In] long lDstPtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RoughnessFilterX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dCutoffLs, [In] double dCutoffLc, [In] long lDstPtr);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void WavinessFilterX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight, [In] double dCutoffLs, [In] double dCutoffLc, [In] double dCutoffLf, [In] long lDstPtr);

        /// <summary>
        /// These explicit ISurfaceRoughness01 members repeat signatures already public on the
        /// class. They are reached only by casting to ISurfaceRoughness01.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISurfaceRoughness01.AccessSrcImageX([In] long lSrcPtr, [In] int lWidth, [In] int lHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool ISurfaceRoughness01.AccessMaskImageX([In] long byMaskPtr, [In] int lWidth, [In] int lHeight);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.UnaccessSrcData();

        /// <summary>
        /// Za and Zz here overload the span versions declared earlier. The out-only form is picked
        /// when no index and size are passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Za([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zz([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.Zmrc([In] double HeightRate, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zq([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zp([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zv([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zsk([Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Zku([Out] out double Value);

        /// <summary>
        /// Zdc, Zmr, BacSize, BacX and AdfX reappear as explicit ISurfaceRoughness01 members. The
        /// surface interface therefore reaches its own COM slots, while the public methods with
        /// those names serve another interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.Zdc([In] double Zmr1, [In] double Zmr2, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.Zmr([In] double dZmr0, [In] double dZDc, [Out] out double Value);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.BacSize([Out] out int BacSize);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.BacX([In] long pdBacDataPtr, [In] int Size);

        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ISurfaceRoughness01.AdfX([In] long pdAdfDataPtr, [In] int Size);
    }
}
