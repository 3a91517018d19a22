using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ControlManager
{
	/// <summary>
	/// One selected child control with its selection status. Gives the default hit test, frame,
	/// and move/resize behaviour that CustomWorker uses when the control has no ICustomMove* of its own.
	/// </summary>
	internal sealed class SelectedControl
	{
		#region 変数定義

		/// <summary>Width of the selection frame drawn around the control, and size of its handles.</summary>
		internal const int FRAME_SIZE = 6;

		private Control _Control;
		private SelectedStatus _SelectedStatus;

		#endregion

		#region コンストラクタ

		internal SelectedControl(Control control)
		{
			_Control = control;
			_SelectedStatus = SelectedStatus.None;
		}

		#endregion

		#region プロパティ

		public Control Control
		{
			get { return _Control; }
		}

		public SelectedStatus SelectedStatus
		{
			get { return _SelectedStatus; }
			set { _SelectedStatus = value; }
		}

		#endregion

		#region メソッド

		/// <summary>
		/// Hit test in the parent's client coordinates: the eight handles first, then the control,
		/// then the frame around it.
		/// </summary>
		internal PositionOnControl GetPositionOnControl(Point position)
		{
			foreach (KeyValuePair<PositionOnControl, Rectangle> handle in GetHandles())
			{
				if (handle.Value.Contains(position)) return handle.Key;
			}
			if (_Control.Bounds.Contains(position)) return PositionOnControl.Control;
			if (GetFrameRectangle().Contains(position)) return PositionOnControl.Frame;
			return PositionOnControl.None;
		}

		/// <summary>
		/// Draws the frame and its handles on the parent; the handles are filled while the control is
		/// selected as a frame (being moved or one of several).
		/// </summary>
		internal void DrawFrame(Graphics g)
		{
			Rectangle frame = GetFrameRectangle();
			using (Pen pen = new Pen(SystemColors.Highlight))
			{
				pen.DashStyle = DashStyle.Dot;
				g.DrawRectangle(pen, frame.X, frame.Y, frame.Width - 1, frame.Height - 1);
			}
			foreach (Rectangle handle in GetHandles().Values)
			{
				g.FillRectangle(_SelectedStatus == SelectedStatus.Frame ? SystemBrushes.Highlight : SystemBrushes.Window, handle);
				g.DrawRectangle(SystemPens.Highlight, handle.X, handle.Y, handle.Width - 1, handle.Height - 1);
			}
		}

		/// <summary>The outline shown while dragging, in screen coordinates.</summary>
		internal List<Rectangle> GetRectangleBounds(PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
		{
			List<Rectangle> rectangles = new List<Rectangle>();
			Rectangle rectangle = GetResizeRectangle(dragPosition, dragStart, dragEnd, moveableRectangle);
			if (!rectangle.IsEmpty) rectangles.Add(rectangle);
			return rectangles;
		}

		/// <summary>
		/// The control's bounds after the drag, in screen coordinates (all arguments are screen
		/// coordinates). A control whose IMove forbids the move or resize keeps its bounds.
		/// </summary>
		internal Rectangle GetResizeRectangle(PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
		{
			Rectangle original = _Control.Parent.RectangleToScreen(_Control.Bounds);
			IMove move = _Control as IMove;
			if (move != null)
			{
				if (ControlManagerLibrary.IsMove(dragPosition) && !move.Moveable) return original;
				if (ControlManagerLibrary.IsResize(dragPosition) && !move.Resizeable) return original;
			}
			Size removeSize = new Size(dragEnd.X - dragStart.X, dragEnd.Y - dragStart.Y);
			return ControlManagerLibrary.GetBounds(dragPosition, original, removeSize, moveableRectangle);
		}

		/// <summary>Moves or resizes the control to the bounds the drag gives.</summary>
		internal void DoResize(PositionOnControl dragPosition, Point dragStart, Point dragEnd, Rectangle moveableRectangle)
		{
			Rectangle rectangle = GetResizeRectangle(dragPosition, dragStart, dragEnd, moveableRectangle);
			if (rectangle.IsEmpty) return;
			_Control.Bounds = _Control.Parent.RectangleToClient(rectangle);
		}

		private Rectangle GetFrameRectangle()
		{
			return Rectangle.Inflate(_Control.Bounds, FRAME_SIZE, FRAME_SIZE);
		}

		private Dictionary<PositionOnControl, Rectangle> GetHandles()
		{
			Rectangle frame = GetFrameRectangle();
			int left = frame.Left;
			int center = frame.Left + (frame.Width - FRAME_SIZE) / 2;
			int right = frame.Right - FRAME_SIZE;
			int top = frame.Top;
			int middle = frame.Top + (frame.Height - FRAME_SIZE) / 2;
			int bottom = frame.Bottom - FRAME_SIZE;
			Size size = new Size(FRAME_SIZE, FRAME_SIZE);

			Dictionary<PositionOnControl, Rectangle> handles = new Dictionary<PositionOnControl, Rectangle>();
			handles.Add(PositionOnControl.TopLeft, new Rectangle(new Point(left, top), size));
			handles.Add(PositionOnControl.Top, new Rectangle(new Point(center, top), size));
			handles.Add(PositionOnControl.TopRight, new Rectangle(new Point(right, top), size));
			handles.Add(PositionOnControl.Left, new Rectangle(new Point(left, middle), size));
			handles.Add(PositionOnControl.Right, new Rectangle(new Point(right, middle), size));
			handles.Add(PositionOnControl.BottomLeft, new Rectangle(new Point(left, bottom), size));
			handles.Add(PositionOnControl.Bottom, new Rectangle(new Point(center, bottom), size));
			handles.Add(PositionOnControl.BottomRight, new Rectangle(new Point(right, bottom), size));
			return handles;
		}

		#endregion
	}
}
