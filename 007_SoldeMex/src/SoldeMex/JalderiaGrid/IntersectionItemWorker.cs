using System;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid {
	/// <summary>
	/// Creates and gives out the intersection item, the corner where the column and row headers
	/// meet.
	/// </summary>
	internal class IntersectionItemWorker : GridItemWorker {
		internal IntersectionItemWorker(JalderiaGrid customGrid) : base(customGrid)
		{
		}
		/// <summary>
		/// Creates the intersection item.
		/// </summary>
		internal void CreateIntersection()
		{
			if (IntersectionItem != null)
				SetUpdateEvent(IntersectionItem, false);
			IntersectionItem = new LabelItem();
			SetUpdateEvent(IntersectionItem, true);
		}
		internal LabelItem GetIntersection()
		{
			return IntersectionItem;
		}
		/// <summary>
		/// Selecting the intersection selects every header and cell, and clearing it clears them
		/// all (SelectGrid clears it on each press to drop the earlier selection).
		/// </summary>
		protected override void ChangeSelect(object changedGridItem)
		{
			LabelItem intersectionItem = (LabelItem)changedGridItem;
			foreach (GridItem gridItem in GetGridItems()) {
				if (gridItem != intersectionItem)
					gridItem.SetSelectDirect = intersectionItem.Select;
			}
		}
	}
}
