/*
 * Base for every grid cell and label: holds position, fonts, a value with its type and format,
 * text layout, background mode and a selection flag with two brush-and-image sets, one for the
 * normal and one for the selected state. Most setters store the field and then report the change
 * through ThrowEvent with a matching EventID, which is how grid workers learn of changes; the
 * resizable location and font, and SetSelectDirect, skip that report. BackBrush, ForeBrush and
 * Image read from whichever set the current Select flag picks.
 */
using System;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// アイテムの基底クラス
	/// </summary>
	public class GridItem : JalderiaUpdate, IDisposable {
		/// <summary>
		/// コントロールの位置を含むメンバ変数設定します。
		/// </summary>
		protected PointF _Location;
		/// <summary>
		/// 可変長コントロールの位置を含むメンバ変数設定します。
		/// </summary>
		protected PointF _ResizableLocation;
		/// <summary>
		/// 文字を描画するフォントを含むメンバ変数設定します。
		/// </summary>
		protected Font _Font;
		/// <summary>
		/// 可変サイズのフォントを含むメンバ変数を設定します。
		/// </summary>
		protected Font _ResizableFont;
		/// <summary>
		/// データの種別を含むメンバ変数を設定します。文字・数値・日付の3種類があります。
		/// </summary>
		private GridValueType _ValueType;
		/// <summary>
		/// データの書式を含むメンバ変数を設定します。
		/// </summary>
		protected string _Format;
		/// <summary>
		/// データを含むメンバ変数を設定します。
		/// </summary>
		protected object _Value;
		/// <summary>
		/// 値を描画するフォーマット文字列情報を含むメンバ変数を設定します。
		/// </summary>
		protected StringFormat _StringFormat;
		/// <summary>
		/// 背景描画方法含むメンバ変数を設定します。
		/// </summary>
		protected BackgroundStyle _BackgroundStyle;
		/// <summary>
		/// 選択フラグを含むメンバ変数を設定します。
		/// </summary>
		protected bool _Select;
		/// <summary>
		/// 選択時のプロパティを含むメンバ変数を設定します。
		/// </summary>
		protected GridItemSelectableProperty _SelectProperty;
		/// <summary>
		/// 通常時のプロパティを含むメンバ変数を設定します。
		/// </summary>
		protected GridItemSelectableProperty _Property;

		[System.ComponentModel.Description("XeGrid上でのインデックス値を取得・設定する")]
		[System.ComponentModel.Category("位置")]
		public PointF Location {
			get { return _Location; }
			set {
				_Location = value;
				ThrowEvent(EventID.UpdateLocation, value);
			}
		}
		/// <summary>
		/// Unlike Location, setting this raises no update event.
		/// </summary>
		public PointF ResizableLocation {
			get { return _ResizableLocation; }
			set { _ResizableLocation = value; }
		}
		public Font ResizableFont {
			get { return _ResizableFont; }
			set { _ResizableFont = value; }
		}
		/// <summary>
		/// Read-only: the brush comes from SelectProperty while Select is true and from Property
		/// otherwise, so changing Select switches the brush without replacing it.
		/// </summary>
		[System.ComponentModel.Category("表示")]
		[System.ComponentModel.Description("背景を塗潰すためのブラシを取得・設定する")]
		public Brush BackBrush {
			get {
				return this.GetCurrentSelectableProperty().BackBrush;
			}
		}
		[System.ComponentModel.Category("表示")]
		[System.ComponentModel.Description("フォントを取得・設定する")]
		public Font Font {
			get { return _Font; }
			set {
				_Font = value;
				ThrowEvent(EventID.UpdateFont, value);
			}
		}
		[System.ComponentModel.Description("文字を塗潰すためのブラシを取得・設定する")]
		[System.ComponentModel.Category("表示")]
		public Brush ForeBrush {
			get {
				return this.GetCurrentSelectableProperty().ForeBrush;
			}
		}
		[System.ComponentModel.Description("アイテムの種別を取得する")]
		[System.ComponentModel.Category("データ")]
		public GridValueType ValueType {
			get { return _ValueType; }
			set {
				_ValueType = value;
				ThrowEvent(EventID.UpdateValueType, value);
			}
		}
		[System.ComponentModel.Description("フォーマットを取得・設定する")]
		[System.ComponentModel.Category("データ")]
		public string Format {
			get { return _Format; }
			set {
				_Format = value;
				ThrowEvent(EventID.UpdateFormat, value);
			}
		}
		[System.ComponentModel.Category("データ")]
		[System.ComponentModel.Description("値を取得・設定する")]
		public object Value {
			get { return _Value; }
			set {
				_Value = value;
				ThrowEvent(EventID.UpdateValue, value);
			}
		}
		[System.ComponentModel.Description("アイテム表示時のトリミングを設定する")]
		[System.ComponentModel.Category("表示")]
		public StringFormat StringFormat {
			get { return _StringFormat; }
			set {
				_StringFormat = value;
				ThrowEvent(EventID.UpdateStringFormat, value);
			}
		}
		[System.ComponentModel.Description("コントロールの領域を取得します。")]
		[System.ComponentModel.Category("位置")]
		public virtual RectangleF ClientRectangle {
			get {
				// The base item has no area; LabelItem overrides this with a rectangle built from
				// Location and Size.
				return RectangleF.Empty;
			}
		}
		public virtual RectangleF ResizableClientRectangle {
			get {
				return RectangleF.Empty;
			}
		}
		[System.ComponentModel.Category("表示")]
		[System.ComponentModel.Description("背景設定を取得・設定する")]
		public BackgroundStyle BackgroundStyle {
			get {
				return _BackgroundStyle;
			}
			set {
				_BackgroundStyle = value;
				ThrowEvent(EventID.UpdateBackgroundStyle, value);
			}
		}
		[System.ComponentModel.Description("背景画像を取得・設定する")]
		[System.ComponentModel.Category("表示")]
		public Image Image {
			get {
				return this.GetCurrentSelectableProperty().Image;
			}
		}
		[System.ComponentModel.Category("データ")]
		[System.ComponentModel.Description("選択フラグを取得・設定する")]
		public bool Select {
			get { return _Select; }
			set {
				_Select = value;
				ThrowEvent(EventID.UpdateSelect, value);
			}
		}
		/// <summary>
		/// Write-only path that changes the selection flag without raising UpdateSelect, used when
		/// a column's selection is copied onto its cells so the update handlers are not triggered
		/// again.
		/// </summary>
		public bool SetSelectDirect {
			set {
				_Select = value;
			}
		}
		[System.ComponentModel.Description("選択時のGridSelectablePropertyを取得・設定する")]
		[System.ComponentModel.Category("データ")]
		public GridItemSelectableProperty SelectProperty {
			get { return _SelectProperty; }
			set {
				_SelectProperty = value;
				ThrowEvent(EventID.UpdateSelectProperty, value);
			}
		}
		[System.ComponentModel.Category("データ")]
		[System.ComponentModel.Description("通常時のGridSelectablePropertyを取得・設定する")]
		public GridItemSelectableProperty Property {
			get { return _Property; }
			set {
				_Property = value;
				ThrowEvent(EventID.UpdateProperty, value);
			}
		}
		/// <summary>
		/// InitializeMember is virtual, so an override such as LabelItem's runs here, before the
		/// derived class's own constructor body and any assignments in it.
		/// </summary>
		public GridItem()
		{
			InitializeMember();
		}
		protected virtual void InitializeMember()
		{
			//
			// 変数の初期化
			//
			Location = Default.Location;
			ResizableLocation = Default.Location;
			// The item font and the resizable font are separate Font instances, so one can be
			// replaced without affecting the other.
			Font = new Font(Default.FontFamily, Default.FontSize);
			ResizableFont = new Font(Default.FontFamily, Default.FontSize);
			ValueType = Default.ValueType;
			Format = Default.Format;
			Value = Default.Value;
			// Copies the shared Default.StringFormat before adjusting it, so the centring and
			// ellipsis trimming do not alter the static default used by other items.
			StringFormat = new StringFormat(Default.StringFormat);
			StringFormat.LineAlignment = StringAlignment.Center;
			StringFormat.Trimming = StringTrimming.EllipsisCharacter;
			BackgroundStyle = Default.BackgroundStyle;
			// Each item owns its two property sets; the selected set is then given Default's
			// selection fore and back colours, while the normal set keeps the colours its
			// constructor gives.
			Property = new GridItemSelectableProperty();
			SelectProperty = new GridItemSelectableProperty();
			Utility.ChangeColorOfSolidBrush(SelectProperty.ForeBrush, Default.SelectForeBrushColor);
			Utility.ChangeColorOfSolidBrush(SelectProperty.BackBrush, Default.SelectBackBrushColor);
		}
		/// <summary>
		/// リソースの解放を行います。
		/// </summary>
		public void Dispose()
		{
			// The null checks make a second Dispose harmless; afterwards BackBrush, ForeBrush and
			// Image have no property set to read from, so the item must not be drawn.
			if (_Property != null) {
				_Property.Dispose();
				_Property = null;
			}
			if (_SelectProperty != null) {
				_SelectProperty.Dispose();
				_SelectProperty = null;
			}
			_Font = null;
			_ResizableFont = null;
			_StringFormat = null;
		}
		public override string ToString()
		{
			// Text comes from GridUtility.ConvertStringFromValue with Value, ValueType and Format;
			// with the defaults that is a null value, Character type and the format "{0}".
			return GridUtility.ConvertStringFromValue(this.Value, this.ValueType, this.Format);
		}
		public GridItemSelectableProperty GetCurrentSelectableProperty()
		{
			if (this.Select)
				return this.SelectProperty;
			else
				return this.Property;
		}
		/// <summary>
		/// Same choice as GetCurrentSelectableProperty, but for a state given by the caller rather
		/// than the item's own Select flag.
		/// </summary>
		public GridItemSelectableProperty GetGridItemSelectableProperty(bool select)
		{
			if (select)
				return this.SelectProperty;
			else
				return this.Property;
		}
		#region イベント関連
		/// <summary>
		/// Clickイベントです。
		/// </summary>
		public event System.EventHandler Click;
		/// <summary>
		/// Clickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント発生時に渡される EventArgs</param>
		public void OnClick(object sender, EventArgs e)
		{
			// Handlers receive the sender passed in, not necessarily this item; with no handlers
			// attached nothing happens.
			if (Click != null)
				Click(sender, e);
		}
		/// <summary>
		/// DoubleClickイベントです。
		/// </summary>
		public event System.EventHandler DoubleClick;
		/// <summary>
		/// DoubleClickイベントを発生させます。
		/// </summary>
		/// <param name="sender">イベントを発生させたオブジェクト</param>
		/// <param name="e">イベント発生時に渡される EventArgs</param>
		public void OnDoubleClick(object sender, EventArgs e)
		{
			if (DoubleClick != null)
				DoubleClick(sender, e);
		}
		#endregion
	}
}
