/*
 * Chooses the mouse cursor for a position on the parent by first checking the bodies of movable
 * child controls and then the frames and handles of selected controls. When both match, the frame
 * result overrides the body result. When neither matches, Cursor.Current is written back
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ControlManager
{
	//=========================================================================
    // CURSOR

    internal class CursorWorker
    {
		#region CONSTRUCTOR
		internal CursorWorker()
        {
        }
		#endregion

        /// <summary>
        /// The order of the two calls matters: a handle or frame hit on a selected control replaces
        /// the body cursor found first.
        /// </summary>
        internal void SetCursor(Control parent, SelectedControlCollection selectedControls, Point position)
        {
            Cursor cursor = Cursor.Current;

            cursor = SetCursorOnControl(parent, position, cursor);
            cursor = SetCursorOnFrame(selectedControls, position, cursor);

            Cursor.Current = cursor;
        }

        private Cursor SetCursorOnControl(Control parent, Point position, Cursor defaultCursor)
        {
            Cursor cursor = defaultCursor;
			// The first Moveable IMove child that contains the point wins. Index 0 in Controls is
			// the front of the stacking order, so the front control is checked first.
			foreach (Control control in parent.Controls)
			{
				IMove move = control as IMove;
				if (move == null)
				{
					continue;
				}

				if(CustomWorker.Contains(control, position) && move.Moveable)
				{
					cursor = CustomWorker.GetCursor(control, PositionOnControl.Control);
					break;
				}
			}
            return cursor;
        }

        private Cursor SetCursorOnFrame(SelectedControlCollection selectedControls, Point position, Cursor defaultCursor)
        {
            Cursor cursor = defaultCursor;
			foreach (SelectedControl selectedControl in selectedControls)
			{
                IMove move = selectedControl.Control as IMove;
                if (move == null)
                {
                    continue;
                }
                PositionOnControl positionOnControl = CustomWorker.GetPositionOnControl(selectedControl, position);

				// Frame counts as a move and needs Moveable, while the eight handles count as
				// resizes and need Resizeable.
				if (ControlManagerLibrary.IsOnFrame(positionOnControl))
				{
					// Move中かResize中かで分岐
					if	(
							(ControlManagerLibrary.IsMove(positionOnControl) && move.Moveable)
							|| 
							(ControlManagerLibrary.IsResize(positionOnControl) && move.Resizeable)
						)
					{
						cursor = CustomWorker.GetCursor(selectedControl.Control, positionOnControl);
						break;
					}
				}
			}

            return cursor;
        }
    }
}
