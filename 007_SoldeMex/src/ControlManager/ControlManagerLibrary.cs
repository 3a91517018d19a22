/*
 * Computes new bounds while a control is dragged or resized, manages the stacking order of IMove
 * siblings, maps grab positions to cursors, reads and sets page settings on a PrintDocument,
 * renders IDrawControl and ITransparent controls, and aligns or resizes groups of controls. Drag
 * bounds come from a table of handlers indexed by PositionOnControl. Each handler keeps the
 * dragged edge or corner inside a moveable rectangle and caps each side at CONTROL_MAX_SIZE. Most
 * public methods catch every exception and then return Rectangle.Empty, Size.Empty, null or false,
 * or leave state unchanged. GetPaperSize and GetPrintableSize throw on a null document before
 * their try block.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ControlManager
{
	public static class ControlManagerLibrary
	{
		/// <summary>
		/// Fallback page size used when no printer is installed. It is returned as is, with no
		/// margins subtracted.
		/// </summary>
		public static readonly Size DEFAULT_PRINT_SIZE = new Size(827, 1169);
		/// <summary>
		/// Upper limit for the width and height of a resized control. The resize handlers move the
		/// dragged edge back until the side fits.
		/// </summary>
		public static readonly Size CONTROL_MAX_SIZE = new Size(2048, 2048);

		//---------------------------------
		// 座標に関する処理
		//---------------------------------
		#region POSITION
		private delegate Rectangle GetBoundHandler(Rectangle original, Size removeSize, Rectangle moveableRectangle);

		/// <summary>
		/// Indexed by the numeric value of PositionOnControl, so the entries must stay in the
		/// enum's order. Frame and Control share the move handler.
		/// </summary>
		private static GetBoundHandler[] _GetBounds = new GetBoundHandler[]{
			new GetBoundHandler(GetBoundsOfNone),//None
			new GetBoundHandler(GetBoundsOfFrame),//Frame
			new GetBoundHandler(GetBoundsOfFrame),//Control
			new GetBoundHandler(GetBoundsOfTopLeft),//TopLeft
			new GetBoundHandler(GetBoundsOfTopRight),//TopRight
			new GetBoundHandler(GetBoundsOfBottomLeft),//BottomLeft
			new GetBoundHandler(GetBoundsOfBottomRight),//BottomRight
			new GetBoundHandler(GetBoundsOfTop),//Top
			new GetBoundHandler(GetBoundsOfBottom),//Bottom
			new GetBoundHandler(GetBoundsOfLeft),//Left
			new GetBoundHandler(GetBoundsOfRight)//Right
		};

		/// <summary>
		/// Any index outside the table, or any exception from a handler, yields Rectangle.Empty,
		/// the same result as None.
		/// </summary>
		public static Rectangle GetBounds(PositionOnControl positionOnControl, Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			try
			{
				return _GetBounds[(int)positionOnControl](original, removeSize, moveableRectangle);
			}
			catch(Exception)
			{
				return Rectangle.Empty;
			}
		}

		#region private


		/// <summary>
		/// The union of two zero-size rectangles gives a normalised rectangle whatever order the
		/// corners come in. For example, (50,40) and (10,20) give X=10, Y=20, Width=40, Height=20.
		/// This lets a dragged edge pass the fixed one and flip the control.
		/// </summary>
		private static Rectangle GetRectangle(Point topLeft, Point bottomRight)
		{
			return Rectangle.Union(new Rectangle(topLeft, Size.Empty), new Rectangle(bottomRight, Size.Empty));
		}
        #region GetBoundsOf{0}
		internal static Rectangle GetBoundsOfNone(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			return Rectangle.Empty;
		}

		/// <summary>
		/// Moves the whole rectangle by the drag offset. The move is refused, and original
		/// returned, only when the result would no longer overlap the moveable area at all.
		/// </summary>
		internal static Rectangle GetBoundsOfFrame(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Rectangle work = original;
			work.Offset(removeSize.Width, removeSize.Height);
			// Any overlap is enough, so a control may be dragged partly outside the moveable area.
			if(moveableRectangle.IntersectsWith(work))
			{
				return work;
			}
			else
			{
				return original;
			}
		}

		/// <summary>
		/// The dragged corner is clamped into the moveable rectangle while the opposite corner
		/// stays fixed. The corners may cross, which GetRectangle normalises.
		/// </summary>
		internal static Rectangle GetBoundsOfTopLeft(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(CheckRange(original.X + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), CheckRange(original.Y + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			Point bottomRight	= new Point(original.Right, original.Bottom);
			Rectangle dest = GetRectangle(topLeft, bottomRight);
			if(CONTROL_MAX_SIZE.Width < dest.Width)
			{
				// Puts the dragged edge exactly CONTROL_MAX_SIZE from the fixed edge, on whichever
				// side it lies. With bottomRight.X=3000 and topLeft.X=500, the width 2500 exceeds
				// 2048, so topLeft.X=3000-1*2048=952. If topLeft.X were 5200, the sign is -1 and
				// the result is 5048.
				topLeft.X = bottomRight.X - Math.Sign(bottomRight.X - topLeft.X) * CONTROL_MAX_SIZE.Width;
			}
			if(CONTROL_MAX_SIZE.Height < dest.Height)
			{
				topLeft.Y = bottomRight.Y - Math.Sign(bottomRight.Y - topLeft.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		/// <summary>
		/// Same scheme as the top-left case, with the top edge and right edge dragged and the left
		/// and bottom edges fixed.
		/// </summary>
		internal static Rectangle GetBoundsOfTopRight(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(original.X, CheckRange(original.Y + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			Point bottomRight	= new Point(CheckRange(original.Right + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), original.Bottom);
			Rectangle dest = GetRectangle(topLeft, bottomRight);
			if(CONTROL_MAX_SIZE.Width < dest.Width)
			{
				// Here bottomRight holds the dragged X, so the cap is measured from the fixed left
				// edge, topLeft.X.
				bottomRight.X = topLeft.X - Math.Sign(topLeft.X - bottomRight.X) * CONTROL_MAX_SIZE.Width;
			}
			if(CONTROL_MAX_SIZE.Height < dest.Height)
			{
				topLeft.Y = bottomRight.Y - Math.Sign(bottomRight.Y - topLeft.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		/// <summary>
		/// Left and bottom edges follow the drag; the right and top edges stay fixed.
		/// </summary>
		internal static Rectangle GetBoundsOfBottomLeft(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(CheckRange(original.X + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), original.Y);
			Point bottomRight	= new Point(original.Right, CheckRange(original.Bottom + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			Rectangle dest = GetRectangle(topLeft, bottomRight);
			if(CONTROL_MAX_SIZE.Width < dest.Width)
			{
				topLeft.X = bottomRight.X - Math.Sign(bottomRight.X - topLeft.X) * CONTROL_MAX_SIZE.Width;
			}
			if(CONTROL_MAX_SIZE.Height < dest.Height)
			{
				bottomRight.Y = topLeft.Y - Math.Sign(topLeft.Y - bottomRight.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		/// <summary>
		/// Only the bottom-right corner moves, so both caps are measured from the fixed top-left
		/// point.
		/// </summary>
		internal static Rectangle GetBoundsOfBottomRight(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(original.X, original.Y);
			Point bottomRight	= new Point(CheckRange(original.Right + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), CheckRange(original.Bottom + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			Rectangle dest = GetRectangle(topLeft, bottomRight);
			if(CONTROL_MAX_SIZE.Width < dest.Width)
			{
				bottomRight.X = topLeft.X - Math.Sign(topLeft.X - bottomRight.X) * CONTROL_MAX_SIZE.Width;
			}
			if(CONTROL_MAX_SIZE.Height < dest.Height)
			{
				bottomRight.Y = topLeft.Y - Math.Sign(topLeft.Y - bottomRight.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		/// <summary>
		/// The single-edge handlers clamp and cap only the one coordinate that moves. The other
		/// axis keeps the original size.
		/// </summary>
		internal static Rectangle GetBoundsOfTop(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(original.X, CheckRange(original.Y + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			Point bottomRight	= new Point(original.Right, original.Bottom);
			if(CONTROL_MAX_SIZE.Height < GetRectangle(topLeft, bottomRight).Height)
			{
				topLeft.Y = bottomRight.Y - Math.Sign(bottomRight.Y - topLeft.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		internal static Rectangle GetBoundsOfBottom(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(original.X, original.Y);
			Point bottomRight	= new Point(original.Right, CheckRange(original.Bottom + removeSize.Height, moveableRectangle.Top, moveableRectangle.Bottom));
			if(CONTROL_MAX_SIZE.Height < GetRectangle(topLeft, bottomRight).Height)
			{
				bottomRight.Y = topLeft.Y - Math.Sign(topLeft.Y - bottomRight.Y) * CONTROL_MAX_SIZE.Height;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		internal static Rectangle GetBoundsOfLeft(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(CheckRange(original.X + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), original.Y);
			Point bottomRight	= new Point(original.Right, original.Bottom);
			if(CONTROL_MAX_SIZE.Width < GetRectangle(topLeft, bottomRight).Width)
			{
				topLeft.X = bottomRight.X - Math.Sign(bottomRight.X - topLeft.X) * CONTROL_MAX_SIZE.Width;
			}

			return GetRectangle(topLeft, bottomRight);
		}

		internal static Rectangle GetBoundsOfRight(Rectangle original, Size removeSize, Rectangle moveableRectangle)
		{
			Point topLeft	 	= new Point(original.X, original.Y);
			Point bottomRight	= new Point(CheckRange(original.Right + removeSize.Width, moveableRectangle.Left, moveableRectangle.Right), original.Bottom);
			if(CONTROL_MAX_SIZE.Width < GetRectangle(topLeft, bottomRight).Width)
			{
				bottomRight.X = topLeft.X - Math.Sign(topLeft.X - bottomRight.X) * CONTROL_MAX_SIZE.Width;
			}

			return GetRectangle(topLeft, bottomRight);
		}
        #endregion

		/// <summary>
		/// Clamps checkValue into [minimum, maximum]. For example, CheckRange(120, 0, 100) is 100
		/// and CheckRange(-5, 0, 100) is 0. If minimum exceeds maximum, the result is minimum.
		/// </summary>
		internal static int CheckRange(int checkValue, int minimum, int maximum)
		{
			return Math.Max(minimum, Math.Min(checkValue, maximum));
		}

		#endregion

		/// <summary>
		/// True for the eight resize handles and for Frame. False for None and Control.
		/// </summary>
		internal static bool IsOnFrame(PositionOnControl positionOnControl)
		{
			return positionOnControl == PositionOnControl.TopLeft
				|| positionOnControl == PositionOnControl.TopRight
				|| positionOnControl == PositionOnControl.BottomLeft
				|| positionOnControl == PositionOnControl.BottomRight
				|| positionOnControl == PositionOnControl.Top
				|| positionOnControl == PositionOnControl.Bottom
				|| positionOnControl == PositionOnControl.Left
				|| positionOnControl == PositionOnControl.Right
				|| positionOnControl == PositionOnControl.Frame;
		}

		internal static bool IsOnControl(PositionOnControl positionOnControl)
		{
			return positionOnControl == PositionOnControl.Control;
		}

		/// <summary>
		/// Frame and Control both mean the whole control is moved rather than resized.
		/// </summary>
		internal static bool IsMove(PositionOnControl positionOnControl)
		{
			return positionOnControl == PositionOnControl.Frame
				|| positionOnControl == PositionOnControl.Control;
		}

		internal static bool IsResize(PositionOnControl positionOnControl)
		{
			return positionOnControl == PositionOnControl.TopLeft
				|| positionOnControl == PositionOnControl.TopRight
				|| positionOnControl == PositionOnControl.BottomLeft
				|| positionOnControl == PositionOnControl.BottomRight
				|| positionOnControl == PositionOnControl.Top
				|| positionOnControl == PositionOnControl.Bottom
				|| positionOnControl == PositionOnControl.Left
				|| positionOnControl == PositionOnControl.Right;
		}
		#endregion

		#region ZORDER
		/// <summary>
		/// Objects that are not Controls, or that report ZOrderable as false, are left alone.
		/// Styles not listed in the switch do nothing.
		/// </summary>
		public static void SetZOrder(IMove moveControl, ZOrderStyle zOrderStyle)
		{
			Control control = moveControl as Control;
			if(control == null)
			{
				return;
			}
			if(!moveControl.ZOrderable)
			{
				return;
			}
			switch(zOrderStyle)
			{
				case ZOrderStyle.Up:
					SetZOrderUp(control);
					break;
				case ZOrderStyle.Down:
					SetZOrderDown(control);
					break;
				case ZOrderStyle.BringToFront:
					SetZOrderBringToFront(control);
					break;
				case ZOrderStyle.SendToBack:
					SetZOrderSendToBack(control);
					break;
			}
		}

		#region private
		/// <summary>
		/// In Control.Controls, index 0 is the front of the stacking order. This moves the control
		/// one step forward past the nearest IMove sibling in front of it, skipping siblings that
		/// are not IMove.
		/// </summary>
		public static void SetZOrderUp(Control control)
		{
			try
			{
				int oldIndex = control.Parent.Controls.GetChildIndex(control);
	            // Scanning from the back toward the front, the first IMove found with a lower
	            // index is the closest one in front. A missing Parent throws and is swallowed,
	            // leaving the order unchanged.
	            for (int i = control.Parent.Controls.Count - 1; 0 <= i; i--)
				{
					if (control.Parent.Controls[i] is IMove)
					{
						int newIndex = control.Parent.Controls.GetChildIndex(control.Parent.Controls[i]);

						if (oldIndex > newIndex)
						{
							// The control takes the sibling's index, and the sibling and
							// everything between them shift back by one.
							control.Parent.Controls.SetChildIndex(control, newIndex);
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Scans from the front for the first IMove sibling behind the control, that is, the first
		/// with a higher index.
		/// </summary>
		public static void SetZOrderDown(Control control)
		{
			try
			{
				int oldIndex = control.Parent.Controls.GetChildIndex(control);
				for (int i = 0; i < control.Parent.Controls.Count; i++)
				{
					if (control.Parent.Controls[i] is IMove)
					{
						int newIndex = control.Parent.Controls.GetChildIndex(control.Parent.Controls[i]);

						if (oldIndex < newIndex)
						{
							// The sibling is moved into the control's slot, which pushes the
							// control and everything between them back by one. The control
							// therefore ends at oldIndex+1.
							control.Parent.Controls.SetChildIndex(control.Parent.Controls[newIndex], oldIndex);
							break;
						}
					}
				}

			}
			catch (Exception)
			{
			}
		}


		public static void SetZOrderSendToBack(Control control)
		{
			try
			{
				control.SendToBack();
			}
			catch (Exception)
			{
			}
		}

		public static void SetZOrderBringToFront(Control control)
		{
			try
			{
				control.BringToFront();
			}
			catch (Exception)
			{
			}
		}
		#endregion
		#endregion

		#region CURSOR
		/// <summary>
		/// The diagonal handles use the matching diagonal arrows, edge handles use straight arrows,
		/// and both move positions use SizeAll. Unknown values fall back to Default.
		/// </summary>
		public static System.Windows.Forms.Cursor GetCursor(PositionOnControl positionOnControl)
		{
            switch (positionOnControl)
            {
				case PositionOnControl.None:
                    return System.Windows.Forms.Cursors.Default;
				case PositionOnControl.Frame:
                    return System.Windows.Forms.Cursors.SizeAll;
                case PositionOnControl.Control:
                    return System.Windows.Forms.Cursors.SizeAll;
				case PositionOnControl.TopLeft:
                    return System.Windows.Forms.Cursors.SizeNWSE;
				case PositionOnControl.TopRight:
                    return System.Windows.Forms.Cursors.SizeNESW;
				case PositionOnControl.BottomLeft:
                    return System.Windows.Forms.Cursors.SizeNESW;
				case PositionOnControl.BottomRight:
                    return System.Windows.Forms.Cursors.SizeNWSE;
				case PositionOnControl.Top:
                    return System.Windows.Forms.Cursors.SizeNS;
				case PositionOnControl.Bottom:
                    return System.Windows.Forms.Cursors.SizeNS;
				case PositionOnControl.Left:
                    return System.Windows.Forms.Cursors.SizeWE;
				case PositionOnControl.Right:
                    return System.Windows.Forms.Cursors.SizeWE;
            }
			return System.Windows.Forms.Cursors.Default;
		}
		#endregion

		#region 印刷
		/// <summary>
		/// With a printer installed, returns the default page's paper size in PaperSize units.
		/// Otherwise returns DEFAULT_PRINT_SIZE, and on any failure Size.Empty.
		/// </summary>
		public static System.Drawing.Size GetPaperSize(PrintDocument printDocument)
		{
			if(printDocument == null)
			{
				// Thrown outside the try block, so a null document reaches the caller instead of
				// becoming Size.Empty.
				throw new ArgumentNullException();
			}
			try
			{
				if(PrinterSettings.InstalledPrinters.Count > 0)
				{
					return new System.Drawing.Size(printDocument.DefaultPageSettings.PaperSize.Width, printDocument.DefaultPageSettings.PaperSize.Height);
				}
				else
				{
					return DEFAULT_PRINT_SIZE;
				}
			}
			catch (Exception)
			{
				return System.Drawing.Size.Empty;
			}
		}

		public static System.Drawing.Size GetPrintableSize(PrintDocument printDocument)
		{
			if(printDocument == null)
			{
				throw new ArgumentNullException();
			}
			try
			{
				if(PrinterSettings.InstalledPrinters.Count > 0)
				{
					Rectangle bounds = printDocument.DefaultPageSettings.Bounds;
					Margins margins = printDocument.DefaultPageSettings.Margins;
					// Page bounds minus all four margins. For example, bounds of 850x1100 with
					// margins of 100 on every side give 650x900.
					return new System.Drawing.Size(bounds.Width - margins.Left - margins.Right, bounds.Height - margins.Top - margins.Bottom);
				}
				else
				{
					return DEFAULT_PRINT_SIZE;
				}
			}
			catch (Exception)
			{
				return System.Drawing.Size.Empty;
			}
		}

		/// <summary>
		/// Returns false both when the document is null or no printer exists and when reading the
		/// setting fails.
		/// </summary>
		public static bool GetPaperLandscape(PrintDocument printDocument)
		{
			try
			{
				if (Printable(printDocument))
				{
					return printDocument.DefaultPageSettings.Landscape;
				}
				else
				{
					return false;
				}
			}
			catch (Exception)
			{
				return false;
			}
		}

		public static void SetPaperLandscape(PrintDocument printDocument, bool landscape)
		{
			try
			{
				if (!Printable(printDocument))
				{
					return;
				}
				printDocument.DefaultPageSettings.Landscape = landscape;
			}
			catch (Exception)
			{
			}
		}

		public static PaperSize GetPaperKind(PrintDocument printDocument)
		{
			try
			{
				if (Printable(printDocument))
				{
					return printDocument.DefaultPageSettings.PaperSize;
				}
				else
				{
					return null;
				}
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Chooses the printer's own PaperSize instance that matches the requested one, so the
		/// assigned object comes from printDocument.PrinterSettings.PaperSizes. If nothing matches,
		/// the current size is kept.
		/// </summary>
		public static void SetPaperKind(PrintDocument printDocument, PaperSize paperSize)
		{
			try
			{
				if (!Printable(printDocument) || paperSize == null)
				{
					return;
				}
				foreach (System.Drawing.Printing.PaperSize size in printDocument.PrinterSettings.PaperSizes)
				{
					if (paperSize.Kind == size.Kind)
					{
						// Non-custom sizes match on Kind alone. Custom sizes must also agree in
						// width, height and RawKind, since many custom entries share the same
						// Kind. The first match wins.
						if (paperSize.Kind != PaperKind.Custom
							|| (paperSize.Height == size.Height && paperSize.Width == size.Width && paperSize.RawKind == size.RawKind))
						{
							printDocument.DefaultPageSettings.PaperSize = size;
							break;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Checks only that the document is not null and that at least one printer is installed on
		/// the machine, not which printer the document targets.
		/// </summary>
		public static bool Printable(PrintDocument printDocument)
		{
			if (printDocument == null)
			{
				return false;
			}
			else
			{
				return PrinterSettings.InstalledPrinters.Count > 0;
			}
		}



		#endregion

		#region 描画
		/// <summary>
		/// Returns null for controls that are not IDrawControl and for any drawing failure, such as
		/// a zero width or height that Bitmap rejects. The caller owns and must dispose the
		/// returned bitmap.
		/// </summary>
		public static Bitmap GetBitmap(Control control)
		{
			if (control == null)
			{
				return null;
			}
			IDrawControl drawControl = control as IDrawControl;
			if (drawControl == null)
			{
				return null;
			}
			try
			{
				// The bitmap matches the control's current size, and its white background is
				// cleared before the control draws itself.
				Bitmap bitmap = new Bitmap(control.Width, control.Height);
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					g.Clear(Color.White);
					drawControl.DrawControl(g);
				}
				return bitmap;
			}
			catch (Exception)
			{
				return null;
			}
		}

		/// <summary>
		/// Draws every ITransparent child of parent in its position relative to the parent, offset
		/// by the scroll position. An exception outside the per-child call ends the loop for the
		/// remaining children.
		/// </summary>
		public static void DrawPrint(Graphics g, Control parent, Point scrollOffset, bool isPrinter)
		{
			try
			{
				// Iterates from the back of the stacking order to the front, so front controls are
				// drawn last and end up on top.
				for (int i = parent.Controls.Count - 1; 0 <= i; i--)
				{
					Control control = parent.Controls[i];
					ITransparent transparent = control as ITransparent;
					if (transparent == null)
					{
						continue;
					}
					// The saved transform is restored after each child so translations do not
					// accumulate from one child to the next.
					System.Drawing.Drawing2D.Matrix matrix = g.Transform;
					g.TranslateTransform(control.Location.X - scrollOffset.X, control.Location.Y - scrollOffset.Y);
					ControlManagerLibrary.DrawPrint(g, transparent, isPrinter);
					g.Transform = matrix;
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Exceptions from one control's PrintControl are swallowed here, so the loop in the other
		/// overload continues with the next child.
		/// </summary>
		public static void DrawPrint(Graphics g, ITransparent transparentControl, bool isPrinter)
		{
			try
			{
				transparentControl.PrintControl(g, isPrinter);
			}
			catch (Exception)
			{
			}
		}
		#endregion

		/// <summary>
		/// True only when the object implements ISerializableControl and its runtime type also
		/// reports IsSerializable.
		/// </summary>
		public static bool IsSerializeControl(object target)
		{
			if (target is ISerializableControl)
			{
				Type type = target.GetType();
				if (type.IsSerializable)
				{
					return true;
				}
			}
			return false;
		}
        #region REARRANGE
		/// <summary>
		/// Applies one edge or dimension of rectangle to every control. Styles not handled by the
		/// switch change nothing.
		/// </summary>
		public static void LayoutAdjustment(Control[] controls, LayoutAdjustmentStyle arrangeStyle, Rectangle rectangle)
		{
			switch (arrangeStyle)
			{
				case LayoutAdjustmentStyle.Height:
					SetControlHeight(controls, rectangle.Height);
					break;
				
				case LayoutAdjustmentStyle.Width:
					SetControlWidth(controls, rectangle.Width);
					break;
				
				case LayoutAdjustmentStyle.WidthHeight:
					SetControlWidthHeight(controls, rectangle.Width, rectangle.Height);
					break;
				
				case LayoutAdjustmentStyle.Left:
					SetControlLeft(controls, rectangle.Left);
					break;
				
				case LayoutAdjustmentStyle.Right:
					SetControlRight(controls, rectangle.Right);
					break;
				
				case LayoutAdjustmentStyle.Top:
					SetControlTop(controls, rectangle.Top);
					break;

				case LayoutAdjustmentStyle.Bottom:
					SetControlBottom(controls, rectangle.Bottom);
					break;
			}

		}

        #region private
        /// <summary>
        /// Skips non-IMove controls and null entries, since as yields null for them. The try wraps
        /// the whole loop, so one failure stops the remaining controls.
        /// </summary>
        public static void SetControlHeight(Control[] controls, int height)
        {
            try
            {
                foreach (Control c in controls)
                {
                    IMove move = c as IMove;
                    if (move == null)
                    {
                        continue;
                    }

                    if (move.Resizeable)
                    {
                        c.Height = height;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

		public static void SetControlWidth(Control[] controls, int width)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}
					
					if (move.Resizeable)
					{
						c.Width = width;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetControlWidthHeight(Control[] controls, int width, int height)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}

					if (move.Resizeable)
					{
						c.Height = height;
						c.Width  = width;
					}

				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetControlLeft(Control[] controls, int left)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}

					if (move.Moveable)
					{
						c.Location = new Point(left, c.Location.Y);
					}

				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetControlRight(Control[] controls, int right)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}

					if (move.Moveable)
					{
						// Aligns right edges by computing the left from the control's current
						// width. For example, right=500 and Width=120 give Left=380.
						int newLeft	 = right - c.Width;
						c.Location = new Point(newLeft, c.Location.Y);
					}

				}
			}
			catch (Exception)
			{
			}
		}

		public static void SetControlTop(Control[] controls, int top)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}

					if (move.Moveable)
					{
						c.Location = new Point(c.Location.X, top);
					}

				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Aligns bottom edges the same way, with newTop = bottom - Height.
		/// </summary>
		public static void SetControlBottom(Control[] controls, int bottom)
		{
			try
			{
				foreach (Control c in controls)
				{
					IMove move = c as IMove;
					if (move == null)
					{
						continue;
					}

					if (move.Moveable)
					{
						int newTop = bottom - c.Height;
						c.Location = new Point(c.Location.X, newTop);
					}

				}
			}
			catch (Exception)
			{
			}
		}
        #endregion
        #endregion
    }
}
