/*
 * Hosts one ActiveX 3D viewer control as a Windows Forms control, so it can sit on a form and be
 * driven from .NET code. The AxHost base creates the COM object, AttachInterfaces stores its
 * _DAx3dViewer interface in ocx, CreateSink connects an event multicaster to the control's event
 * interface through a ConnectionPointCookie, and DetachSink disconnects it again. Every public
 * property and method first checks ocx and throws InvalidActiveXStateException while it is null.
 * Otherwise it forwards the call unchanged, converting only colour values between
 * System.Drawing.Color and OLE colour integers. The three public events reach subscribers through
 * the internal Raise methods at the end of the class.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using AX3DVIEWERLib;

namespace AxAX3DVIEWERLib
{
	/// <summary>
	/// DefaultEvent makes the Windows Forms designer wire UpdateEvent when the control is
	/// double-clicked. ClsidAttribute tells AxHost which COM class to create and must name the same
	/// class as the string passed to the base constructor. DesignTimeVisible keeps the control
	/// usable on the design surface.
	/// </summary>
	[DefaultEvent("UpdateEvent")]
	[AxHost.ClsidAttribute("{59d614e5-5d4a-4a9d-a011-13f783645729}")]
	[DesignTimeVisible(true)]
	public class AxAx3dViewer : AxHost
	{
		/// <summary>
		/// Assigned only in AttachInterfaces. It stays null until the host has created the COM
		/// object, or for good if the cast there throws, and every public member below tests it
		/// before forwarding anything.
		/// </summary>
		private AX3DVIEWERLib._DAx3dViewer ocx = null;
		/// <summary>
		/// Event sink built in CreateSink with a reference back to this instance, then connected to
		/// the control through cookie; nothing else in this class reads it.
		/// </summary>
		private AxAx3dViewerEventMulticaster eventMulticaster = null;
		/// <summary>
		/// Connection handle made in CreateSink and used by DetachSink to disconnect. It is still
		/// null if CreateSink threw before assigning it.
		/// </summary>
		private ConnectionPointCookie cookie;
		/// <summary>
		/// The base constructor gets the class id without braces, naming the same class as the
		/// ClsidAttribute above. Constructing the wrapper does not yet create the COM object, so
		/// ocx is null here and every member throws until the host has created the control.
		/// </summary>
		public AxAx3dViewer() : base("59d614e5-5d4a-4a9d-a011-13f783645729")
		{
			// Registers AboutBox with the AxHost base so that its about-box support calls this
			// class's AboutBox, which in turn throws if the control has not been created yet.
			SetAboutBoxDelegate(new AboutBoxDelegate(AboutBox));
		}


		/// <summary>
		/// Hidden serialization keeps the designer from writing this value into generated
		/// initialization code, where reading it would need a live control. DispId(9) is what binds
		/// the property to the control's dispatch member, not its name or position in this class.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(9)]
		public virtual AX3DVIEWERLib.Target3DDataSelect SelectTarget
		{
			get
			{
				// Getter and setter pass different ActiveXInvokeKind values, so the exception
				// tells a caller whether a read or a write was attempted while ocx was null.
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SelectTarget", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SelectTarget;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SelectTarget", AxHost.ActiveXInvokeKind.PropertySet);
				// The value is handed to the control as is; this wrapper performs no validation on
				// it.
				ocx.SelectTarget = value;
			}
		}

		/// <summary>
		/// Single-precision value under DispId 1. No sign or range check happens here, so zero or
		/// negative widths reach the control unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(1)]
		public virtual System.Single ObjWidth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ObjWidth;
			}
			set
			{
				// Writes go straight to the control and nothing is cached, so a later read returns
				// whatever the control actually kept.
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjWidth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ObjWidth = value;
			}
		}

		/// <summary>
		/// Float pass-through under DispId 2, like ObjWidth; the wrapper enforces no relationship
		/// between ObjWidth, ObjDepth and ObjFullHeight.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(2)]
		public virtual System.Single ObjDepth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjDepth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ObjDepth;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjDepth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ObjDepth = value;
			}
		}

		/// <summary>
		/// DispId 3. Reads and writes both go to the live control, so setting this from a form
		/// constructor throws if the control is not yet created.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(3)]
		public virtual System.Single ObjFullHeight
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjFullHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ObjFullHeight;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjFullHeight", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ObjFullHeight = value;
			}
		}

		/// <summary>
		/// The interop-library value is forwarded both ways under DispId 10 without translation.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(10)]
		public virtual AX3DVIEWERLib.WireFrameMode WireMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("WireMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.WireMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("WireMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.WireMode = value;
			}
		}

		/// <summary>
		/// Typed as Billboard_Unit from the interop library. Changing it does nothing to ObjWidth,
		/// ObjDepth or any other property on the .NET side; any effect is up to the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(11)]
		public virtual AX3DVIEWERLib.Billboard_Unit LengthUnit
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LengthUnit", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LengthUnit;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LengthUnit", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LengthUnit = value;
			}
		}

		/// <summary>
		/// The property has the same name as its interop type. The getter returns the control's
		/// current value, and the setter forwards under DispId 12.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(12)]
		public virtual AX3DVIEWERLib.LightAxisGuideMode LightAxisGuideMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightAxisGuideMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LightAxisGuideMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightAxisGuideMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightAxisGuideMode = value;
			}
		}

		/// <summary>
		/// DispId 13; like its neighbour, the property shares its name with its interop type and
		/// passes the value through untouched.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(13)]
		public virtual AX3DVIEWERLib.ObjAxisGuideMode ObjAxisGuideMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjAxisGuideMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ObjAxisGuideMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ObjAxisGuideMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ObjAxisGuideMode = value;
			}
		}

		/// <summary>
		/// ComAliasName records that the control holds this colour as a UInt32 OLE colour while
		/// .NET callers see a Color.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(14), ComAliasName("System.UInt32")]
		public virtual Color BkColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("BkColor", AxHost.ActiveXInvokeKind.PropertyGet);
				// GetColorFromOleColor turns the stored integer back into a Color; for example
				// 0x000000FF, which has red in its low byte, comes back as opaque red. OLE colours
				// carry no alpha, so every Color read here is opaque.
				return AxHost.GetColorFromOleColor(ocx.BkColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("BkColor", AxHost.ActiveXInvokeKind.PropertySet);
				// GetOleColorFromColor packs red, green and blue into the low, middle and high
				// bytes, so Color.Red becomes 0x000000FF. Alpha is dropped, and a system colour
				// such as SystemColors.Control is sent as a system-colour reference rather than as
				// RGB.
				ocx.BkColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Converted like BkColor. Because writing drops alpha, a translucent Color assigned here
		/// will not compare equal to the opaque Color read back.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(15), ComAliasName("System.UInt32")]
		public virtual Color AmbientColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AmbientColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.AmbientColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AmbientColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AmbientColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// DispId 16 with the same Color to OLE colour conversion in both directions.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(16), ComAliasName("System.UInt32")]
		public virtual Color DiffuseColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DiffuseColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.DiffuseColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DiffuseColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DiffuseColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// DispId 17; reading returns a freshly converted Color each time rather than the instance
		/// that was assigned.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(17), ComAliasName("System.UInt32")]
		public virtual Color LightColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.LightColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Same colour conversion as BkColor, under DispId 18.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(18), ComAliasName("System.UInt32")]
		public virtual Color MainScaleColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MainScaleColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.MainScaleColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MainScaleColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MainScaleColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// DispId 19; the conversion is identical to MainScaleColor's, and the two colours are
		/// stored independently by the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(19), ComAliasName("System.UInt32")]
		public virtual Color SubScaleColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SubScaleColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.SubScaleColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SubScaleColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SubScaleColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Float forwarded under DispId 20 with no range check.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(20)]
		public virtual System.Single ScaleZeroHeight
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleZeroHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ScaleZeroHeight;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleZeroHeight", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ScaleZeroHeight = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 21, passed through unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(21)]
		public virtual bool CompareData
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompareData", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CompareData;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompareData", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CompareData = value;
			}
		}

		/// <summary>
		/// Float under DispId 22. The wrapper does not relate it to RainbowRangeMax,
		/// RainbowRangeMin or ScaleZeroHeight.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(22)]
		public virtual System.Single ColorMaxHeight
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ColorMaxHeight", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ColorMaxHeight;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ColorMaxHeight", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ColorMaxHeight = value;
			}
		}

		/// <summary>
		/// Plain Int32 under DispId 23; zero and negative values are not rejected here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(23)]
		public virtual System.Int32 ThinOutInterval
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ThinOutInterval", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ThinOutInterval;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ThinOutInterval", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ThinOutInterval = value;
			}
		}

		/// <summary>
		/// Int32 under DispId 24, forwarded as is.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(24)]
		public virtual System.Int32 AverageTimes
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AverageTimes", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AverageTimes;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AverageTimes", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AverageTimes = value;
			}
		}

		/// <summary>
		/// Interop-typed value under DispId 25, forwarded without checking.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(25)]
		public virtual AX3DVIEWERLib.Compare_Mode CompareMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompareMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CompareMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompareMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CompareMode = value;
			}
		}

		/// <summary>
		/// The property is named CompSyncMode while its type is CompareSyncMode; DispId 26.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(26)]
		public virtual AX3DVIEWERLib.CompareSyncMode CompSyncMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompSyncMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CompSyncMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CompSyncMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CompSyncMode = value;
			}
		}

		/// <summary>
		/// Named DragMode but typed ObjDragMode from the interop library. Only DispId 27 ties it to
		/// the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(27)]
		public virtual AX3DVIEWERLib.ObjDragMode DragMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DragMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DragMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DragMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DragMode = value;
			}
		}

		/// <summary>
		/// Property and type share the name ScaleType; DispId 28.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(28)]
		public virtual AX3DVIEWERLib.ScaleType ScaleType
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleType", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ScaleType;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleType", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ScaleType = value;
			}
		}

		/// <summary>
		/// Named ScaleZPos while its type is ScaleZPosition; DispId 29.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(29)]
		public virtual AX3DVIEWERLib.ScaleZPosition ScaleZPos
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleZPos", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ScaleZPos;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ScaleZPos", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ScaleZPos = value;
			}
		}

		/// <summary>
		/// DispId 30. The wrapper passes the value through without validation; no volume
		/// computation happens on the .NET side.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(30)]
		public virtual AX3DVIEWERLib.VolumeCalcMode VolumeCalcMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VolumeCalcMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.VolumeCalcMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VolumeCalcMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.VolumeCalcMode = value;
			}
		}

		/// <summary>
		/// DispId 31; a separate setting from LightAxisGuideMode at DispId 12, and the wrapper
		/// keeps no link between the two.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(31)]
		public virtual AX3DVIEWERLib.LightAxisShowMode LightAxisShowMode
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightAxisShowMode", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LightAxisShowMode;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightAxisShowMode", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightAxisShowMode = value;
			}
		}

		/// <summary>
		/// Int32 under DispId 32, unchecked, so zero or negative values still reach the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(32)]
		public virtual System.Int32 RefreshRate
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RefreshRate", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RefreshRate;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RefreshRate", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RefreshRate = value;
			}
		}

		/// <summary>
		/// DispId 33, an interop-typed value forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(33)]
		public virtual AX3DVIEWERLib.ClickAction ClickBothButtonAction
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClickBothButtonAction", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ClickBothButtonAction;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClickBothButtonAction", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ClickBothButtonAction = value;
			}
		}

		/// <summary>
		/// The property is named SunsetSelect while its type is SunsetMode; DispId 34.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(34)]
		public virtual AX3DVIEWERLib.SunsetMode SunsetSelect
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SunsetSelect", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SunsetSelect;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SunsetSelect", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SunsetSelect = value;
			}
		}

		/// <summary>
		/// A plain Int32 rather than an interop type, so any integer is accepted and passed on by
		/// the wrapper.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(35)]
		public virtual System.Int32 ColorPattern
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ColorPattern", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ColorPattern;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ColorPattern", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ColorPattern = value;
			}
		}

		/// <summary>
		/// Float under DispId 36. There is no clamping, so values outside whatever range the
		/// control expects still reach it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(36)]
		public virtual System.Single AmbientPower
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AmbientPower", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AmbientPower;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AmbientPower", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AmbientPower = value;
			}
		}

		/// <summary>
		/// Float under DispId 37, passed through unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(37)]
		public virtual System.Single LightPower
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightPower", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LightPower;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightPower", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightPower = value;
			}
		}

		/// <summary>
		/// DispId 38; the float is forwarded without any range check.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(38)]
		public virtual System.Single SpecularFactor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SpecularFactor", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SpecularFactor;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SpecularFactor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SpecularFactor = value;
			}
		}

		/// <summary>
		/// DispId 39. AutoSpecularPowerEnable at DispId 43 is a separate property, and this wrapper
		/// does not consult it when this value is set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(39)]
		public virtual System.Single SpecularPower
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SpecularPower", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SpecularPower;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SpecularPower", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SpecularPower = value;
			}
		}

		/// <summary>
		/// A float, unlike ElementAlpha, which is an Int16. The two alpha settings use different
		/// numeric types and are not converted into each other here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(40)]
		public virtual System.Single TextureAlpha
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureAlpha", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.TextureAlpha;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureAlpha", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.TextureAlpha = value;
			}
		}

		/// <summary>
		/// Float under DispId 41, forwarded as is.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(41)]
		public virtual System.Single ZScaling
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZScaling", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ZScaling;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZScaling", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ZScaling = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 42; AmbientColor and AmbientPower are still written independently
		/// of this flag.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(42)]
		public virtual bool AutoAmbientEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoAmbientEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoAmbientEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoAmbientEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoAmbientEnable = value;
			}
		}

		/// <summary>
		/// DispId 43, a boolean forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(43)]
		public virtual bool AutoSpecularPowerEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoSpecularPowerEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoSpecularPowerEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoSpecularPowerEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoSpecularPowerEnable = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 44.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(44)]
		public virtual bool FixRotAxisEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("FixRotAxisEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.FixRotAxisEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("FixRotAxisEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.FixRotAxisEnable = value;
			}
		}

		/// <summary>
		/// DispId 45. Setting the light colour or power properties goes through regardless of this
		/// flag, since the wrapper checks nothing between them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(45)]
		public virtual bool LightingEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightingEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LightingEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightingEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightingEnable = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 46.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(46)]
		public virtual bool ShowResultEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ShowResultEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ShowResultEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ShowResultEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ShowResultEnable = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 47, forwarded as is.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(47)]
		public virtual bool LightSyncEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightSyncEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LightSyncEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LightSyncEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LightSyncEnable = value;
			}
		}

		/// <summary>
		/// DispIds 48 to 57 are booleans with the same null check and direct forwarding.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(48)]
		public virtual bool CrossPlaneAdjustmentEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CrossPlaneAdjustmentEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CrossPlaneAdjustmentEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CrossPlaneAdjustmentEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CrossPlaneAdjustmentEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(49)]
		public virtual bool CrossPlaneSingleModeEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CrossPlaneSingleModeEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CrossPlaneSingleModeEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CrossPlaneSingleModeEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CrossPlaneSingleModeEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(50)]
		public virtual bool ChangeScaleZeroEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ChangeScaleZeroEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ChangeScaleZeroEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ChangeScaleZeroEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ChangeScaleZeroEnable = value;
			}
		}

		/// <summary>
		/// DispId 51; like every property here it throws rather than returning a default when ocx
		/// is null.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(51)]
		public virtual bool CutOutEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CutOutEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CutOutEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CutOutEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CutOutEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(52)]
		public virtual bool OrthoProjEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("OrthoProjEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.OrthoProjEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("OrthoProjEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.OrthoProjEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(53)]
		public virtual bool PlaneCrossAngleEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlaneCrossAngleEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PlaneCrossAngleEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlaneCrossAngleEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PlaneCrossAngleEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(54)]
		public virtual bool PlaneDistanceEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlaneDistanceEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.PlaneDistanceEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("PlaneDistanceEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.PlaneDistanceEnable = value;
			}
		}

		/// <summary>
		/// DispId 55; RainbowRangeMax and RainbowRangeMin are separate properties and are not
		/// touched when this flag changes.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(55)]
		public virtual bool RainbowBarEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowBarEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RainbowBarEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowBarEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RainbowBarEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(56)]
		public virtual bool RectEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RectEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RectEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RectEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RectEnable = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(57)]
		public virtual bool TwoPointLineEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TwoPointLineEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.TwoPointLineEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TwoPointLineEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.TwoPointLineEnable = value;
			}
		}

		/// <summary>
		/// Dispatch ids are not in declaration order: ids 4 to 7 appear here after ids up to 57.
		/// Binding is by DispId, so reordering members does not matter, but changing an id does.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(4)]
		public virtual System.Int32 VertexWidth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VertexWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.VertexWidth;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VertexWidth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.VertexWidth = value;
			}
		}

		/// <summary>
		/// Int32 under DispId 5, forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(5)]
		public virtual System.Int32 TextureWidth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureWidth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.TextureWidth;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureWidth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.TextureWidth = value;
			}
		}

		/// <summary>
		/// DispId 6. TextureWidth and TextureDepth are set one at a time, and the wrapper does not
		/// check them against each other or against the vertex sizes.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(6)]
		public virtual System.Int32 TextureDepth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureDepth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.TextureDepth;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("TextureDepth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.TextureDepth = value;
			}
		}

		/// <summary>
		/// DispId 7, completing the run of ids 4 to 7. VertexWidth and VertexDepth are separate
		/// calls to the control.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(7)]
		public virtual System.Int32 VertexDepth
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VertexDepth", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.VertexDepth;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("VertexDepth", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.VertexDepth = value;
			}
		}

		/// <summary>
		/// Uses the same ColorPatternPosTable type as the lPosition argument of
		/// SetColorPatternElement and GetColorPatternElement.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(58)]
		public virtual AX3DVIEWERLib.ColorPatternPosTable ElementPos
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementPos", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ElementPos;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementPos", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ElementPos = value;
			}
		}

		/// <summary>
		/// Converted through Color like BkColor, unlike SetColorPatternElement and
		/// GetColorPatternElement, which take and return the raw UInt32.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(59), ComAliasName("System.UInt32")]
		public virtual Color ElementColor
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementColor", AxHost.ActiveXInvokeKind.PropertyGet);
				return AxHost.GetColorFromOleColor(ocx.ElementColor);
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementColor", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ElementColor = (System.UInt32)AxHost.GetOleColorFromColor(value);
			}
		}

		/// <summary>
		/// Int16, so values from -32768 to 32767 pass through; the wrapper does not restrict them
		/// to a narrower alpha range.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(60)]
		public virtual System.Int16 ElementAlpha
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementAlpha", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ElementAlpha;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ElementAlpha", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ElementAlpha = value;
			}
		}

		/// <summary>
		/// Int32 under DispId 61. The index is not checked against LayerCount here.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(61)]
		public virtual System.Int32 SelectLayer
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SelectLayer", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.SelectLayer;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("SelectLayer", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.SelectLayer = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 62, forwarded unchanged; the wrapper keeps no per-layer state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(62)]
		public virtual bool LayerVisible
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LayerVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LayerVisible;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LayerVisible", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LayerVisible = value;
			}
		}

		/// <summary>
		/// Settable as well as readable; the Int32 is forwarded as is, including zero or negative
		/// values.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(63)]
		public virtual System.Int32 LayerCount
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LayerCount", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.LayerCount;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("LayerCount", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.LayerCount = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 64.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(64)]
		public virtual bool MouseWheelEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MouseWheelEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MouseWheelEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MouseWheelEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MouseWheelEnable = value;
			}
		}


		/// <summary>
		/// System.Boolean is the same type as bool; DispId 8.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(8)]
		public virtual System.Boolean CancelShadow
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CancelShadow", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.CancelShadow;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("CancelShadow", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.CancelShadow = value;
			}
		}

		/// <summary>
		/// DispId 65. ApplyAll below is a separate method, and the wrapper calls neither it nor
		/// anything else when this flag is set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(65)]
		public virtual bool AutoApply
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoApply", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.AutoApply;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("AutoApply", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.AutoApply = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 66.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(66)]
		public virtual bool MultiPointLineVisible
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MultiPointLineVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MultiPointLineVisible;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MultiPointLineVisible", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MultiPointLineVisible = value;
			}
		}

		/// <summary>
		/// DispId 67, a boolean forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(67)]
		public virtual bool MultiPointLineScaleEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MultiPointLineScaleEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MultiPointLineScaleEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MultiPointLineScaleEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MultiPointLineScaleEnable = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 68.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(68)]
		public virtual bool RectZScaleEnable
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RectZScaleEnable", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RectZScaleEnable;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RectZScaleEnable", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RectZScaleEnable = value;
			}
		}

		/// <summary>
		/// Browsable(false) also hides this from the property grid. The getter returns the
		/// control's interface reference as is, and the setter hands the caller's reference
		/// straight to the control.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(69)]
		public virtual AX3DVIEWERLib.IAx3dPositionStream Position
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Position", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.Position;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("Position", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.Position = value;
			}
		}

		/// <summary>
		/// Writable as well as readable under DispId 70. RecordStart and RecordStop are separate
		/// methods, and this wrapper does not call them.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(70)]
		public virtual bool IsRecording
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsRecording", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.IsRecording;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("IsRecording", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.IsRecording = value;
			}
		}

		/// <summary>
		/// DispId 71, an interop-typed value forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(71)]
		public virtual AX3DVIEWERLib.MovieFormatType MovieFormat
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MovieFormat", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.MovieFormat;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("MovieFormat", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.MovieFormat = value;
			}
		}


		/// <summary>
		/// DispId 108; the ids jump from 71 to 108, which is harmless because each member carries
		/// its own explicit DispId.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(108)]
		public virtual System.Boolean StopSpinOnLostFocus
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("StopSpinOnLostFocus", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.StopSpinOnLostFocus;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("StopSpinOnLostFocus", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.StopSpinOnLostFocus = value;
			}
		}



		/// <summary>
		/// Float under DispId 113. Max and Min are forwarded independently, so the wrapper never
		/// checks that Min is below Max; an inverted pair reaches the control as given.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(113)]
		public virtual System.Single RainbowRangeMax
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowRangeMax", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RainbowRangeMax;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowRangeMax", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RainbowRangeMax = value;
			}
		}

		/// <summary>
		/// DispId 114, the counterpart of RainbowRangeMax, with no cross-check.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(114)]
		public virtual System.Single RainbowRangeMin
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowRangeMin", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RainbowRangeMin;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RainbowRangeMin", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RainbowRangeMin = value;
			}
		}



		/// <summary>
		/// Int32 under DispId 116, writable and forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(116)]
		public virtual System.Int32 RecordingFrameCount
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecordingFrameCount", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.RecordingFrameCount;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecordingFrameCount", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.RecordingFrameCount = value;
			}
		}

		/// <summary>
		/// Float under DispId 117; XMinValue, YMinValue, WidthMinValue, DepthMinValue and ZMinValue
		/// are each forwarded on their own.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(117)]
		public virtual System.Single XMinValue
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("XMinValue", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.XMinValue;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("XMinValue", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.XMinValue = value;
			}
		}

		/// <summary>
		/// DispId 118, a float passed through unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(118)]
		public virtual System.Single YMinValue
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("YMinValue", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.YMinValue;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("YMinValue", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.YMinValue = value;
			}
		}

		/// <summary>
		/// DispId 119, a float passed through unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(119)]
		public virtual System.Single WidthMinValue
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("WidthMinValue", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.WidthMinValue;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("WidthMinValue", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.WidthMinValue = value;
			}
		}

		/// <summary>
		/// DispId 120, a float passed through unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(120)]
		public virtual System.Single DepthMinValue
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DepthMinValue", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.DepthMinValue;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("DepthMinValue", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.DepthMinValue = value;
			}
		}



		/// <summary>
		/// DispId 122; the dispatch ids skip 121 and 123 between these float members.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(122)]
		public virtual System.Single ZMinValue
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZMinValue", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.ZMinValue;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZMinValue", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.ZMinValue = value;
			}
		}



		/// <summary>
		/// System.Boolean under DispId 124.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(124)]
		public virtual System.Boolean NormalVectorSmoothing
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("NormalVectorSmoothing", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.NormalVectorSmoothing;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("NormalVectorSmoothing", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.NormalVectorSmoothing = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 125; the wrapper does not override any paint handling itself.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(125)]
		public virtual bool EnableDrawingOnPaint
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableDrawingOnPaint", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnableDrawingOnPaint;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableDrawingOnPaint", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EnableDrawingOnPaint = value;
			}
		}


		/// <summary>
		/// DispId 130, a boolean forwarded unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(130)]
		public virtual bool HeightBarFontVisible
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("HeightBarFontVisible", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.HeightBarFontVisible;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("HeightBarFontVisible", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.HeightBarFontVisible = value;
			}
		}

		/// <summary>
		/// Boolean under DispId 131.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(131)]
		public virtual bool EnableMeasurementObjectMouseOperation
		{
			get
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableMeasurementObjectMouseOperation", AxHost.ActiveXInvokeKind.PropertyGet);
				return ocx.EnableMeasurementObjectMouseOperation;
			}
			set
			{
				if (ocx == null) throw new AxHost.InvalidActiveXStateException("EnableMeasurementObjectMouseOperation", AxHost.ActiveXInvokeKind.PropertySet);
				ocx.EnableMeasurementObjectMouseOperation = value;
			}
		}


		/// <summary>
		/// These are raised only through the internal Raise methods at the end of the class.
		/// Handlers receive the sender and argument object those methods are given, not necessarily
		/// this control.
		/// </summary>
		public event _DAx3dViewerEvents_UpdateEventHandler UpdateEvent;
		public event _DAx3dViewerEvents_NotifyEventHandler Notify;
		public event _DAx3dViewerEvents_ErrorEventHandler Error;

		/// <summary>
		/// The object is passed by ref, so whatever the control writes into it comes back to the
		/// caller, and the bool result is returned unchanged.
		/// </summary>
		public virtual bool GetVertexBuffer(ref System.Object ppVertexBuffer)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetVertexBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetVertexBuffer(ref ppVertexBuffer);
		}

		/// <summary>
		/// Forwards with no arguments and returns the control's bool result.
		/// </summary>
		public virtual bool ReleaseVertexBuffer()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ReleaseVertexBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ReleaseVertexBuffer();
		}

		/// <summary>
		/// Bool result comes straight from the control. The wrapper keeps no record of whether an
		/// object was created.
		/// </summary>
		public virtual bool CreateVertexObject()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("CreateVertexObject", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.CreateVertexObject();
		}


		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool ResetPosition()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ResetPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetPosition();
		}

		/// <summary>
		/// No arguments; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool ResetParallelPlaneTilt()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ResetParallelPlaneTilt", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetParallelPlaneTilt();
		}

		/// <summary>
		/// The flag and path go to the control as given. A null or empty path is not checked here.
		/// </summary>
		public virtual bool SavePosition(System.Boolean bWithLight, System.String strFilePath)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SavePosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SavePosition(bWithLight, strFilePath);
		}

		/// <summary>
		/// Same argument order as SavePosition. The wrapper does not check that the file exists
		/// before forwarding.
		/// </summary>
		public virtual bool LoadPosition(System.Boolean bWithLight, System.String strFilePath)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("LoadPosition", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.LoadPosition(bWithLight, strFilePath);
		}

		/// <summary>
		/// Both Int32 sizes and the path are forwarded unchecked, so zero or negative sizes reach
		/// the control.
		/// </summary>
		public virtual bool SaveScreenImage(System.Int32 lX, System.Int32 lY, System.String strFilePath, System.Boolean bResize)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SaveScreenImage", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SaveScreenImage(lX, lY, strFilePath, bResize);
		}

		/// <summary>
		/// The data object and lColorCount are passed separately, and nothing here checks that the
		/// count matches the data's length.
		/// </summary>
		public virtual bool SetRainbow(AX3DVIEWERLib.GradationType lType, System.Object pRainbowData, System.Int32 lColorCount, System.Boolean bReCreate, System.Boolean isAllRangePlane)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetRainbow", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetRainbow(lType, pRainbowData, lColorCount, bReCreate, isAllRangePlane);
		}

		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool ApplyAll()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ApplyAll", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ApplyAll();
		}

		/// <summary>
		/// The object is forwarded as is; the wrapper does not copy or inspect it.
		/// </summary>
		public virtual bool ReplaceTextureData(System.Object pTexData)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ReplaceTextureData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ReplaceTextureData(pTexData);
		}

		/// <summary>
		/// The colour is a raw UInt32 OLE colour, not a Color. Callers outside an AxHost subclass
		/// can build it with ColorTranslator.ToOle cast to uint; for example, Color.Red gives
		/// 0x000000FF.
		/// </summary>
		public virtual bool SetColorPatternElement(System.Int32 lPallet, AX3DVIEWERLib.ColorPatternPosTable lPosition, System.Int16 nAlpha, System.UInt32 oclColor)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetColorPatternElement", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetColorPatternElement(lPallet, lPosition, nAlpha, oclColor);
		}

		/// <summary>
		/// Alpha and colour come back through the ref arguments as raw numbers. Casting the colour
		/// to int and passing it to ColorTranslator.FromOle gives a Color.
		/// </summary>
		public virtual bool GetColorPatternElement(System.Int32 lPallet, AX3DVIEWERLib.ColorPatternPosTable lPosition, ref System.Int16 pnAlpha, ref System.UInt32 poclColor)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetColorPatternElement", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetColorPatternElement(lPallet, lPosition, ref pnAlpha, ref poclColor);
		}

		/// <summary>
		/// Single boolean argument; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool ForceSoftwareVP(System.Boolean bForce)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ForceSoftwareVP", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ForceSoftwareVP(bForce);
		}

		/// <summary>
		/// The file name and both floats are forwarded unchecked; a null name is passed on as is.
		/// </summary>
		public virtual bool SetLightCylinder(System.String strFileName, System.Single fPos, System.Single fScaling)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetLightCylinder", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetLightCylinder(strFileName, fPos, fScaling);
		}

		/// <summary>
		/// All seven arguments are by ref, so the data objects, both sizes, the calibration value
		/// and both lengths come back from the control through the caller's variables.
		/// </summary>
		public virtual bool GetDiffDataBuffer(ref System.Object pvData, ref System.Object pvExistMap, ref System.Int32 plXSize, ref System.Int32 plYSize, ref System.Single pfZCalib, ref System.Single pfXLength, ref System.Single pfYLength)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetDiffDataBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetDiffDataBuffer(ref pvData, ref pvExistMap, ref plXSize, ref plYSize, ref pfZCalib, ref pfXLength, ref pfYLength);
		}

		/// <summary>
		/// The line type is passed with the coordinates. GetTwoPointLinePos returns only the four
		/// coordinates.
		/// </summary>
		public virtual bool SetTwoPointLinePos(System.Single fStartX, System.Single ffStartY, System.Single fEndX, System.Single fEndY, AX3DVIEWERLib.MovableLineType lType)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetTwoPointLinePos", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetTwoPointLinePos(fStartX, ffStartY, fEndX, fEndY, lType);
		}

		/// <summary>
		/// Edges and base height are forwarded unchecked, so the wrapper never checks that left is
		/// below right or top below bottom.
		/// </summary>
		public virtual bool SetVolumeCalcRect(System.Single fLeft, System.Single fTop, System.Single fRight, System.Single fBottom, System.Single fBaseHeight)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetVolumeCalcRect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetVolumeCalcRect(fLeft, fTop, fRight, fBottom, fBaseHeight);
		}

		/// <summary>
		/// Six floats are forwarded in this order; GetPlaneDistanceData returns them through ref in
		/// the same order.
		/// </summary>
		public virtual bool SetPlaneDistanceData(System.Single fBaseX, System.Single fBaseY, System.Single fBaseZ, System.Single fTheta, System.Single fPhi, System.Single fRadius)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetPlaneDistanceData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetPlaneDistanceData(fBaseX, fBaseY, fBaseZ, fTheta, fPhi, fRadius);
		}

		/// <summary>
		/// lPlaneIndex selects the plane. It is not range-checked here, and the normal vector is
		/// not normalised before forwarding.
		/// </summary>
		public virtual bool SetPlaneCrossAngleData(System.Int32 lPlaneIndex, System.Single fBaseX, System.Single fBaseY, System.Single fNormVecX, System.Single fNormVecY, System.Single fNormVecZ)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetPlaneCrossAngleData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetPlaneCrossAngleData(lPlaneIndex, fBaseX, fBaseY, fNormVecX, fNormVecY, fNormVecZ);
		}

		/// <summary>
		/// Coordinates come back through the four ref arguments; the bool result is the control's.
		/// </summary>
		public virtual bool GetTwoPointLinePos(ref System.Single pfStartX, ref System.Single pfStartY, ref System.Single pfEndX, ref System.Single pfEndY)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetTwoPointLinePos", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetTwoPointLinePos(ref pfStartX, ref pfStartY, ref pfEndX, ref pfEndY);
		}

		/// <summary>
		/// Ref counterpart of SetVolumeCalcRect, with the same argument order.
		/// </summary>
		public virtual bool GetVolumeCalcRect(ref System.Single pfLeft, ref System.Single pfTop, ref System.Single pfRight, ref System.Single pfBottom, ref System.Single pfBaseHeight)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetVolumeCalcRect", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetVolumeCalcRect(ref pfLeft, ref pfTop, ref pfRight, ref pfBottom, ref pfBaseHeight);
		}

		/// <summary>
		/// Ref counterpart of SetPlaneDistanceData; the caller's variables receive the control's
		/// values.
		/// </summary>
		public virtual bool GetPlaneDistanceData(ref System.Single pfBaseX, ref System.Single pfBaseY, ref System.Single pfBaseZ, ref System.Single pfTheta, ref System.Single pfPhi, ref System.Single pfRadius)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPlaneDistanceData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetPlaneDistanceData(ref pfBaseX, ref pfBaseY, ref pfBaseZ, ref pfTheta, ref pfPhi, ref pfRadius);
		}

		/// <summary>
		/// The plane index goes in by value and the base point and normal come back by ref.
		/// </summary>
		public virtual bool GetPlaneCrossAngleData(System.Int32 lPlaneIndex, ref System.Single pfBaseX, ref System.Single pfBaseY, ref System.Single pfNormVecX, ref System.Single pfNormVecY, ref System.Single pfNormVecZ)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetPlaneCrossAngleData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetPlaneCrossAngleData(lPlaneIndex, ref pfBaseX, ref pfBaseY, ref pfNormVecX, ref pfNormVecY, ref pfNormVecZ);
		}

		/// <summary>
		/// The texture object is forwarded without inspection.
		/// </summary>
		public virtual bool SetTextureData(System.Object paTexData)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetTextureData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetTextureData(paTexData);
		}

		/// <summary>
		/// One object holds all vertex data here; SetVertexDataXYZ instead takes separate X, Y and
		/// Z objects.
		/// </summary>
		public virtual bool SetVertexData(System.Object paVertexData)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetVertexData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetVertexData(paVertexData);
		}

		/// <summary>
		/// The point count travels separately from the two objects, and nothing here checks that it
		/// matches their lengths.
		/// </summary>
		public virtual bool SetMultiPointLinePos(System.Object vXPos, System.Object vYPos, System.Int32 lPtCount)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetMultiPointLinePos", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetMultiPointLinePos(vXPos, vYPos, lPtCount);
		}

		/// <summary>
		/// The mask object is forwarded as is.
		/// </summary>
		public virtual bool SetMask(System.Object vMask)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetMask", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetMask(vMask);
		}

		/// <summary>
		/// Pixel data and both dimensions come back through the ref arguments.
		/// </summary>
		public virtual bool GetDibData(ref System.Object pvDibData, ref System.Int32 plWidth, ref System.Int32 plHeight)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetDibData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetDibData(ref pvDibData, ref plWidth, ref plHeight);
		}

		/// <summary>
		/// No arguments; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool RecordStart()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecordStart", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.RecordStart();
		}

		/// <summary>
		/// Returns the control's bool result. IsRecording is not updated by the wrapper.
		/// </summary>
		public virtual bool RecordStop()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("RecordStop", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.RecordStop();
		}

		/// <summary>
		/// The path is forwarded unchecked; MovieFormat is not passed here and stays a separate
		/// property.
		/// </summary>
		public virtual bool SaveMovie(System.String strSavePath)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SaveMovie", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SaveMovie(strSavePath);
		}

		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool ClearRecordInfo()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClearRecordInfo", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ClearRecordInfo();
		}

		/// <summary>
		/// Unlike SetMultiPointLinePos, no point count comes back, only the two objects through
		/// ref.
		/// </summary>
		public virtual bool GetMultiPointLinePos(ref System.Object pvXPos, ref System.Object pvYPos)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetMultiPointLinePos", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetMultiPointLinePos(ref pvXPos, ref pvYPos);
		}

		/// <summary>
		/// No arguments; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool StopSpin()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("StopSpin", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.StopSpin();
		}

		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool ClearData()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ClearData", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ClearData();
		}


		/// <summary>
		/// No arguments; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool ResetMeasurementObjects()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ResetMeasurementObjects", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ResetMeasurementObjects();
		}

		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool DrawNextFrame()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("DrawNextFrame", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.DrawNextFrame();
		}

		/// <summary>
		/// Returns the control's bool result unchanged.
		/// </summary>
		public virtual bool RemakeRainbowBar()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("RemakeRainbowBar", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.RemakeRainbowBar();
		}

		/// <summary>
		/// Returns the control's bool result. The wrapper itself does not touch the clipboard.
		/// </summary>
		public virtual bool CopyToClipboard()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("CopyToClipboard", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.CopyToClipboard();
		}

		/// <summary>
		/// Void, so no success flag comes back. This is also the method registered through
		/// SetAboutBoxDelegate, so base-class about-box requests end up here.
		/// </summary>
		public virtual void AboutBox()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("AboutBox", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.AboutBox();
		}

		/// <summary>
		/// Void. Only an exception from the COM call signals a failure to the caller.
		/// </summary>
		public virtual void Pause(System.Boolean bPause)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("Pause", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Pause(bPause);
		}

		/// <summary>
		/// Three separate objects for X, Y and Z are forwarded unchanged, and the wrapper does not
		/// check that their lengths match.
		/// </summary>
		public virtual bool SetVertexDataXYZ(System.Object paVertexDataX, System.Object paVertexDataY, System.Object paVertexDataZ)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("SetVertexDataXYZ", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.SetVertexDataXYZ(paVertexDataX, paVertexDataY, paVertexDataZ);
		}

		/// <summary>
		/// Void; there is no result to check.
		/// </summary>
		public virtual void ZoomIn()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZoomIn", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ZoomIn();
		}

		/// <summary>
		/// Void counterpart of ZoomIn.
		/// </summary>
		public virtual void ZoomOut()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ZoomOut", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.ZoomOut();
		}

		/// <summary>
		/// Takes a UInt32, so a negative int from C# needs an explicit cast before it can be
		/// passed.
		/// </summary>
		public virtual void Initialize(System.UInt32 minimumDiv)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("Initialize", AxHost.ActiveXInvokeKind.MethodInvoke);
			ocx.Initialize(minimumDiv);
		}

		/// <summary>
		/// The buffer object comes back through ref. ReleaseTextureBuffer is a separate call that
		/// the wrapper never makes on its own.
		/// </summary>
		public virtual bool GetTextureBuffer(ref System.Object ppTextureBuffer)
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("GetTextureBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.GetTextureBuffer(ref ppTextureBuffer);
		}

		/// <summary>
		/// No arguments; the control's bool result is returned unchanged.
		/// </summary>
		public virtual bool ReleaseTextureBuffer()
		{
			if (ocx == null) throw new AxHost.InvalidActiveXStateException("ReleaseTextureBuffer", AxHost.ActiveXInvokeKind.MethodInvoke);
			return ocx.ReleaseTextureBuffer();
		}

		/// <summary>
		/// Needs ocx to have been set by AttachInterfaces, because the cookie connects to that
		/// object. If anything here throws, the empty catch swallows it, and none of the three
		/// events will ever be raised.
		/// </summary>
		protected override void CreateSink()
		{
			// Create the event multicaster and hook it to the ActiveX control
			try
			{
				eventMulticaster = new AxAx3dViewerEventMulticaster(this);
				// Connects the multicaster to the control's _DAx3dViewerEvents interface. The
				// returned cookie is kept for DetachSink.
				cookie = new ConnectionPointCookie(ocx, eventMulticaster, typeof(AX3DVIEWERLib._DAx3dViewerEvents));
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// If cookie is null because CreateSink failed, the call below throws, and the catch
		/// swallows it. The field is not cleared afterwards.
		/// </summary>
		protected override void DetachSink()
		{
			// Detach the event multicaster from the ActiveX control
			try
			{
				cookie.Disconnect();
			}
			catch (Exception)
			{ }
		}

		/// <summary>
		/// The cast to _DAx3dViewer is the only place ocx is assigned. If it throws, ocx stays
		/// null, and every public member keeps throwing InvalidActiveXStateException.
		/// </summary>
		protected override void AttachInterfaces()
		{
			try
			{
				ocx = (AX3DVIEWERLib._DAx3dViewer)GetOcx();
			}
			catch (Exception)
			{ }
		}


		/// <summary>
		/// Internal, so only code in this assembly can raise the event; the multicaster built in
		/// CreateSink is given this instance.
		/// </summary>
		internal void RaiseOnUpdateEvent(object sender, _DAx3dViewerEvents_UpdateEvent e)
		{
			// Does nothing when no handler is subscribed. Otherwise the sender and argument object
			// are passed on unchanged.
			if (UpdateEvent != null) UpdateEvent(sender, e);
		}

		/// <summary>
		/// Same pattern for Notify: a no-op when nobody is subscribed.
		/// </summary>
		internal void RaiseOnNotify(object sender, _DAx3dViewerEvents_NotifyEvent e)
		{
			if (Notify != null) Notify(sender, e);
		}

		/// <summary>
		/// Same pattern for Error, with the sender passed through as received.
		/// </summary>
		internal void RaiseOnError(object sender, _DAx3dViewerEvents_ErrorEvent e)
		{
			if (Error != null) Error(sender, e);
		}

	}
}
