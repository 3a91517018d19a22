/*
 * Routes each move, resize, hit-test, cursor and frame-drawing step to the control itself when it
 * implements the matching ICustomMove* interface. Otherwise it uses the default on SelectedControl
 * or ControlManagerLibrary. The geometry methods catch all exceptions and return an empty list,
 * Rectangle.Empty or nothing, so a failing custom control does not interrupt a drag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ControlManager
{
    //==============================================
	//== Custom Control

    internal static class CustomWorker
    {
        /// <summary>
        /// By default, hit-testing uses Bounds, which is in the parent's coordinates, so the point
        /// must be too. Custom controls can use any shape.
        /// </summary>
        internal static bool Contains(Control control, Point point)
        {
            ICustomMoveContains customControl = control as ICustomMoveContains;
            if (customControl == null)
            {
                return control.Bounds.Contains(point);
            }
            return customControl.Contains(point);
        }

        internal static Cursor GetCursor(Control control, PositionOnControl positionOnControl)
        {
            ICustomMoveCursor customControl = control as ICustomMoveCursor;
            if (customControl == null)
            {
                return ControlManagerLibrary.GetCursor(positionOnControl);
            }
            return customControl.GetCursor(positionOnControl);
        }

        internal static PositionOnControl GetPositionOnControl(SelectedControl selectedControl, Point position)
        {
            ICustomMovePositionOnControl customControl = selectedControl.Control as ICustomMovePositionOnControl;
            if (customControl == null)
            {
                return selectedControl.GetPositionOnControl(position);
            }
            return customControl.GetPositionOnControl(position);
        }

        internal static void DrawFrame(Graphics g, SelectedControl selectedControl)
        {
            ICustomMoveDrawFrame customControl = selectedControl.Control as ICustomMoveDrawFrame;
            if (customControl == null)
            {
                selectedControl.DrawFrame(g);
            }
            else
            {
                customControl.DrawFrame(g, selectedControl.SelectedStatus);
            }
        }

        /// <summary>
        /// Returns an empty list instead of throwing when either the default or the custom
        /// implementation fails.
        /// </summary>
        internal static List<Rectangle> GetRectangleBounds(SelectedControl selectedControl, PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
        {
            try
            {
                ICustomMoveGetRectangleBounds customControl = selectedControl.Control as ICustomMoveGetRectangleBounds;
                if (customControl == null)
                {
                    return selectedControl.GetRectangleBounds(dragPosition, dragStart, dragEnd, moveableRectangle);
                }
                else
                {
                    return customControl.GetRectangleBounds(dragPosition, dragStart, dragEnd, moveableRectangle);
                }
            }
            catch (Exception)
            {
            }
            return new List<Rectangle>();
        }

        /// <summary>
        /// Only controls implementing ICustomMoveGetLineBounds produce line outlines. All others
        /// get an empty list, with no default.
        /// </summary>
        internal static List<Point[]> GetLineBounds(SelectedControl selectedControl, PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
        {
            try
            {
                ICustomMoveGetLineBounds customControl = selectedControl.Control as ICustomMoveGetLineBounds;
                if (customControl == null)
                {
                    return new List<Point[]>();
                }
                else
                {
                    return customControl.GetLineBounds(dragPosition, dragStart, dragEnd, moveableRectangle);
                }
            }
            catch (Exception)
            {
            }
            return new List<Point[]>();
        }

        /// <summary>
        /// DoResize and GetResizeRectangle are both keyed on ICustomMoveGetResizeRectangle, so a
        /// custom control takes over both or neither. Failures are swallowed and leave the control
        /// as it was.
        /// </summary>
        internal static void DoResize(SelectedControl selectedControl, PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
        {
            try
            {
                ICustomMoveGetResizeRectangle customControl = selectedControl.Control as ICustomMoveGetResizeRectangle;
                if (customControl == null)
                {
                    selectedControl.DoResize(dragPosition, dragStart, dragEnd, moveableRectangle);
                }
                else
                {
                    customControl.DoResize(dragPosition, dragStart, dragEnd, moveableRectangle);
                }

            }
            catch (Exception)
            {
            }
        }

        internal static Rectangle GetResizeRectangle(SelectedControl selectedControl, PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
        {
            try
            {
                ICustomMoveGetResizeRectangle customControl = selectedControl.Control as ICustomMoveGetResizeRectangle;
                if (customControl == null)
                {
                    return selectedControl.GetResizeRectangle(dragPosition, dragStart, dragEnd, moveableRectangle);
                }
                else
                {
                    return customControl.GetResizeRectangle(dragPosition, dragStart, dragEnd, moveableRectangle);
                }

            }
            catch (Exception)
            {
            }
            return Rectangle.Empty;
        }

        /// <summary>
        /// Without the interface, a selection always selects the whole control. A custom control
        /// chooses between Control and Frame through its SelectedControl flag.
        /// </summary>
        internal static void SelectedControl(ref SelectedControl selectedControl)
        {
            ICustomMoveSelectedControl customControl = selectedControl.Control as ICustomMoveSelectedControl;
            if (customControl == null)
            {
                selectedControl.SelectedStatus = SelectedStatus.Control;
            }
            else
            {
                if (customControl.SelectedControl)
                {
                    selectedControl.SelectedStatus = SelectedStatus.Control;
                }
                else
                {
                    selectedControl.SelectedStatus = SelectedStatus.Frame;
                }
            }
        }
    }
}
