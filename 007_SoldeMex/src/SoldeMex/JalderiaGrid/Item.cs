using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// A cell of the grid: the item where a column and a row meet.
	/// </summary>
	public class Item : GridItem {
		/// <summary>
		/// The column of the cell.
		/// </summary>
		protected ColumnItem _ColumnItem;
		/// <summary>
		/// The row of the cell.
		/// </summary>
		protected RowItem _RowItem;
		/// <summary>
		/// Whether the cell may be edited.
		/// </summary>
		protected bool _ReadOnly;

		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("Gets the column of the cell")]
		public ColumnItem ColumnItem {
			get { return _ColumnItem; }
			internal set {
				_ColumnItem = value;
				ThrowEvent(EventID.UpdateColumnItem, value);
			}
		}
		[System.ComponentModel.Category("位置")]
		[System.ComponentModel.Description("Gets the row of the cell")]
		public RowItem RowItem {
			get { return _RowItem; }
			internal set {
				_RowItem = value;
				ThrowEvent(EventID.UpdateRowItem, value);
			}
		}
		[System.ComponentModel.Category("データ")]
		[System.ComponentModel.Description("Gets or sets whether the value may be edited")]
		public bool ReadOnly {
			get { return _ReadOnly; }
			set {
				_ReadOnly = value;
				ThrowEvent(EventID.UpdateReadOnly, value);
			}
		}
		/// <summary>
		/// The cell spans its column horizontally and its row vertically.
		/// </summary>
		public override RectangleF ClientRectangle {
			get {
				return new RectangleF(_ColumnItem.X, _RowItem.Y, _ColumnItem.Width, _RowItem.Height);
			}
		}
		public override RectangleF ResizableClientRectangle {
			get {
				return new RectangleF(_ColumnItem.ResizableLocation.X, _RowItem.ResizableLocation.Y, _ColumnItem.ResizableSize.Width, _RowItem.ResizableSize.Height);
			}
		}
		/// <summary>
		/// Creates the cell of the given column and row.
		/// </summary>
		internal Item(ColumnItem columnItem, RowItem rowItem)
		{
			ColumnItem = columnItem;
			RowItem = rowItem;
		}
		protected override void InitializeMember()
		{
			base.InitializeMember();
			ReadOnly = Default.ReadOnly;
		}
	}
}
