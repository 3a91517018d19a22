using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;

namespace ControlManager
{
	/// <summary>
	/// The selected controls of one registered parent, in the order they were selected, with the
	/// drag that starts on them. The Manager hands the whole collection over as drag data, so the
	/// drop target moves, resizes or copies the controls through it.
	/// </summary>
	internal sealed class SelectedControlCollection : IEnumerable<SelectedControl>
	{
		#region 変数定義

		private List<SelectedControl> _SelectedControls;

		/// <summary>Screen point where the drag started; empty while nothing can be dragged.</summary>
		private Point _DragStart;

		/// <summary>Where on the control the drag started: the control or frame moves, a handle resizes.</summary>
		private PositionOnControl _PositionOnControl;

		#endregion

		#region コンストラクタ

		internal SelectedControlCollection()
		{
			_SelectedControls = new List<SelectedControl>();
			_DragStart = Point.Empty;
			_PositionOnControl = PositionOnControl.None;
		}

		#endregion

		#region プロパティ

		public int Count
		{
			get { return _SelectedControls.Count; }
		}

		public SelectedControl this[int index]
		{
			get { return _SelectedControls[index]; }
		}

		public Point DragStart
		{
			get { return _DragStart; }
			set { _DragStart = value; }
		}

		public PositionOnControl PositionOnControl
		{
			get { return _PositionOnControl; }
			set { _PositionOnControl = value; }
		}

		#endregion

		#region メソッド

		/// <summary>
		/// Selects the control, or puts it last again if it is already selected, and starts a move
		/// from dragStart (screen coordinates).
		/// </summary>
		internal void Add(Control control, Point dragStart)
		{
			SelectedControl selectedControl = Find(control);
			if (selectedControl == null)
			{
				selectedControl = new SelectedControl(control);
				CustomWorker.SelectedControl(ref selectedControl);
			}
			else
			{
				_SelectedControls.Remove(selectedControl);
			}
			_SelectedControls.Add(selectedControl);
			_DragStart = dragStart;
			_PositionOnControl = PositionOnControl.Control;
		}

		internal void Remove(Control control)
		{
			SelectedControl selectedControl = Find(control);
			if (selectedControl != null) _SelectedControls.Remove(selectedControl);
		}

		/// <summary>Deselects everything; with no drag start left, a following mouse move drags nothing.</summary>
		internal void Clear()
		{
			_SelectedControls.Clear();
			_DragStart = Point.Empty;
			_PositionOnControl = PositionOnControl.None;
		}

		internal void SetSelectedStatus(SelectedStatus selectedStatus)
		{
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				selectedControl.SelectedStatus = selectedStatus;
			}
		}

		/// <summary>Shows and focuses the transparent controls selected as controls, so they take input.</summary>
		internal void SetVisible()
		{
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				if (selectedControl.SelectedStatus != SelectedStatus.Control) continue;
				if (!(selectedControl.Control is ITransparent)) continue;
				selectedControl.Control.Visible = true;
				selectedControl.Control.Select();
			}
		}

		/// <summary>The data of every selected IDragData control in one object; null when there is none.</summary>
		internal DataObject GetDragData()
		{
			DataObject dragData = null;
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				IDragData dragDataControl = selectedControl.Control as IDragData;
				if (dragDataControl == null) continue;
				DataObject workData = dragDataControl.GetDataObject();
				if (workData == null) continue;

				if (dragData == null) dragData = new DataObject();
				foreach (string format in workData.GetFormats())
				{
					dragData.SetData(format, workData.GetData(format));
				}
			}
			return dragData;
		}

		/// <summary>Outlines of every selected control dragged to dragEnd (screen coordinates).</summary>
		internal List<Rectangle> GetRectangleBounds(Point dragEnd, Rectangle moveableRectangle)
		{
			List<Rectangle> rectangles = new List<Rectangle>();
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				rectangles.AddRange(CustomWorker.GetRectangleBounds(selectedControl, _PositionOnControl, _DragStart, dragEnd, moveableRectangle));
			}
			return rectangles;
		}

		internal List<Point[]> GetLineBounds(Point dragEnd, Rectangle moveableRectangle)
		{
			List<Point[]> lines = new List<Point[]>();
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				lines.AddRange(CustomWorker.GetLineBounds(selectedControl, _PositionOnControl, _DragStart, dragEnd, moveableRectangle));
			}
			return lines;
		}

		/// <summary>Moves or resizes every selected control as the drag to dragEnd says.</summary>
		internal void SetBounds(Point dragEnd, Rectangle moveableRectangle)
		{
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				CustomWorker.DoResize(selectedControl, _PositionOnControl, _DragStart, dragEnd, moveableRectangle);
			}
		}

		/// <summary>
		/// Copies of the selected serializable controls for another parent, with the bounds the drag
		/// gives in screen coordinates. A control is not copied into itself.
		/// </summary>
		internal Control[] GetCopyControl(Control parent, Point dragEnd, Rectangle moveableRectangle)
		{
			List<Control> copyControls = new List<Control>();
			foreach (SelectedControl selectedControl in _SelectedControls)
			{
				Control control = selectedControl.Control;
				if (!ControlManagerLibrary.IsSerializeControl(control)) continue;
				if (control == parent || control.Contains(parent)) continue;

				Rectangle bounds = CustomWorker.GetResizeRectangle(selectedControl, _PositionOnControl, _DragStart, dragEnd, moveableRectangle);
				if (bounds.IsEmpty) continue;

				Control copyControl = Copy((ISerializableControl)control);
				if (copyControl == null) continue;
				copyControl.Bounds = bounds;
				copyControls.Add(copyControl);
			}
			return copyControls.ToArray();
		}

		private static Control Copy(ISerializableControl control)
		{
			SoapFormatter formatter = new SoapFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, control);
				stream.Position = 0;
				ISerializableControl copy = formatter.Deserialize(stream) as ISerializableControl;
				return copy == null ? null : copy.Control;
			}
		}

		private SelectedControl Find(Control control)
		{
			return _SelectedControls.Find(delegate(SelectedControl selectedControl) { return selectedControl.Control == control; });
		}

		public IEnumerator<SelectedControl> GetEnumerator()
		{
			return _SelectedControls.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		#endregion
	}
}
