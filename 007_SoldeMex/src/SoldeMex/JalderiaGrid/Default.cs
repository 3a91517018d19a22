using System;
using System.Drawing;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// Shared default values. StringFormat and FontFamily here are single shared instances, so
	/// items copy them before changing them.
	/// </summary>
	public static class Default {
		/// <summary>
		/// 列の表示状態のデフォルトを表します。
		/// </summary>
		public static readonly bool ColumnVisible = true;
		/// <summary>
		/// 行の表示状態のデフォルトを表します。
		/// </summary>
		public static readonly bool RowVisible = true;
		/// <summary>
		/// 可変サイズのリサイズ方法のデフォルトを表します。
		/// </summary>
		public static readonly ResizeStyle ResizeStyle = ResizeStyle.Fix;
		/// <summary>
		/// 背景を塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color BackBrushColor = Color.FromArgb(255, 255, 255, 255);
		/// <summary>
		/// 背景を塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color SelectBackBrushColor = Color.FromArgb(255, 49, 106, 197);
		/// <summary>
		/// ラベル＆アイテムを塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color LabelItemBackBrushColor = Color.LightSkyBlue;
		/// <summary>
		/// ラベル&アイテムを塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color LabelItemSelectBackBrushColor = Color.FromArgb(255, 0, 84, 227);
		/// <summary>
		/// ラベル&アイテムを描画するフォントのデフォルトのFontを表します。
		/// </summary>
		public static readonly FontFamily FontFamily = System.Windows.Forms.Control.DefaultFont.FontFamily;
		/// <summary>
		/// Taken from the Windows Forms default control font when this class is first used.
		/// </summary>
		public static readonly Single FontSize = System.Windows.Forms.Control.DefaultFont.Size;
		/// <summary>
		/// 文字を塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color ForeBrushColor = Color.FromArgb(255, 0, 0, 0);
		/// <summary>
		/// 文字を塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color SelectForeBrushColor = Color.FromArgb(255, 255, 255, 255);
		/// <summary>
		/// ラベル&アイテムを塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color LabelItemForeBrushColor = Color.FromArgb(255, 0, 0, 0);
		/// <summary>
		/// ラベル&アイテムを塗潰すブラシのデフォルトのColorを表します。
		/// </summary>
		public static readonly Color LabelItemSelectForeBrushColor = Color.FromArgb(255, 255, 255, 255);
		/// <summary>
		/// データの種別のデフォルトを表します。
		/// </summary>
		public static readonly GridValueType ValueType = GridValueType.Character;
		/// <summary>
		/// データの書式のデフォルトを表します。
		/// </summary>
		public static readonly String Format = "{0}";
		/// <summary>
		/// データのデフォルトを表します。
		/// </summary>
		public static readonly Object Value = null;
		/// <summary>
		/// 値を描画するフォーマット文字列情報のデフォルトを表します。
		/// </summary>
		public static readonly StringFormat StringFormat = new StringFormat();
		/// <summary>
		/// コントロールサイズのデフォルトを表します。
		/// </summary>
		public static readonly Size Size = new Size(100, 14);
		/// <summary>
		/// アイテムの表示状態のデフォルトを表します。
		/// </summary>
		public static readonly Boolean ItemVisible = true;
		/// <summary>
		/// 背景画像の描画方法のデフォルトを表します。
		/// </summary>
		public static readonly BackgroundStyle BackgroundStyle = BackgroundStyle.Brush;
		/// <summary>
		/// 背景画像のデフォルトを表します。
		/// </summary>
		public static readonly Image Image = null;
		/// <summary>
		/// 列のソート方法のデフォルトを表します。
		/// </summary>
		public static readonly SortStyle SortStyle = SortStyle.None;
		/// <summary>
		/// 列・行の入力状態のデフォルトを表します。
		/// </summary>
		public static readonly Boolean ReadOnly = false;
		/// <summary>
		/// 線の色のデフォルトを表します。
		/// </summary>
		public static readonly Color LineColor = Color.Black;
		/// <summary>
		/// 線の太さのデフォルトを表します。
		/// </summary>
		public static readonly Single LineWidth = 1;
		/// <summary>
		/// コントロールの位置のデフォルトを表します。
		/// </summary>
		public static readonly Point Location = Point.Empty;
		/// <summary>
		/// アイテムの表示状態のデフォルトを表します。
		/// </summary>
		public static readonly Boolean Select = false;
		/// <summary>
		/// コントロールの表示状態のデフォルトを表します。
		/// </summary>
		public static readonly Boolean Visible = true;
	}
}
