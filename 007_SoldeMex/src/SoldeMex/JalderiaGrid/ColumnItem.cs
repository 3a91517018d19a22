/*
 * Grid column label that adds a sort setting to LabelItem; setting SortStyle reports the change
 * through ThrowEvent with EventID.UpdateSortStyle.
 */
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// 列表示に関する情報を格納するクラスです。
	/// </summary>
	public class ColumnItem : LabelItem {
		/// <summary>
		/// ソート設定を含むメンバ変数を設定します。
		/// </summary>
		protected SortStyle _SortStyle;
		[System.ComponentModel.Category("表示")]
		[System.ComponentModel.Description("ソート設定を取得・設定する")]
		public SortStyle SortStyle {
			get { return _SortStyle; }
			set {
				_SortStyle = value;
				ThrowEvent(EventID.UpdateSortStyle, value);
			}
		}
		/// <summary>
		/// 基本コンストラクタ
		/// </summary>
		public ColumnItem()
		{
			InitializeMember();
		}
		/// <summary>
		/// Declared virtual rather than override, so GridItem's constructor does not reach it;
		/// ColumnItem's constructor calls it itself to set the default sort.
		/// </summary>
		protected virtual void InitializeMember()
		{
			//
			// 変数の初期化
			//
			SortStyle = Default.SortStyle;
		}
	}
}
