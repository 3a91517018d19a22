/*
 * Declares the managed side of an ActiveX 3D viewer control so .NET code can create it, call it
 * and receive its events through COM interop. Ax3dViewerClass is a ComImport coclass whose extern
 * methods have no managed body: the runtime routes each call to the native control, matched by its
 * DispId. Events flow the other way. The control calls into _DAx3dViewerEvents_SinkHelper, which
 * passes each callback to the delegate stored in the matching field. The enums supply the integer
 * codes that those calls and events exchange. IAx3dPositionStream is a separate vtable interface
 * that moves data through a caller-supplied pointer and a count.
 */
namespace AX3DVIEWERLib {
    
    
    /// <summary>
    /// FHidden keeps the sink out of type-library browsing. ClassInterfaceType.None means COM
    /// reaches it only through the _DAx3dViewerEvents interface it implements, so its callbacks
    /// arrive through that interface's members and not through a generated class interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _DAx3dViewerEvents_SinkHelper : _DAx3dViewerEvents {
        
        /// <summary>
        /// Handler for Update callbacks, where null means nobody is subscribed. A multicast
        /// delegate built with += is invoked as one call and runs each handler in the order it was
        /// added.
        /// </summary>
        public _DAx3dViewerEvents_UpdateEventHandler m_UpdateDelegate;
        
        /// <summary>
        /// Handler for Notify callbacks. It takes the same three arguments as Update, so the two
        /// kinds of callback are told apart only by which sink method the control calls.
        /// </summary>
        public _DAx3dViewerEvents_NotifyEventHandler m_NotifyDelegate;
        
        /// <summary>
        /// Handler for Error callbacks, which carry a single ErrorCode value and nothing else.
        /// </summary>
        public _DAx3dViewerEvents_ErrorEventHandler m_ErrorDelegate;
        
        /// <summary>
        /// Connection cookie for this sink, 0 until something assigns it. In the COM
        /// connection-point pattern, this is the value an advise call hands back and the matching
        /// unadvise needs, so it must stay intact while the sink is connected.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Passes a, b and c straight to the delegate without copying or changing them. The null
        /// check means an Update that arrives with no subscriber is dropped instead of throwing
        /// NullReferenceException into the control's call.
        /// </summary>
        public void Update(AX3DVIEWERLib.Update3DCBMsg a, object b, object c) {
            if ((this.m_UpdateDelegate != null)) {
                this.m_UpdateDelegate(a, b, c);
            }
        }
        
        /// <summary>
        /// Works the same way as Update but for the Notify delegate. b and c arrive typed as
        /// object, so a handler has to cast them to whatever the control placed in them for that
        /// message.
        /// </summary>
        public void Notify(AX3DVIEWERLib.Update3DCBMsg a, object b, object c) {
            if ((this.m_NotifyDelegate != null)) {
                this.m_NotifyDelegate(a, b, c);
            }
        }
        
        /// <summary>
        /// Passes the control's error code on. When no handler is attached the error is silently
        /// discarded, so code that needs to see device or memory failures must subscribe before
        /// those failures can happen.
        /// </summary>
        public void Error(AX3DVIEWERLib.ErrorCode a) {
            if ((this.m_ErrorDelegate != null)) {
                this.m_ErrorDelegate(a);
            }
        }
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates sinks. Every field
        /// starts cleared, which gives a sink that ignores all callbacks until a delegate is
        /// assigned. The explicit assignments repeat the CLR defaults.
        /// </summary>
        internal _DAx3dViewerEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_UpdateDelegate = null;
            this.m_NotifyDelegate = null;
            this.m_ErrorDelegate = null;
        }
    }
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("59D614E5-5D4A-4A9D-A011-13F783645729")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("AX3DVIEWERLib._DAx3dViewerEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate | System.Runtime.InteropServices.TypeLibTypeFlags.FControl)]
    public partial class Ax3dViewerClass : _DAx3dViewer, Ax3dViewer, _DAx3dViewerEvents_Event {
        
        /// <summary>
        /// Every member of this class is extern with InternalCall, so the runtime hands the call to
        /// the native control. FCanCreate and FControl mark the class as a creatable control, and
        /// ComSourceInterfaces names _DAx3dViewerEvents as its event source in the
        /// double-null-terminated list form. DispId 72 is the number dispatch matches, so changing
        /// it would route the call to a different member. The texture buffer comes back as a
        /// VARIANT written into ppTextureBuffer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(72)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetTextureBuffer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ppTextureBuffer);
        
        /// <summary>
        /// Takes no argument, so the buffer it acts on is identified by the control's own state and
        /// not by the object GetTextureBuffer returned.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(73)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ReleaseTextureBuffer();
        
        /// <summary>
        /// Has the same shape as GetTextureBuffer. ppVertexBuffer is marshaled in and out as a
        /// VARIANT, so the caller's variable is replaced by whatever the control writes into it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(74)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetVertexBuffer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object ppVertexBuffer);
        
        [System.Runtime.InteropServices.DispIdAttribute(75)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ReleaseVertexBuffer();
        
        /// <summary>
        /// PreserveSig keeps the declared bool as the call's result. A false here, as in the other
        /// bool members of this class, reaches the caller as a value and not as an exception, so it
        /// has to be checked.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(76)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CreateVertexObject();
        
        [System.Runtime.InteropServices.DispIdAttribute(77)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ResetPosition();
        
        [System.Runtime.InteropServices.DispIdAttribute(78)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ResetParallelPlaneTilt();
        
        /// <summary>
        /// strFilePath is marshaled as a BSTR, a length-prefixed copy made for the duration of the
        /// call, and bWithLight goes with it as a plain flag.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(79)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SavePosition(bool bWithLight, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFilePath);
        
        /// <summary>
        /// Takes the same flag and BSTR path pair as SavePosition.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(80)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool LoadPosition(bool bWithLight, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFilePath);
        
        /// <summary>
        /// lX and lY are 32-bit values passed together with the path and bResize. Whether the image
        /// file was written is visible only through the bool result.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(81)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveScreenImage(int lX, int lY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFilePath, bool bResize);
        
        /// <summary>
        /// lType carries a GradationType code. pRainbowData is marshaled as a VARIANT, so a managed
        /// array passed here becomes a SAFEARRAY, and lColorCount travels as a separate value
        /// rather than being taken from that array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(82)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetRainbow(AX3DVIEWERLib.GradationType lType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pRainbowData, int lColorCount, bool bReCreate, bool isAllRangePlane);
        
        [System.Runtime.InteropServices.DispIdAttribute(83)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ApplyAll();
        
        /// <summary>
        /// pTexData is sent as a VARIANT, like the data argument of SetTextureData.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(84)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ReplaceTextureData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object pTexData);
        
        /// <summary>
        /// lPosition takes a ColorPatternPosTable code from 0 to 7. oclColor is an OLE_COLOR, whose
        /// low three bytes hold red, green and blue from the lowest byte up, so pure red is
        /// 0x0000FF and pure blue is 0xFF0000. nAlpha is a 16-bit short.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(85)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetColorPatternElement(int lPallet, AX3DVIEWERLib.ColorPatternPosTable lPosition, short nAlpha, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] uint oclColor);
        
        /// <summary>
        /// Returns the alpha and color pair that SetColorPatternElement takes, through ref
        /// parameters. pnAlpha is marshaled as a two-byte I2 and poclColor as an OLE_COLOR, so the
        /// caller must initialise both variables before the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(86)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetColorPatternElement(int lPallet, AX3DVIEWERLib.ColorPatternPosTable lPosition, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.I2)] ref short pnAlpha, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.ComAliasNameAttribute("stdole.OLE_COLOR")] ref uint poclColor);
        
        [System.Runtime.InteropServices.DispIdAttribute(87)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ForceSoftwareVP(bool bForce);
        
        [System.Runtime.InteropServices.DispIdAttribute(88)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetLightCylinder([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strFileName, float fPos, float fScaling);
        
        /// <summary>
        /// One call returns seven values, the pvData and pvExistMap VARIANTs plus two ints and
        /// three floats, all through ref. The caller must declare a variable for each, even if only
        /// one of them is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(89)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetDiffDataBuffer([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvExistMap, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int plXSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int plYSize, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfZCalib, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfXLength, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfYLength);
        
        /// <summary>
        /// The line goes over as four floats plus a MovableLineType code. GetTwoPointLinePos
        /// returns the same four floats but takes no type argument.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(90)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetTwoPointLinePos(float fStartX, float ffStartY, float fEndX, float fEndY, AX3DVIEWERLib.MovableLineType lType);
        
        /// <summary>
        /// The rectangle is passed as left, top, right and bottom, followed by a base height. No
        /// ordering check happens on this side, so for example fLeft 10 with fRight 5 reaches the
        /// control unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(91)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetVolumeCalcRect(float fLeft, float fTop, float fRight, float fBottom, float fBaseHeight);
        
        [System.Runtime.InteropServices.DispIdAttribute(92)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetPlaneDistanceData(float fBaseX, float fBaseY, float fBaseZ, float fTheta, float fPhi, float fRadius);
        
        /// <summary>
        /// lPlaneIndex picks the plane. The normal vector goes as three raw floats and is not
        /// normalised on the managed side.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(93)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetPlaneCrossAngleData(int lPlaneIndex, float fBaseX, float fBaseY, float fNormVecX, float fNormVecY, float fNormVecZ);
        
        [System.Runtime.InteropServices.DispIdAttribute(94)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetTwoPointLinePos([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfStartX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfStartY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfEndX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfEndY);
        
        /// <summary>
        /// Like the other Get methods after it, this returns through In/Out ref floats in the same
        /// order its Set counterpart takes them, here SetVolumeCalcRect's five values.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(95)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetVolumeCalcRect([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfLeft, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfTop, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfRight, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBottom, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseHeight);
        
        [System.Runtime.InteropServices.DispIdAttribute(96)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPlaneDistanceData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseZ, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfTheta, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfPhi, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfRadius);
        
        /// <summary>
        /// Needs lPlaneIndex as an input, matching SetPlaneCrossAngleData, and returns the five
        /// floats for that plane.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(97)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetPlaneCrossAngleData(int lPlaneIndex, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfBaseY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfNormVecX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfNormVecY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref float pfNormVecZ);
        
        [System.Runtime.InteropServices.DispIdAttribute(98)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetTextureData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object paTexData);
        
        /// <summary>
        /// paVertexData goes as one VARIANT. SetVertexDataXYZ instead takes the three coordinate
        /// sets separately.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(99)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetVertexData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object paVertexData);
        
        /// <summary>
        /// The X and Y coordinates go as two separate VARIANTs, with lPtCount passed alongside
        /// rather than taken from the arrays. The caller therefore has to keep all three
        /// consistent.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(100)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetMultiPointLinePos([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vXPos, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vYPos, int lPtCount);
        
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetMask([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vMask);
        
        /// <summary>
        /// Fills pvDibData as a VARIANT and reports its width and height through the two ref ints.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(102)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetDibData([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvDibData, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int plWidth, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int plHeight);
        
        [System.Runtime.InteropServices.DispIdAttribute(103)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RecordStart();
        
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RecordStop();
        
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SaveMovie([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string strSavePath);
        
        [System.Runtime.InteropServices.DispIdAttribute(106)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ClearRecordInfo();
        
        /// <summary>
        /// Unlike SetMultiPointLinePos, this returns no count, so the number of points has to be
        /// read from the returned arrays.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool GetMultiPointLinePos([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvXPos, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] ref object pvYPos);

        [System.Runtime.InteropServices.DispIdAttribute(109)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool StopSpin();
        
        [System.Runtime.InteropServices.DispIdAttribute(110)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ClearData();
        
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool ResetMeasurementObjects();

        [System.Runtime.InteropServices.DispIdAttribute(112)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool DrawNextFrame();
        
        [System.Runtime.InteropServices.DispIdAttribute(115)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool RemakeRainbowBar();
        
        [System.Runtime.InteropServices.DispIdAttribute(129)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool CopyToClipboard();
        
        /// <summary>
        /// -552 is the standard COM DISPID_ABOUTBOX number, which containers use to show a
        /// control's about dialog. Like Pause, the zoom calls and Initialize, it returns void, so
        /// there is no status to check.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        [System.Runtime.InteropServices.DispIdAttribute(121)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Pause(bool bPause);
        
        /// <summary>
        /// Takes the X, Y and Z sets as three separate VARIANTs, where SetVertexData takes them
        /// combined in one.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(123)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool SetVertexDataXYZ([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object paVertexDataX, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object paVertexDataY, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object paVertexDataZ);
        
        [System.Runtime.InteropServices.DispIdAttribute(126)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ZoomIn();
        
        [System.Runtime.InteropServices.DispIdAttribute(127)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ZoomOut();

        /// <summary>
        /// minimumDiv is unsigned, so a negative value cannot be passed without an explicit
        /// unchecked conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(128)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig | System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Initialize(uint minimumDiv);
    }
    
    /// <summary>
    /// Only the integer values of these enums cross to the control. Renumbering a member changes
    /// what the control receives, even though C# code that uses the name still compiles.
    /// </summary>
    public enum Billboard_Unit {
        
        UNIT_NONE = 0,
        
        UNIT_MM = 1,
        
        UNIT_UM = 2,
        
        UNIT_NM = 3,
    }
    
    public enum ClickAction {
        
        ACTION_RESETPOSITION = 0,
        
        ACTION_SPIN = 1,
    }
    
    /// <summary>
    /// These eight codes, 0 to 7, are the lPosition values of SetColorPatternElement and
    /// GetColorPatternElement. They span the same range as Constant.COLORPATTERN_LBOUND to
    /// COLORPATTERN_UBOUND.
    /// </summary>
    public enum ColorPatternPosTable {
        
        COLOR_CALCPOINT1 = 0,
        
        COLOR_CALCPOINT2 = 1,
        
        COLOR_CALCPOINT3 = 2,
        
        COLOR_CALCPLANE1 = 3,
        
        COLOR_CALCPLANE2 = 4,
        
        COLOR_SECTION = 5,
        
        COLOR_ZLINE = 6,
        
        COLOR_GRAPHBACKGROUND = 7,
    }
    
    public enum CompareSyncMode {
        
        COMPSYNC_NONE = 0,
        
        COMPSYNC_EQUAL = 1,
        
        COMPSYNC_CONSTDIFF = 2,
    }
    
    public enum Compare_Mode {
        
        COMPARE_NONE = 0,
        
        COMPARE_PARALLEL = 1,
        
        COMPARE_PARALLEL_ABS = 2,
        
        COMPARE_PILE = 3,

        COMPARE_PILE_OPPOSITE = 4,
    }
    
    /// <summary>
    /// These are plain numbers grouped as an enum and are read through a cast, for example
    /// (int)Constant.MAX_LAYER_SIZE yields 10. Some members share a value (COLORPATTERN_LBOUND and
    /// COLORPATTERN_UBOUND with the ColorPatternPosTable range aside, MAX_TARGET_SIZE and
    /// MAX_CROSSANGLE_PLANE_SIZE are both 2), so ToString on 2 may return either name.
    /// </summary>
    public enum Constant {
        
        TEXTURE_UNIT_SIZE = 4,
        
        COLORPATTERN_LBOUND = 0,

        COLORPATTERN_UBOUND = 7,
        
        MAX_TARGET_SIZE = 2,
        
        MAX_CROSSANGLE_PLANE_SIZE = 2,

        MAX_LAYER_SIZE = 10,
    }
    
    /// <summary>
    /// This is the type of the single argument the Error event forwards. Any int can be cast to an
    /// enum, so a switch over it should also handle values outside 0 to 12.
    /// </summary>
    public enum ErrorCode {
        
        NODIRECT3D = 0,
        
        NOCOMPATIBLEDEVICES = 1,
        
        RESETFAILED = 2,

        NONZEROREFCOUNT = 3,
        
        NULLREFDEVICE = 4,
        
        OUTOFMEMORY = 5,
        
        OUTOFVIDEOMEMORY = 6,
        
        RENDERING_FAILURE = 7,
        
        NOTAVAILABLE = 8,
        
        INVALIDCALL = 9,
        
        FREEZE_CONTROL = 10,
        
        WRONGTEXTURE = 11,
        
        UNKNOWNERROR = 12,
    }
    
    /// <summary>
    /// These are the codes for SetRainbow's lType, numbered 0 to 5.
    /// </summary>
    public enum GradationType {
        
        GRADATION_NORMAL = 0,
        
        GRADATION_STEP = 1,
        
        GRADATION_NORMAL_SLIDE = 2,
        
        GRADATION_STEP_SLIDE = 3,
        
        GRADATION_NORMAL_COMPRESS = 4,

        GRADATION_STEP_COMPRESS = 5,
    }
    
    /// <summary>
    /// InterfaceIsIUnknown makes this a vtable interface: its methods follow IUnknown's three slots
    /// in declaration order. Reordering or inserting a member shifts every later call to the wrong
    /// native function. Without PreserveSig, a failing HRESULT from any method here is thrown as an
    /// exception rather than returned.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("6AE31C0B-43D2-4ABF-9958-D99B720CEF70")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAx3dPositionStream {
        
        /// <summary>
        /// lpBuf is a pointer passed by value, so the Out attribute makes the runtime neither
        /// allocate nor copy anything. The caller supplies memory large enough for nCount, for
        /// example from Marshal.AllocHGlobal, and frees it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Read([System.Runtime.InteropServices.Out()] System.IntPtr lpBuf, [System.Runtime.InteropServices.In()] uint nCount);

        /// <summary>
        /// Reads from caller-owned memory at lpBuf. The same ownership rule as Read applies, so the
        /// memory must stay valid until the call returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Write([System.Runtime.InteropServices.In()] System.IntPtr lpBuf, [System.Runtime.InteropServices.In()] uint nCount);

        /// <summary>
        /// Returns the size through an out uint, which gives the caller a figure for sizing the
        /// buffer handed to Read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSize(out uint pnSize);

        /// <summary>
        /// Clear and SeekToFirst take no arguments, so both act only on state the stream object
        /// holds itself.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Clear();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SeekToFirst();
    }
}
