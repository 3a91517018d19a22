/*
 * Declares the 3D viewer control's properties twice: once in the interface _DAx3dViewer and once
 * in the class Ax3dViewerClass, each entry tagged with a DispId. The class members are virtual
 * extern properties whose get and set are marked InternalCall, so they have no C# body and each
 * access is carried out by the runtime's COM interop on the control. The two lists must stay in
 * step: the same name needs the same DispId and the same type in both places, or a call through
 * the interface and a call through the class would reach different members of the control. The
 * class also declares the Update, Notify and Error events the same way.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace AX3DVIEWERLib
{
    /// <summary>
    /// The control's properties, bound by DispId as the wrapper AxAx3dViewer lists them (1 to 71 and
    /// the numbers 108 to 131 that the methods leave free). OLE_COLOR values are carried as uint.
    /// </summary>
    public partial interface _DAx3dViewer
    {
        /// <summary>
        /// The number in DispId, not the property name, is what identifies the member to the
        /// control when it is called through IDispatch. Renaming a property here changes nothing
        /// for the control, but changing its number sends the get or set to another member. A float
        /// property crosses as a 4-byte single; changing it to double would change the call's type.
        /// </summary>
        [DispId(1)] float ObjWidth { get; set; }
        [DispId(2)] float ObjDepth { get; set; }
        [DispId(3)] float ObjFullHeight { get; set; }
        /// <summary>
        /// An int property crosses as a 32-bit signed integer. Negative values and values up to
        /// 2147483647 pass through unchanged, and the control decides which of them it accepts.
        /// </summary>
        [DispId(4)] int VertexWidth { get; set; }
        [DispId(5)] int TextureWidth { get; set; }
        [DispId(6)] int TextureDepth { get; set; }
        [DispId(7)] int VertexDepth { get; set; }
        /// <summary>
        /// By default a bool on a COM interface is marshalled as a VARIANT_BOOL. true crosses as -1
        /// (0xFFFF) and false as 0, so the control sees -1 rather than 1 for true.
        /// </summary>
        [DispId(8)] bool CancelShadow { get; set; }
        /// <summary>
        /// An enum-typed property passes only the numeric value of the enum member. The members of
        /// Target3DDataSelect and the other enums used below must therefore keep the numbers the
        /// control expects, and a cast from an undefined number is passed through as it is.
        /// </summary>
        [DispId(9)] Target3DDataSelect SelectTarget { get; set; }
        [DispId(10)] WireFrameMode WireMode { get; set; }
        [DispId(11)] Billboard_Unit LengthUnit { get; set; }
        [DispId(12)] LightAxisGuideMode LightAxisGuideMode { get; set; }
        [DispId(13)] ObjAxisGuideMode ObjAxisGuideMode { get; set; }
        /// <summary>
        /// OLE_COLOR values are carried as uint, with red in the low byte, then green, then blue.
        /// For example, pure red is 0x000000FF and pure blue is 0x00FF0000.
        /// System.Drawing.ColorTranslator.ToOle returns this layout as an int, which has to be cast
        /// to uint before it is assigned.
        /// </summary>
        [DispId(14), ComAliasName("stdole.OLE_COLOR")] uint BkColor { get; set; }
        [DispId(15), ComAliasName("stdole.OLE_COLOR")] uint AmbientColor { get; set; }
        [DispId(16), ComAliasName("stdole.OLE_COLOR")] uint DiffuseColor { get; set; }
        [DispId(17), ComAliasName("stdole.OLE_COLOR")] uint LightColor { get; set; }
        [DispId(18), ComAliasName("stdole.OLE_COLOR")] uint MainScaleColor { get; set; }
        [DispId(19), ComAliasName("stdole.OLE_COLOR")] uint SubScaleColor { get; set; }
        [DispId(20)] float ScaleZeroHeight { get; set; }
        [DispId(21)] bool CompareData { get; set; }
        [DispId(22)] float ColorMaxHeight { get; set; }
        [DispId(23)] int ThinOutInterval { get; set; }
        [DispId(24)] int AverageTimes { get; set; }
        [DispId(25)] Compare_Mode CompareMode { get; set; }
        [DispId(26)] CompareSyncMode CompSyncMode { get; set; }
        [DispId(27)] ObjDragMode DragMode { get; set; }
        [DispId(28)] ScaleType ScaleType { get; set; }
        [DispId(29)] ScaleZPosition ScaleZPos { get; set; }
        [DispId(30)] VolumeCalcMode VolumeCalcMode { get; set; }
        [DispId(31)] LightAxisShowMode LightAxisShowMode { get; set; }
        [DispId(32)] int RefreshRate { get; set; }
        [DispId(33)] ClickAction ClickBothButtonAction { get; set; }
        [DispId(34)] SunsetMode SunsetSelect { get; set; }
        [DispId(35)] int ColorPattern { get; set; }
        [DispId(36)] float AmbientPower { get; set; }
        [DispId(37)] float LightPower { get; set; }
        [DispId(38)] float SpecularFactor { get; set; }
        [DispId(39)] float SpecularPower { get; set; }
        [DispId(40)] float TextureAlpha { get; set; }
        [DispId(41)] float ZScaling { get; set; }
        [DispId(42)] bool AutoAmbientEnable { get; set; }
        [DispId(43)] bool AutoSpecularPowerEnable { get; set; }
        [DispId(44)] bool FixRotAxisEnable { get; set; }
        [DispId(45)] bool LightingEnable { get; set; }
        [DispId(46)] bool ShowResultEnable { get; set; }
        [DispId(47)] bool LightSyncEnable { get; set; }
        [DispId(48)] bool CrossPlaneAdjustmentEnable { get; set; }
        [DispId(49)] bool CrossPlaneSingleModeEnable { get; set; }
        [DispId(50)] bool ChangeScaleZeroEnable { get; set; }
        [DispId(51)] bool CutOutEnable { get; set; }
        [DispId(52)] bool OrthoProjEnable { get; set; }
        [DispId(53)] bool PlaneCrossAngleEnable { get; set; }
        [DispId(54)] bool PlaneDistanceEnable { get; set; }
        [DispId(55)] bool RainbowBarEnable { get; set; }
        [DispId(56)] bool RectEnable { get; set; }
        [DispId(57)] bool TwoPointLineEnable { get; set; }
        [DispId(58)] ColorPatternPosTable ElementPos { get; set; }
        [DispId(59), ComAliasName("stdole.OLE_COLOR")] uint ElementColor { get; set; }
        /// <summary>
        /// ElementAlpha is the only short in the list, so it crosses as a 16-bit integer. A value
        /// above 32767 does not fit the type and has to be narrowed in C# before it is assigned.
        /// </summary>
        [DispId(60)] short ElementAlpha { get; set; }
        [DispId(61)] int SelectLayer { get; set; }
        [DispId(62)] bool LayerVisible { get; set; }
        [DispId(63)] int LayerCount { get; set; }
        [DispId(64)] bool MouseWheelEnable { get; set; }
        [DispId(65)] bool AutoApply { get; set; }
        [DispId(66)] bool MultiPointLineVisible { get; set; }
        [DispId(67)] bool MultiPointLineScaleEnable { get; set; }
        [DispId(68)] bool RectZScaleEnable { get; set; }
        /// <summary>
        /// Position is typed as an interface, so its getter returns a COM object wrapped for .NET
        /// rather than a copy of the data. Its setter hands the control a reference to the object
        /// that is passed in.
        /// </summary>
        [DispId(69)] IAx3dPositionStream Position { get; set; }
        [DispId(70)] bool IsRecording { get; set; }
        [DispId(71)] MovieFormatType MovieFormat { get; set; }
        /// <summary>
        /// The numbers jump from 71 to 108 here. Every DispId from 108 on is listed in ascending
        /// order in both the interface and the class, which makes a missing or mismatched entry
        /// easy to spot.
        /// </summary>
        [DispId(108)] bool StopSpinOnLostFocus { get; set; }
        /// <summary>
        /// RainbowRangeMax and RainbowRangeMin are separate properties, so each assignment is its
        /// own call to the control. Between setting one and the other, the control holds a pair
        /// made of one new value and one old value.
        /// </summary>
        [DispId(113)] float RainbowRangeMax { get; set; }
        [DispId(114)] float RainbowRangeMin { get; set; }
        [DispId(116)] int RecordingFrameCount { get; set; }
        /// <summary>
        /// Some numbers in this run belong to no property in this list, for example 115, 121 and
        /// 123. A new property must take its number from the control and not from the next gap
        /// here, because the number alone decides which member a call reaches.
        /// </summary>
        [DispId(117)] float XMinValue { get; set; }
        [DispId(118)] float YMinValue { get; set; }
        [DispId(119)] float WidthMinValue { get; set; }
        [DispId(120)] float DepthMinValue { get; set; }
        [DispId(122)] float ZMinValue { get; set; }
        [DispId(124)] bool NormalVectorSmoothing { get; set; }
        [DispId(125)] bool EnableDrawingOnPaint { get; set; }
        [DispId(130)] bool HeightBarFontVisible { get; set; }
        /// <summary>
        /// This is the last property entry. A property added to the interface needs a matching
        /// entry, with the same DispId and type, in Ax3dViewerClass below.
        /// </summary>
        [DispId(131)] bool EnableMeasurementObjectMouseOperation { get; set; }
    }

    public partial class Ax3dViewerClass
    {
        /// <summary>
        /// Each class property repeats the interface entry with the same DispId and type. Its get
        /// and set are extern and InternalCall, so an exception raised by the control surfaces at
        /// the point of access, not in any C# code here.
        /// </summary>
        [DispId(1)] public virtual extern float ObjWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(2)] public virtual extern float ObjDepth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(3)] public virtual extern float ObjFullHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(4)] public virtual extern int VertexWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(5)] public virtual extern int TextureWidth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(6)] public virtual extern int TextureDepth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(7)] public virtual extern int VertexDepth { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(8)] public virtual extern bool CancelShadow { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(9)] public virtual extern Target3DDataSelect SelectTarget { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(10)] public virtual extern WireFrameMode WireMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(11)] public virtual extern Billboard_Unit LengthUnit { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(12)] public virtual extern LightAxisGuideMode LightAxisGuideMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(13)] public virtual extern ObjAxisGuideMode ObjAxisGuideMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Color values are uint here, as in the interface, with the same low-byte-red layout. A
        /// value made with ColorTranslator.ToOle must be cast from int to uint before it is
        /// assigned.
        /// </summary>
        [DispId(14), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint BkColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(15), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint AmbientColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(16), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint DiffuseColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(17), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint LightColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(18), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint MainScaleColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(19), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint SubScaleColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(20)] public virtual extern float ScaleZeroHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(21)] public virtual extern bool CompareData { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(22)] public virtual extern float ColorMaxHeight { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(23)] public virtual extern int ThinOutInterval { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(24)] public virtual extern int AverageTimes { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(25)] public virtual extern Compare_Mode CompareMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(26)] public virtual extern CompareSyncMode CompSyncMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(27)] public virtual extern ObjDragMode DragMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(28)] public virtual extern ScaleType ScaleType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(29)] public virtual extern ScaleZPosition ScaleZPos { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(30)] public virtual extern VolumeCalcMode VolumeCalcMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(31)] public virtual extern LightAxisShowMode LightAxisShowMode { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(32)] public virtual extern int RefreshRate { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(33)] public virtual extern ClickAction ClickBothButtonAction { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(34)] public virtual extern SunsetMode SunsetSelect { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(35)] public virtual extern int ColorPattern { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(36)] public virtual extern float AmbientPower { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(37)] public virtual extern float LightPower { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(38)] public virtual extern float SpecularFactor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(39)] public virtual extern float SpecularPower { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(40)] public virtual extern float TextureAlpha { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(41)] public virtual extern float ZScaling { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(42)] public virtual extern bool AutoAmbientEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(43)] public virtual extern bool AutoSpecularPowerEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(44)] public virtual extern bool FixRotAxisEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(45)] public virtual extern bool LightingEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(46)] public virtual extern bool ShowResultEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(47)] public virtual extern bool LightSyncEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(48)] public virtual extern bool CrossPlaneAdjustmentEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(49)] public virtual extern bool CrossPlaneSingleModeEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(50)] public virtual extern bool ChangeScaleZeroEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(51)] public virtual extern bool CutOutEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(52)] public virtual extern bool OrthoProjEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(53)] public virtual extern bool PlaneCrossAngleEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(54)] public virtual extern bool PlaneDistanceEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(55)] public virtual extern bool RainbowBarEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(56)] public virtual extern bool RectEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(57)] public virtual extern bool TwoPointLineEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(58)] public virtual extern ColorPatternPosTable ElementPos { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(59), ComAliasName("stdole.OLE_COLOR")] public virtual extern uint ElementColor { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(60)] public virtual extern short ElementAlpha { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(61)] public virtual extern int SelectLayer { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(62)] public virtual extern bool LayerVisible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(63)] public virtual extern int LayerCount { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(64)] public virtual extern bool MouseWheelEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(65)] public virtual extern bool AutoApply { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(66)] public virtual extern bool MultiPointLineVisible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(67)] public virtual extern bool MultiPointLineScaleEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(68)] public virtual extern bool RectZScaleEnable { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// Reading Position gives the same kind of wrapped COM reference as the interface getter.
        /// Holding that reference keeps the control's object alive until the wrapper is released.
        /// </summary>
        [DispId(69)] public virtual extern IAx3dPositionStream Position { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(70)] public virtual extern bool IsRecording { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(71)] public virtual extern MovieFormatType MovieFormat { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// The class continues with the same numbered entries from 108 on as the interface. Its
        /// order and numbers match the interface list line for line, which keeps the two lists easy
        /// to compare.
        /// </summary>
        [DispId(108)] public virtual extern bool StopSpinOnLostFocus { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(113)] public virtual extern float RainbowRangeMax { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(114)] public virtual extern float RainbowRangeMin { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(116)] public virtual extern int RecordingFrameCount { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(117)] public virtual extern float XMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(118)] public virtual extern float YMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(119)] public virtual extern float WidthMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(120)] public virtual extern float DepthMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(122)] public virtual extern float ZMinValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(124)] public virtual extern bool NormalVectorSmoothing { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(125)] public virtual extern bool EnableDrawingOnPaint { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(130)] public virtual extern bool HeightBarFontVisible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        /// <summary>
        /// This is the last class property. Any entry added above has to carry the same DispId and
        /// type as its counterpart in the interface.
        /// </summary>
        [DispId(131)] public virtual extern bool EnableMeasurementObjectMouseOperation { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }

        /// <summary>
        /// Subscribing goes through _DAx3dViewerEvents_EventProvider, which _DAx3dViewerEvents_Event
        /// names; the control then calls the sink it is given.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DAx3dViewerEvents_UpdateEventHandler Update;
        /// <summary>
        /// Notify is subscribed to the same way as Update. It has its own delegate type, so a
        /// handler must match the signature of _DAx3dViewerEvents_NotifyEventHandler.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DAx3dViewerEvents_NotifyEventHandler Notify;
        /// <summary>
        /// Error is declared like Update and Notify, with an extern InternalCall event accessor. A
        /// handler must match _DAx3dViewerEvents_ErrorEventHandler, and it runs only when the
        /// control calls the sink it was given.
        /// </summary>
        [method: MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern event _DAx3dViewerEvents_ErrorEventHandler Error;
    }
}
