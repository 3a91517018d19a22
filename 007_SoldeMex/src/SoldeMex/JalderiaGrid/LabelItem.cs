/*
 * Rectangular label item, the base of ColumnItem, adding a size, a resizable size, an
 * item-visibility flag and its own list of cells to GridItem. Its InitializeMember override sets
 * those defaults and the label colours for both the normal and the selected brush sets.
 */
using System.Collections.Generic;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// ラベルを表すアイテムの基底クラス
	/// </summary>
	public class LabelItem : GridItem {
		/// <summary>
		/// サイズを含むメンバ変数を設定します。
		/// </summary>
		protected SizeF _Size;
		/// <summary>
		/// 可変サイズを含むメンバ変数を設定します。
		/// </summary>
		protected SizeF _ResizableSize;
		/// <summary>
		/// アイテム表示設定を含むメンバ変数を設定します。
		/// </summary>
		protected bool _ItemVisible;
		/// <summary>
		/// アイテムのリストを含むメンバ変数を設定します。
		/// </summary>
		protected List<Item> _Items;

		[System.ComponentModel.Description("Gridのサイズを取得・設定する")]
		[System.ComponentModel.Category("位置")]
		public SizeF Size {
			get { return _Size; }
			set {
				_Size = value;
				ThrowEvent(EventID.UpdateSize, value);
			}
		}
		/// <summary>
		/// Like ResizableLocation, setting this raises no update event.
		/// </summary>
		public SizeF ResizableSize {
			get { return _ResizableSize; }
			set { _ResizableSize = value; }
		}
		[System.ComponentModel.Category("表示")]
		[System.ComponentModel.Description("アイテム表示設定を取得・設定する")]
		public bool ItemVisible {
			get { return _ItemVisible; }
			set {
				_ItemVisible = value;
				ThrowEvent(EventID.UpdateItemVisible, value);
			}
		}
		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("アイテムを描画する領域を取得する")]
		public override RectangleF ClientRectangle {
			get {
				// Built from Location and Size, e.g. location (0, 14) with the default size 100 by
				// 14 gives a rectangle from x 0 to 100 and y 14 to 28.
				return new RectangleF(this.Location, this.Size);
			}
		}
		public override RectangleF ResizableClientRectangle {
			get {
				return new RectangleF(this.ResizableLocation, this.ResizableSize);
			}
		}
		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("幅を取得する")]
		public float Width {
			get { return this.Size.Width; }
		}
		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("高さを取得する")]
		public float Height {
			get { return this.Size.Height; }
		}
		[System.ComponentModel.Description("Xを取得する")]
		[System.ComponentModel.Category("位置")]
		public float X {
			get { return this.Location.X; }
		}
		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("Yを取得する")]
		public float Y {
			get { return this.Location.Y; }
		}
		public List<Item> Items {
			get { return _Items; }
		}
		#region コンストラクタ/デストラクタ
		/// <summary>
		/// 基本コンストラクタ
		/// </summary>
		public LabelItem()
		{
			// Runs after GridItem's constructor has already called InitializeMember, so _Items is
			// still null during that call.
			_Items = new List<Item>();
		}
		#endregion
		protected override void InitializeMember()
		{
			//
			// 変数の初期化
			//
			base.InitializeMember();
			// Size raises UpdateSize, while ResizableSize below gets the same default without an
			// event.
			Size = Default.Size;
			ItemVisible = Default.ItemVisible;
			ResizableSize = Default.Size;
			((SolidBrush)BackBrush).Color = Default.LabelItemBackBrushColor;
			((SolidBrush)ForeBrush).Color = Default.LabelItemForeBrushColor;
			// Select is still false here, so the BackBrush and ForeBrush casts above resolved to
			// Property; these calls set the normal and selected sets explicitly, replacing the
			// selection colours GridItem gave.
			Utility.ChangeColorOfSolidBrush(this.Property.ForeBrush, Default.LabelItemForeBrushColor);
			Utility.ChangeColorOfSolidBrush(this.Property.BackBrush, Default.LabelItemBackBrushColor);
			Utility.ChangeColorOfSolidBrush(this.SelectProperty.ForeBrush, Default.LabelItemSelectForeBrushColor);
			Utility.ChangeColorOfSolidBrush(this.SelectProperty.BackBrush, Default.LabelItemSelectBackBrushColor);
		}
	}
}
