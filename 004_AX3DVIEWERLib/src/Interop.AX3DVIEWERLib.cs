/*
 * Declares the managed view of a COM control's IDispatch interface, covering texture and vertex
 * buffers, view position, color patterns, measurement lines and planes, recording and zoom. Every
 * call is late-bound: the runtime sends it through IDispatch::Invoke keyed by its DispId, so those
 * numbers, not the member names or their order, must match the control. Parameters typed object
 * with MarshalAs(Struct) cross as VARIANTs, which is how arrays and buffers move in both
 * directions. Get-style methods hand data back through [In][Out] ref parameters, and the bool
 * result carries success. A false return raises no exception, so callers must test it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    [Guid("7048AE02-F782-4762-AD12-8EF2E7FCA1F6")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable)]
    public partial interface _DAx3dViewer
    {
        /// <summary>
        /// ppTextureBuffer crosses as a VARIANT both ways: the caller's value goes in, and whatever
        /// VARIANT the control writes comes back into the same variable. The variable may therefore
        /// hold a different type afterwards, and its contents mean nothing unless the bool result
        /// is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(72)]
        bool GetTextureBuffer([MarshalAs(UnmanagedType.Struct)][In][Out] ref object ppTextureBuffer);

        /// <summary>
        /// Takes no argument, so it cannot say which buffer to release; it acts only on state held
        /// inside the control, and its bool is the only sign of success.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(73)]
        bool ReleaseTextureBuffer();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(74)]
        bool GetVertexBuffer([MarshalAs(UnmanagedType.Struct)][In][Out] ref object ppVertexBuffer);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(75)]
        bool ReleaseVertexBuffer();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(76)]
        bool CreateVertexObject();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(77)]
        bool ResetPosition();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(78)]
        bool ResetParallelPlaneTilt();

        /// <summary>
        /// bWithLight travels as a VARIANT_BOOL and strFilePath as a BSTR. LoadPosition below takes
        /// the same two arguments in the same order.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(79)]
        bool SavePosition([In] bool bWithLight, [In][MarshalAs(UnmanagedType.BStr)] string strFilePath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(80)]
        bool LoadPosition([In] bool bWithLight, [In][MarshalAs(UnmanagedType.BStr)] string strFilePath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(81)]
        bool SaveScreenImage([In] int lX, [In] int lY, [In][MarshalAs(UnmanagedType.BStr)] string strFilePath, [In] bool bResize);

        /// <summary>
        /// lColorCount is a separate integer that nothing on the managed side compares with
        /// pRainbowData. The caller must keep the count and the data consistent.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(82)]
        bool SetRainbow([In] GradationType lType, [In][MarshalAs(UnmanagedType.Struct)] object pRainbowData, [In] int lColorCount, [In] bool bReCreate, [In] bool isAllRangePlane);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(83)]
        bool ApplyAll();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(84)]
        bool ReplaceTextureData([In][MarshalAs(UnmanagedType.Struct)] object pTexData);

        /// <summary>
        /// oclColor is tagged as the stdole OLE_COLOR type but carried as a plain 32-bit unsigned
        /// value, and nAlpha is only 16 bits wide.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(85)]
        bool SetColorPatternElement([In] int lPallet, [In] ColorPatternPosTable lPosition, [In] short nAlpha, [In][ComAliasName("stdole.OLE_COLOR")] uint oclColor);

        /// <summary>
        /// pnAlpha and poclColor lack [In][Out] attributes, but ref parameters are in/out by
        /// default. The call therefore behaves like the explicitly tagged getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(86)]
        bool GetColorPatternElement([In] int lPallet, [In] ColorPatternPosTable lPosition, ref short pnAlpha, [ComAliasName("stdole.OLE_COLOR")] ref uint poclColor);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(87)]
        bool ForceSoftwareVP([In] bool bForce);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(88)]
        bool SetLightCylinder([In][MarshalAs(UnmanagedType.BStr)] string strFileName, [In] float fPos, [In] float fScaling);

        /// <summary>
        /// All seven arguments are ref, so each variable must be assigned before the call. The two
        /// VARIANTs and the five scalars can all be replaced by the control's values, which hold
        /// only when the result is true.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(89)]
        bool GetDiffDataBuffer([In][Out][MarshalAs(UnmanagedType.Struct)] ref object pvData, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object pvExistMap, [In][Out] ref int plXSize, [In][Out] ref int plYSize, [In][Out] ref float pfZCalib, [In][Out] ref float pfXLength, [In][Out] ref float pfYLength);

        /// <summary>
        /// lType is the int-backed MovableLineType, so values 0 to 2 are named. GetTwoPointLinePos
        /// returns the same four coordinates but no line type.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(90)]
        bool SetTwoPointLinePos([In] float fStartX, [In] float ffStartY, [In] float fEndX, [In] float fEndY, [In] MovableLineType lType);

        /// <summary>
        /// GetVolumeCalcRect reads back these same five floats in the same order, so a value set
        /// here can be checked there.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(91)]
        bool SetVolumeCalcRect([In] float fLeft, [In] float fTop, [In] float fRight, [In] float fBottom, [In] float fBaseHeight);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(92)]
        bool SetPlaneDistanceData([In] float fBaseX, [In] float fBaseY, [In] float fBaseZ, [In] float fTheta, [In] float fPhi, [In] float fRadius);

        /// <summary>
        /// lPlaneIndex is input-only here and in GetPlaneCrossAngleData; in the getter, every other
        /// argument is [In][Out] and is overwritten by the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(93)]
        bool SetPlaneCrossAngleData([In] int lPlaneIndex, [In] float fBaseX, [In] float fBaseY, [In] float fNormVecX, [In] float fNormVecY, [In] float fNormVecZ);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(94)]
        bool GetTwoPointLinePos([In][Out] ref float pfStartX, [In][Out] ref float pfStartY, [In][Out] ref float pfEndX, [In][Out] ref float pfEndY);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(95)]
        bool GetVolumeCalcRect([In][Out] ref float pfLeft, [In][Out] ref float pfTop, [In][Out] ref float pfRight, [In][Out] ref float pfBottom, [In][Out] ref float pfBaseHeight);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(96)]
        bool GetPlaneDistanceData([In][Out] ref float pfBaseX, [In][Out] ref float pfBaseY, [In][Out] ref float pfBaseZ, [In][Out] ref float pfTheta, [In][Out] ref float pfPhi, [In][Out] ref float pfRadius);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(97)]
        bool GetPlaneCrossAngleData([In] int lPlaneIndex, [In][Out] ref float pfBaseX, [In][Out] ref float pfBaseY, [In][Out] ref float pfNormVecX, [In][Out] ref float pfNormVecY, [In][Out] ref float pfNormVecZ);

        /// <summary>
        /// Texture and vertex data each go in as one VARIANT. SetVertexDataXYZ instead splits the
        /// vertex coordinates into three separate VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(98)]
        bool SetTextureData([In][MarshalAs(UnmanagedType.Struct)] object paTexData);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(99)]
        bool SetVertexData([In][MarshalAs(UnmanagedType.Struct)] object paVertexData);

        /// <summary>
        /// lPtCount is passed beside the two coordinate VARIANTs, and the managed side never checks
        /// it against them. GetMultiPointLinePos has no count parameter at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(100)]
        bool SetMultiPointLinePos([In][MarshalAs(UnmanagedType.Struct)] object vXPos, [In][MarshalAs(UnmanagedType.Struct)] object vYPos, [In] int lPtCount);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(101)]
        bool SetMask([In][MarshalAs(UnmanagedType.Struct)] object vMask);

        /// <summary>
        /// Width and height come back through plWidth and plHeight along with pvDibData. Read all
        /// three only after a true result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(102)]
        bool GetDibData([In][Out][MarshalAs(UnmanagedType.Struct)] ref object pvDibData, [In][Out] ref int plWidth, [In][Out] ref int plHeight);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(103)]
        bool RecordStart();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(104)]
        bool RecordStop();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(105)]
        bool SaveMovie([In][MarshalAs(UnmanagedType.BStr)] string strSavePath);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(106)]
        bool ClearRecordInfo();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(107)]
        bool GetMultiPointLinePos([In][Out][MarshalAs(UnmanagedType.Struct)] ref object pvXPos, [In][Out][MarshalAs(UnmanagedType.Struct)] ref object pvYPos);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(109)]
        bool StopSpin();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(110)]
        bool ClearData();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(111)]
        bool ResetMeasurementObjects();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(112)]
        bool DrawNextFrame();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(115)]
        bool RemakeRainbowBar();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(129)]
        bool CopyToClipboard();

        /// <summary>
        /// -552 is the standard DISPID_ABOUTBOX dispatch ID. Being void, this method gives no
        /// success indication.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(-552)]
        void AboutBox();

        /// <summary>
        /// Pause, ZoomIn, ZoomOut and Initialize return void, so unlike most members here, they
        /// report no failure through a result.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(121)]
        void Pause([In] bool bPause);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(123)]
        bool SetVertexDataXYZ([In][MarshalAs(UnmanagedType.Struct)] object paVertexDataX, [In][MarshalAs(UnmanagedType.Struct)] object paVertexDataY, [In][MarshalAs(UnmanagedType.Struct)] object paVertexDataZ);

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(126)]
        void ZoomIn();

        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(127)]
        void ZoomOut();

        /// <summary>
        /// minimumDiv is unsigned, so a negative value cannot be passed from C# without an explicit
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(128)]
        void Initialize([In] uint minimumDiv);
    }
}
