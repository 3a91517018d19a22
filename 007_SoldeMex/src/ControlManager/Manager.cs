/*
 * Lets the user select, drag, resize and copy child controls on registered parent controls,
 * keeping one SelectedControlCollection per parent in _Parents. Add subscribes the manager to the
 * parent's mouse, paint, child and drag-and-drop events. Mouse-down picks a frame or control under
 * the cursor, and mouse-move starts a DoDragDrop once the pointer leaves a small box around the
 * recorded start point. Drag-over and drop then either move the selection within its own parent or
 * insert copies into another one, drawing outlines with reversible screen painting that are stored
 * in _ResizeFrame and _ResizeLine so the next pass can erase them. Children implementing
 * ITransparent stay hidden and are painted by the parent's Paint handler, with selection frames on
 * top, while mouse-down and mouse-up share click time and flag fields and mouse-up may replay the
 * pressed buttons through SendInput.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ControlManager
{
	/// <summary>
	/// コントロールを選択し、移動、サイズ変更、削除、重ねる順番の変更を行えるようにするクラスです。
	/// </summary>
	public sealed class Manager : IFindControl
	{
		#region 変数定義

        /// <summary>
        /// Flag bits of the native mouse input record used with SendInput; mouse-up puts the down
        /// bits in the first record and the matching up bits in the second.
        /// </summary>
        private const int MOUSEEVENTF_MOVED = 0x00000001;
        private const int MOUSEEVENTF_LEFTDOWN = 0x00000002;
        private const int MOUSEEVENTF_LEFTUP = 0x00000004;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0000008;
        private const int MOUSEEVENTF_RIGHTUP = 0x00000010;
        private const int MOUSEEVENTF_MIDDLEDOWN = 0x00000020;
        private const int MOUSEEVENTF_MIDDLEUP = 0x00000040;
        private const int MOUSEEVENTF_WHEEL = 0x00000080;
        private const int MOUSEEVENTF_XDOWN = 0x00000100;
        private const int MOUSEEVENTF_XUP = 0x00000200;
        private const int MOUSEEVENTF_ABSOLUTE = 0x8000;

        /// <summary>
        /// Imports SendInput under another name; it takes the record count, the record array and
        /// the size of one record, and returns how many records were inserted into the input
        /// stream.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendInput")]
        private static extern uint SendMouseEvent(uint nInputs, MOUSEEVENT[] pInputs, int cbSize);

        /// <summary>
        /// Mirrors the native INPUT record with its mouse member: the type field, then the mouse
        /// fields in native order. A type of zero, the default here, is the mouse input kind, and
        /// Marshal.SizeOf of one element is passed as the record size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MOUSEEVENT
        {
            // こんな感じの定義でLayout合わせないとダメみたい。
            // Pointer sized so the following fields start at the same offset as in the native
            // record on both 32-bit and 64-bit processes.
            public IntPtr type;
            /// <summary>
            /// dx and dy stay zero in mouse-up, and without the move or absolute flag the events
            /// take effect at the current cursor position.
            /// </summary>
            public int dx;
            public int dy;
            /// <summary>
            /// Carries the X button number, 1 or 2, when an X button flag is set; otherwise it
            /// stays zero.
            /// </summary>
            public int mouseData;
            public int dwFlags;
            public int time;
            public IntPtr dwExtraInfo;
        }

        /// <summary>
        /// Set during mouse-down when the press landed on a resize frame, on a control whose newest
        /// selection entry is in Frame status, or when a double-click found no property form;
        /// mouse-up then sends no replayed click.
        /// </summary>
        private bool NoDoubleClick = false;

        /// <summary>
        /// Environment.TickCount in milliseconds at the last mouse-down that hit a control; every
        /// mouse-up resets it to zero.
        /// </summary>
        double ControlClickTime = 0;

        /// <summary>
        /// True when Shift was held on the last mouse-down that did not hit a frame; mouse-up sends
        /// no replayed click while it is set.
        /// </summary>
        bool Control_ShiftKey = false;

		/// <summary>登録済み親コントロールと、親コントロールに所属する選択済みコントロールコレクションの連想配列</summary>
		private Dictionary<Control, SelectedControlCollection> _Parents;

		/// <summary>リサイズフレーム</summary>
		private List<Rectangle> _ResizeFrame;

		/// <summary>
		/// Polylines currently drawn on screen with reversible lines; drawing the same points again
		/// erases them, so the list must always match what is visible.
		/// </summary>
		private List<Point[]> _ResizeLine;

		#region カーソル変数

		/// <summary>
		/// Chooses the cursor while the pointer moves over a parent without the mouse captured.
		/// </summary>
		private CursorWorker _CursorWorker;

        #endregion

		#region サイズ定数

		/// <summary>ドラッグ と判断する範囲のサイズ</summary>
		public static readonly Size DRAG_SIZE = SystemInformation.DragSize;

		#endregion

		#endregion

		#region コンストラクタ

		/// <summary>
		/// Starts with no registered parents and no outlines on screen; parents are attached later
		/// through Add.
		/// </summary>
		public Manager()
		{
			// 変数初期化
			_Parents = new Dictionary<Control, SelectedControlCollection>();
			_ResizeFrame = new List<Rectangle>();
			_ResizeLine = new List<Point[]>();
			// ユーザーコントロールカーソル初期化
			_CursorWorker = new CursorWorker();
		}

		#endregion

		#region メソッド

		#region パブリックメソッド

		/// <summary>
		/// 親コントロールを登録する（既してして未登録の場合は処理を行わない）
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <returns>True: OK False: NG</returns>
		public bool Add(Control parent)
		{
			// Any exception during registration, including the dictionary rejecting a null key,
			// makes the method return false.
			try
			{
				if (!_Parents.ContainsKey(parent))
				{
					_Parents.Add(parent, new SelectedControlCollection());
				}
				
				// SetupParent runs on every call, also for a parent already in _Parents, and each
				// run adds one more subscription to each event.
				SetupParent(parent);
			}
			catch (Exception) { return false; }

			return true;
		}

		/// <summary>
		/// 登録した親コントロールを解除する（既してして未登録の場合は処理を行わない）
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <returns>True: OK False: NG</returns>
		public bool Remove(Control parent)
		{
			try
			{
				// An unknown parent is left alone and the method still returns true.
				if (_Parents.ContainsKey(parent))
				{
					// Handlers are detached before the collection is cleared and dropped; each
					// newly created delegate matches the added one because delegate equality
					// compares target and method.
					TeardownParent(parent);
					_Parents[parent].Clear();
					_Parents.Remove(parent);
				}
			}
			catch (Exception) { return false; }

			return true;
		}
		
		#endregion

		#region プライベートメソッド

		/// <summary>
		/// イベントをセットアップします。
		/// </summary>
		/// <param name="parent">親コントロール</param>
		private void SetupParent(Control parent)
		{
			// ControlAdded and ControlRemoved keep children added or removed later in step with
			// the hidden state and the selection.
			parent.ControlAdded += new ControlEventHandler(this.Parent_ControlAdded);
			parent.ControlRemoved += new ControlEventHandler(this.Parent_ControlRemoved);
			
			parent.Paint += new PaintEventHandler(this.Parent_Paint);
			parent.MouseMove += new MouseEventHandler(this.Parent_MouseMove);
			parent.MouseDown += new MouseEventHandler(this.Parent_MouseDown);
			parent.MouseUp += new MouseEventHandler(this.Parent_MouseUp);
			
			// AllowDrop must be true for the parent to raise DragEnter, DragOver, DragLeave and
			// DragDrop.
			parent.AllowDrop = true;
			parent.GiveFeedback += new GiveFeedbackEventHandler(this.Parent_GiveFeedback);
			parent.DragEnter += new DragEventHandler(this.Parent_DragEnter);
			parent.DragOver += new DragEventHandler(this.Parent_DragOver);
			parent.DragLeave += new EventHandler(this.Parent_DragLeave);
			parent.DragDrop += new DragEventHandler(this.Parent_DragDrop);
			parent.QueryContinueDrag += new QueryContinueDragEventHandler(this.Parent_QueryContinueDrag);

			// Children present at registration get the same treatment as ones added later through
			// ControlAdded.
			foreach (Control childControl in parent.Controls)
			{
				SetupControl(childControl);
			}
		}
		
		/// <summary>
		/// イベントを解除します。
		/// </summary>
		/// <param name="parent">親コントロール</param>
		private void TeardownParent(Control parent)
		{
			// Children are handled before the parent's own handlers come off, the reverse order of
			// SetupParent.
			foreach (Control childControl in parent.Controls)
			{
				TeardownControl(childControl);
			}
			
			parent.ControlAdded -= new ControlEventHandler(this.Parent_ControlAdded);
			parent.ControlRemoved -= new ControlEventHandler(this.Parent_ControlRemoved);
			
			parent.Paint -= new PaintEventHandler(this.Parent_Paint);
			parent.MouseMove -= new MouseEventHandler(this.Parent_MouseMove);
			parent.MouseDown -= new MouseEventHandler(this.Parent_MouseDown);
			parent.MouseUp -= new MouseEventHandler(this.Parent_MouseUp);
			
			parent.GiveFeedback -= new GiveFeedbackEventHandler(this.Parent_GiveFeedback);
			parent.DragEnter -= new DragEventHandler(this.Parent_DragEnter);
			parent.DragOver -= new DragEventHandler(this.Parent_DragOver);
			parent.DragLeave -= new EventHandler(this.Parent_DragLeave);
			parent.DragDrop -= new DragEventHandler(this.Parent_DragDrop);
			parent.QueryContinueDrag -= new QueryContinueDragEventHandler(this.Parent_QueryContinueDrag);
		}

		/// <summary>
		/// イベントをセットアップします（子コントロール用）。
		/// </summary>
		/// <param name="control">子コントロール</param>
		private void SetupControl(Control control)
		{
			// Hides ITransparent children; from then on Parent_Paint draws them onto the parent
			// through DrawControl, while other controls are untouched.
			SetVisible(control, false);
		}

		/// <summary>
		/// イベントを解除します（子コントロール用）。
		/// </summary>
		/// <param name="control">子コントロール</param>
		private void TeardownControl(Control control)
		{
		}

		#region 親コントロールイベント

		/// <summary>
		/// 親コントロールでマウスが上がったときのイベントです。
		/// </summary>
		private void Parent_MouseUp(object sender, MouseEventArgs e)
		{
			// Each wrapper casts sender to Control and swallows any exception, so a failure ends
			// that event's work without reaching the message loop.
			try
			{
			OnParentMouseUp((Control)sender, e);
			}
			catch (Exception) { }
		}
		
		
		/// <summary>
		/// 親コントロールでマウスが下がったときのイベントです。
		/// </summary>
		private void Parent_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				OnParentMouseDown((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// 親コントロールでマウスが下がったまま移動するときのイベントです。
		/// </summary>
		private void Parent_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				OnParentMouseMove((Control)sender, e);
			}
			catch (Exception) { }
		}
		
		/// <summary>
		/// 親コントロール描画イベントです。
		/// </summary>
		private void Parent_Paint(object sender, PaintEventArgs e)
		{
			try
			{
				// Hidden children are painted first so the selection frames from DrawFrame appear
				// over them.
				DrawControl(e.Graphics, (Control)sender);
				DrawFrame(e.Graphics, (Control)sender);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// 子コントロールが追加された時に発生するイベントです。
		/// イベントの設定を行います。
		/// </summary>
		private void Parent_ControlAdded(object sender, ControlEventArgs e)
		{
			try
			{
				Control control = e.Control;
				SetupControl(control);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// 子コントロールが削除された時に発生するイベントです。
		/// イベントの解除を行います。
		/// </summary>
		private void Parent_ControlRemoved(object sender, ControlEventArgs e)
		{
			try
			{
				// 親が登録済み親コントロールだった場合、選択コントロールリストから除外する。
				Control parent = sender as Control;
				// Only a Control sender gets this far; the removed child is taken out of its
				// registered parent's selection so no frame is drawn for it.
				if (parent == null) return;
				if (_Parents.ContainsKey(parent))
				{
					_Parents[parent].Remove(e.Control);
				}
				
				TeardownControl(e.Control);
			}
			catch (Exception) { }
		}

		#region ドラッグアンドドロップ関係

		/// <summary>
		/// ドラッグ状態が継続している時に発生するイベントです。
		/// ESCキーが押されているかの確認をします。
		/// </summary>
		private void Parent_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
		{
			try
			{
				OnParentQueryContinueDrag((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// ドロップされたときに発生するイベントです。
		/// コントロールの移動、コピーを行います。
		/// </summary>
		private void Parent_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				OnParentDragDrop((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// ドラッグ中にコントロール外に移動したときに発生するイベントです。
		/// リサイズフレームの削除を行います。
		/// </summary>
		private void Parent_DragLeave(object sender, EventArgs e)
		{
			try
			{
				OnParentDragLeave((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// ドラッグ中にマウス移動をしたときに発生するイベントです。
		/// リサイズフレームの描画を行います。
		/// </summary>
		private void Parent_DragOver(object sender, DragEventArgs e)
		{
			try
			{
				OnParentDragOver((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// ドラッグしたオブジェクトがコントロールの境界に入ったときに発生するイベントです。
		/// </summary>
		private void Parent_DragEnter(object sender, DragEventArgs e)
		{
			try
			{
				OnParentDragEnter((Control)sender, e);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// ドラッグアンドドロップ中に、効果を連続的に提供します。
		/// ドラッグ中のカーソルを通常のカーソルにします。
		/// </summary>
		private void Parent_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			try
			{
				OnParentGiveFeedback((Control)sender, e);
			}
			catch (Exception) { }
		}

		#endregion

		#region サブルーチン
		/// <summary>
		/// マウスダウンの座標から、子コントロールの有無をチェックします。
		/// 子コントロールが存在する場合、trueを返します。
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="selectedControls">選択コントロールリスト</param>
		/// <param name="position">ポインタ位置座標</param>
		/// <returns>子コントロールが見つかった: true 見つからなかった: false</returns>
		private bool CheckMouseDownOnControl(Control parent, SelectedControlCollection selectedControls, Point position)
		{
			// Controls index 0 is the front of the z-order, so when several children overlap the
			// point the topmost one implementing IMove is chosen and the loop stops.
			foreach (Control control in parent.Controls)
			{
				if ((control as IMove) == null) continue;
				if (!CustomWorker.Contains(control, position)) continue;

				// position is in the parent's client coordinates; the collection receives the
				// screen point, matching the screen positions later compared in mouse-move.
				selectedControls.Add(control, parent.PointToScreen(position));
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// マウスダウンの座標から、リサイズフレームの有無をチェックします。
		/// リサイズフレームが存在する場合、trueを返します。
		/// </summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="selectedControls">選択コントロールコレクション</param>
		/// <param name="position">ポインタ位置座標</param>
		/// <returns>リサイズフレームが見つかった: true 見つからなかった: false</returns>
		private bool CheckMouseDownOnFrame(Control parent, SelectedControlCollection selectedControls, Point position)
		{
			// Only controls already in the selection can be grabbed by their frame; the first one
			// whose frame contains the point is used.
			PositionOnControl p;
			foreach (SelectedControl selectedControl in selectedControls)
			{
				p = CustomWorker.GetPositionOnControl(selectedControl, position);
				if (ControlManagerLibrary.IsOnFrame(p))
				{
					// Stores the screen start point and the part of the frame that was hit;
					// drag-over and drop later read PositionOnControl to tell a resize from a
					// move.
					selectedControls.DragStart = parent.PointToScreen(position);
					selectedControls.PositionOnControl = p;
					selectedControl.SelectedStatus = SelectedStatus.Frame;
					return true;
				}
			}
			
			return false;
		}
		
		/// <summary>
		/// 親コントロール内の全ての子コントロールを非選択状態にします
		/// </summary>
		/// <param name="parent">親コントロール</param>
		private void SetInvisible(Control parent)
		{
			foreach (Control childControl in parent.Controls)
			{
				SetVisible(childControl, false);
			}
		}

		/// <summary>
		/// コントロールの表示状態を指定された状態にします
		/// </summary>
		/// <param name="control">対象コントロール</param>
		private void SetVisible(Control control, bool visible)
		{
			// Only ITransparent controls are shown or hidden, and a shown one also receives focus
			// through Select.
			if (!(control is ITransparent)) return;
			
			control.Visible = visible;
			if (visible)
				control.Select();
		}
		
		/// <summary>
		/// カーソルを動かせはじめる範囲を作ります。
		/// </summary>
		/// <param name="dragStartPosition">ドラッグ開始座標</param>
		/// <returns>DRAG可能な範囲</returns>
		private Rectangle GetInvalidateDragRectangle(Point dragStartPosition)
		{
			// Centres a DRAG_SIZE box on the start point. Example: with a 4 by 4 drag size and a
			// start of (100, 50), Offset(-2, -2) covers x 98 to 101 and y 48 to 51, so reaching
			// (102, 50) leaves the box and starts a drag.
			Rectangle invalidateDragRectangle = new Rectangle(dragStartPosition, DRAG_SIZE);
			Size s = DRAG_SIZE;
			invalidateDragRectangle.Offset(-s.Width / 2, -DRAG_SIZE.Height / 2);
			return invalidateDragRectangle;
		}

		#endregion

		#region その他パブリック

		/// <summary>
		/// 登録した親コントロール内の、子コントロールを非選択状態にする。
		/// 未登録の場合は処理を行わない。
		/// </summary>
		/// <param name="parent">親コントロール</param>
		public void SetInvisibleOnParent(Control parent)
		{
			try
			{
				// Unregistered parents are ignored.
				if (!_Parents.ContainsKey(parent)) return;

				
				SetInvisible(parent);

				SelectedControlCollection selectedControls = _Parents[parent];
				// Every entry goes to Frame status, so the selection is kept but shown with frames
				// while the children stay hidden.
				selectedControls.SetSelectedStatus(SelectedStatus.Frame);

				// Refresh repaints at once, so Parent_Paint redraws the hidden children and
				// frames.
				parent.Refresh();
			}
			catch (Exception) { }
		}

		#endregion
		
		#region Implementation of parent control event processing

		/// <summary>親コントロールでマウスが下がったときのイベント</summary>
		/// <param name="parent">親コントロール</param>
		/// <param name="e">マウスイベントの情報</param>
		void OnParentMouseDown(Control parent, MouseEventArgs e)
		{
			// Only registered parents react to the press.
			if (!_Parents.ContainsKey(parent)) return;
			
			// 全親コントロールの子コントロールから選択を解除
			foreach (Control p in _Parents.Keys)
				if (!p.Equals(parent)) SetInvisibleOnParent(p);

			// 登録したコントロールへの処理
            {
                // Children of this parent are hidden and the parent takes focus before hit
                // testing, so each press starts from the hidden state.
                SelectedControlCollection selectedControls = _Parents[parent];
                // 親子コントロールを非選択状態にする。
                SetInvisible(parent);
                // 親コントロールにフォーカス
                parent.Select();

                // True when the press landed on a frame or on a selectable control; only then can
                // a double-click open a property form.
                bool IsControl = false;

                // Reset on each press; the branches below may set it again.
                NoDoubleClick = false;

                // リサイズフレーム上でのマウスダウンの場合
                if (CheckMouseDownOnFrame(parent, selectedControls, e.Location))
                {
                    IsControl = true;
                    // A frame press starts a drag of existing selections, so no replayed click
                    // follows.
                    NoDoubleClick = true;
                }
                else
                { // Controlのコレクションで，ユーザーが押したコントロールのIndexを取得する
                    // 何もないところをクリックしたら選択解除
                    if ((Control.ModifierKeys & Keys.Shift) != Keys.Shift)
                    {
                        // Without Shift the selection is rebuilt from this click; with Shift
                        // earlier entries are kept and the hit control is added to them.
                        selectedControls.Clear();
                        Control_ShiftKey = false;
                    }
                    else
                    {
                        Control_ShiftKey = true;
                    }
                    if (!CheckMouseDownOnControl(parent, selectedControls, e.Location))
                    {
                        // Clicking empty space clears the selection, also while Shift is held.
                        selectedControls.Clear();
                    }
                    else
                    {
                        IsControl = true;
                        // Stored for mouse-up, which replays the click only if the release comes
                        // within the system double-click time.
                        ControlClickTime = (double)(System.Environment.TickCount);
                        // Reads the newest entry, which CheckMouseDownOnControl has just added; if
                        // it is already in Frame status the replayed click is suppressed.
                        if (selectedControls[selectedControls.Count - 1].SelectedStatus == SelectedStatus.Frame)
                            NoDoubleClick = true;
                    }

                }

                // e.Clicks above one is a double-click; the newest selection entry opens its
                // property form if it implements IProperty, otherwise the replayed click is
                // suppressed.
                if ((IsControl) && (e.Clicks > 1))
                {
                    // Double Click時は、プロパティ設定フォームの表示をする。
                    IProperty p = selectedControls[selectedControls.Count - 1].Control as IProperty;
                    if (p != null)
                    {
                        p.SetProperty();

                        // TabControlのTabPageの上だった場合
                        SelectedReportPageRefresh(parent as TabPage);
                    }
                    else
                        NoDoubleClick = true;
                }

                // 複数、一番下のコントロールを選択するとフレームを表示する。
                if (selectedControls.Count > 1)
                    selectedControls.SetSelectedStatus(SelectedStatus.Frame);

                // Repaints hidden children and frames for the new selection.
                parent.Refresh();
            }
		}

		/// <summary>親コントロールでマウスが上がったときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">マウスイベントの情報</param>
		void OnParentMouseUp(Control parent, MouseEventArgs e)
		{
			if (!_Parents.ContainsKey(parent)) return;

			SelectedControlCollection selectedControls = _Parents[parent];
			// The collection updates the visibility of its selected controls before the click
			// check below.
			selectedControls.SetVisible();
            // Example: a control click stored at 10000 with a double-click time of 500 and a
            // release at 10200 passes, since 10500 > 10200; a release at 10600 does not.
            double CurrentTime = (System.Environment.TickCount);
            // The click is replayed only when something is selected, a button was pressed, no
            // suppression flag was set, the release is within the double-click time and Shift was
            // not held.
            if (( selectedControls.Count > 0 ) && ( e.Button != MouseButtons.None ) && (!NoDoubleClick) && ((ControlClickTime + SystemInformation.DoubleClickTime) > CurrentTime) && (!Control_ShiftKey ))
            {
				// Two records: the first carries the down flags of every pressed button and the
				// second the matching up flags, so several buttons are replayed together.
				MOUSEEVENT[] LeftClickDown = new MOUSEEVENT[2];
                if ((e.Button & MouseButtons.Left) != 0)
                {
                    // 左ボタンダウン
                    LeftClickDown[0].dwFlags |= (int)Manager.MOUSEEVENTF_LEFTDOWN;
                    // 左ボタンアップ
                    LeftClickDown[1].dwFlags |= (int)Manager.MOUSEEVENTF_LEFTUP;
                }
                if ((e.Button & MouseButtons.Right) != 0)
                {
                    // 右ボタンダウン
                    LeftClickDown[0].dwFlags |= (int)Manager.MOUSEEVENTF_RIGHTDOWN;
                    // 右ボタンアップ
                    LeftClickDown[1].dwFlags |= (int)Manager.MOUSEEVENTF_RIGHTUP;
                }
                if ((e.Button & MouseButtons.Middle) != 0)
                {
                    // 中ボタンダウン
                    LeftClickDown[0].dwFlags |= (int)Manager.MOUSEEVENTF_MIDDLEDOWN;
                    // 中ボタンアップ
                    LeftClickDown[1].dwFlags |= (int)Manager.MOUSEEVENTF_MIDDLEUP;
                }
                if ((e.Button & MouseButtons.XButton1) != 0)
                {
                    // Xボタン１ 押下
                    LeftClickDown[0].dwFlags |= (int)Manager.MOUSEEVENTF_XDOWN;
                    // For X buttons mouseData names which button; both records carry the same
                    // number.
                    LeftClickDown[0].mouseData = 0x00000001;
                    // Xボタン１開放
                    LeftClickDown[1].dwFlags |= (int)Manager.MOUSEEVENTF_XUP;
                    LeftClickDown[1].mouseData = 0x00000001;
                }
                if ((e.Button & MouseButtons.XButton2) != 0)
                {
                    // Xボタン２ 押下
                    LeftClickDown[0].dwFlags |= (int)Manager.MOUSEEVENTF_XDOWN;
                    LeftClickDown[0].mouseData = 0x00000002;
                    // Xボタン２開放
                    LeftClickDown[1].dwFlags |= (int)Manager.MOUSEEVENTF_XUP;
                    LeftClickDown[1].mouseData = 0x00000002;
                }
                // The count of 2 matches the array, and the size of one element is the per-record
                // size SendInput expects.
                SendMouseEvent(0x00000002, LeftClickDown, Marshal.SizeOf(LeftClickDown[0]));
            }
            // Cleared on every release, so a later mouse-up can only replay after a new control
            // click.
            ControlClickTime = 0;
        }

		/// <summary>親コントロールでマウスが下がったまま移動するときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">マウスイベントの情報</param>
		void OnParentMouseMove(Control parent, MouseEventArgs e)
		{
			if (!_Parents.ContainsKey(parent)) return;

			SelectedControlCollection selectedControls = _Parents[parent];

			// Capture is set while a button is held after a press on the parent; without it only
			// the cursor shape changes.
			if (parent.Capture)
			{
				// An empty DragStart means no start point was recorded for this press, so no drag
				// can begin.
				if (selectedControls.DragStart.IsEmpty) return;

				// マウスを押してから少し動いた場合
				if (!GetInvalidateDragRectangle(selectedControls.DragStart).Contains(parent.PointToScreen(e.Location)))
				{
					// ドラッグオブジェクト初期化
					selectedControls.SetSelectedStatus(SelectedStatus.Frame);

					// 選択コントロールコレクションは専用のフォーマットで引き渡し、
					// 追加のドラッグデータがあれば同じデータオブジェクトに格納します。
					DataObject dragData = new DataObject(ControlManager.Manager.DataFormat.Name, selectedControls);
					// Formats from GetDragData are copied into the same data object, so a drop
					// target can read them alongside the collection.
					DataObject workData = selectedControls.GetDragData();
					if (workData != null)
					{
						foreach (string format in workData.GetFormats())
						{
							dragData.SetData(format, workData.GetData(format));
						}
					}
					// DoDragDrop blocks until the drop or cancel finishes, so the hiding below
					// runs after the drag handlers are done.
					parent.DoDragDrop(dragData, DragDropEffects.All);

					// 非表示
					SetInvisibleOnParent(parent);
				}
			}
			else
				_CursorWorker.SetCursor(parent, selectedControls, e.Location);
		}

		/// <summary>ドラッグアンドドロップ中に、効果を連続的に提供するときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentGiveFeedback(Control parent, GiveFeedbackEventArgs e)
		{
			// カーソルをデフォルトに変更
			e.UseDefaultCursors = false;
			// Replaces the system drag cursors with the default arrow on each feedback call.
			Cursor.Current = Cursors.Default;
		}

		/// <summary>ドラッグしたオブジェクトがコントロールの境界に入ったときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentDragEnter(Control parent, DragEventArgs e)
		{
			// 今はドラッグアンドドロップを受け付けるものは無いので、ここになにも書かない。
		}
		
		/// <summary>ドラッグしたオブジェクトがコントロールの境界で移動したときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentDragOver(Control parent, DragEventArgs e)
		{
			// Data without the manager's own format, a parent failing IsSerializeControl, or data
			// of another type is refused with the None effect.
			object z = e.Data.GetData(ControlManager.Manager.DataFormat.Name);
			if (z == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			
			if (!ControlManagerLibrary.IsSerializeControl(parent))
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			SelectedControlCollection scc = z as SelectedControlCollection;
			if (scc == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			// リサイズでかつ、ドラッグコントロールの親と移動先のコントロールの親が違うならば、移動先には書かない。
			if (ControlManagerLibrary.IsResize(scc.PositionOnControl) && !_Parents[parent].Equals(scc)) return;

			// A resize whose collection belongs to another parent returns just above, leaving the
			// effect unchanged and drawing no outline.
			e.Effect = DragDropEffects.All;

			// リサイズフレームを取得する。
			List<Rectangle> resizeRectangles = scc.GetRectangleBounds(new Point(e.X, e.Y), parent.RectangleToScreen(parent.ClientRectangle));
			// DragEventArgs X and Y are screen coordinates, so both calls also get the parent's
			// client area in screen terms; reversible drawing works on screen as well.
			List<Point[]> resizeLines = scc.GetLineBounds(new Point(e.X, e.Y), parent.RectangleToScreen(parent.ClientRectangle));
			// リサイズフレーム描画を行う。
			DrawResizeFrames(resizeRectangles, resizeLines);
		}

		/// <summary>ドラッグ中にカーソルがコントロールの境界から出たときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentDragLeave(Control parent, EventArgs e)
		{
			// Drawing the stored outlines again erases them, and both lists end empty.
			DrawResizeRectangleFrames();
			DrawResizeLineFrames();
		}

		/// <summary>ドラッグ中のオブジェクトがドロップされたときのイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentDragDrop(Control parent, DragEventArgs e)
		{
			// リサイズフレームを消去する
			DrawResizeRectangleFrames();
			// Outlines are erased before any check, so they vanish even when the drop is refused.
			DrawResizeLineFrames();

			// ドラッグ先が登録済みコントロール以外では動かない。
			if (!_Parents.ContainsKey(parent)) return;

			object z = e.Data.GetData(ControlManager.Manager.DataFormat.Name);
			if (z == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			
			if (!ControlManagerLibrary.IsSerializeControl(parent))
			{
				e.Effect = DragDropEffects.None;
				return;
			}
			
			SelectedControlCollection scc = z as SelectedControlCollection;
			if (scc == null)
			{
				e.Effect = DragDropEffects.None;
				return;
			}

			// A drop on the collection's own parent moves or resizes the selection in place
			// through SetBounds.
			if (_Parents[parent].Equals(scc))
			{
				scc.SetBounds(new Point(e.X, e.Y), parent.RectangleToScreen(parent.ClientRectangle));
			}
			else
			{
				// リサイズでかつ、ドラッグコントロールの親と移動先のコントロールの親が違うならば、移動先には書かない。
				if (ControlManagerLibrary.IsResize(scc.PositionOnControl)) return;

				// Another parent receives copies; their bounds are treated as screen values and
				// converted to the parent's client coordinates before insertion.
				Control[] copyControl = scc.GetCopyControl(parent, new Point(e.X, e.Y), parent.RectangleToScreen(parent.ClientRectangle));
				foreach (Control control in copyControl)
				{
					control.Bounds = parent.RectangleToClient(control.Bounds);
					parent.Controls.Add(control);
					// Each copy is brought to the front after it is added.
					ControlManagerLibrary.SetZOrderBringToFront(control);
				}
			}

            // 子コントロールの移動を親に通知する
            {
                // Runs after both move and copy, so a parent implementing
                // ICustomMoveChildControlMoved hears about each accepted drop.
                ICustomMoveChildControlMoved i = parent as ICustomMoveChildControlMoved;
                if (i != null) i.OnChildControlMoved();
            }

            parent.Refresh();
		}

		/// <summary>ドラッグ状態が継続している時に発生するイベント</summary>
		/// <param name="sender">親コントロール</param>
		/// <param name="e">ドラッグエンター等の情報</param>
		void OnParentQueryContinueDrag(Control parent, QueryContinueDragEventArgs e)
		{
			// In the drag key state bit 2 is the right mouse button, so pressing it during the
			// drag cancels the operation.
			if ((e.KeyState & 2) == 2) e.Action = DragAction.Cancel;
		}
		#endregion

		#region ResizeFrame logic
		/// <summary>リサイズフレームを描画します。</summary>
		void DrawResizeFrames(List<Rectangle> resizeRectangles, List<Point[]> resizeLines)
		{
			// 描画対象リサイズフレームが変わった場合
			if (!EqualsResizeFrames(resizeRectangles))
			{
				// リサイズフレームを格納し直す
				DrawResizeRectangleFrames();
				// Old outlines are erased by redrawing, then the new ones are drawn and stored, so
				// each visible outline has been drawn once.
				resizeRectangles.ForEach(DrawResizeFrame);
				_ResizeFrame.AddRange(resizeRectangles);
			}
			// Lines are compared and replaced separately from rectangles, so one set can change
			// while the other stays on screen.
			if (!EqualsResizeFrames(resizeLines))
			{
				// リサイズ枠を格納し直す
				DrawResizeLineFrames();
				resizeLines.ForEach(DrawResizeFrame);
				_ResizeLine.AddRange(resizeLines);
			}
		}

		/// <summary>リサイズフレームを消去します</summary>
		private void DrawResizeRectangleFrames()
		{
			_ResizeFrame.ForEach(DrawResizeFrame);
			_ResizeFrame.Clear();
		}
		
		/// <summary>リサイズフレームを消去します</summary>
		private void DrawResizeLineFrames()
		{
			_ResizeLine.ForEach(DrawResizeFrame);
			_ResizeLine.Clear();
		}

		/// <summary>
		/// リサイズ枠が同じかをチェック
		/// </summary>
		/// <param name="resizeRectangles">リサイズ枠</param>
		/// <returns>True:同じ False:異なる</returns>
		private bool EqualsResizeFrames(List<Rectangle> resizeRectangles)
		{
			// Order matters: equal items in a different order count as different. An empty list
			// never counts as equal, so the caller still runs the erase step.
			if (_ResizeFrame.Count != resizeRectangles.Count) return false;
			if (_ResizeFrame.Count == 0) return false;

			for (int i = 0; i < _ResizeFrame.Count; i++)
				if (!_ResizeFrame[i].Equals(resizeRectangles[i])) return false;

			return true;
		}

		private bool EqualsResizeFrames(List<Point[]> resizeLines)
		{
			if (_ResizeLine.Count != resizeLines.Count) return false;
			if (_ResizeLine.Count == 0) return false;

			for (int i = 0; i < _ResizeLine.Count; i++)
            {
                // Each polyline must match point by point in length and coordinates.
                if (_ResizeLine[i].Length != resizeLines[i].Length) return false;

                for (int j = 0; j < _ResizeLine[i].Length; j++)
                {
                    if (_ResizeLine[i][j].X != resizeLines[i][j].X) return false;
                    if (_ResizeLine[i][j].Y != resizeLines[i][j].Y) return false;
                }
            }

			return true;
		}

		/// <summary>リサイズ枠を描画する</summary>
		/// <param name="resizeRectangle">枠の範囲</param>
		private void DrawResizeFrame(Rectangle resizeRectangle)
		{
			// DrawReversibleFrame inverts screen pixels in screen coordinates; drawing the same
			// rectangle twice restores them.
			ControlPaint.DrawReversibleFrame(resizeRectangle, SystemColors.ControlText, FrameStyle.Dashed);
		}
		
		private void DrawResizeFrame(Point[] points)
		{
			// Fewer than two points make no segment. Example: three points draw two segments,
			// first to second and second to third.
			if (points.Length < 2) return;

			Point before = points[0];
			for (int i = 1; i < points.Length; i++)
			{
				Point current = points[i];
				ControlPaint.DrawReversibleLine(before, current, SystemColors.ControlText);
				before = current;
			}
		}
		#endregion

		/// <summary>フレームを描画する</summary>
		/// <param name="g">描画対象のGraphicsオブジェクト</param>
		/// <param name="parent">親コントロール</param>
		public void DrawFrame(Graphics g, Control parent)
		{
			// Frames are drawn only for selected controls that implement IMove and can be moved or
			// resized.
			if (!_Parents.ContainsKey(parent)) return;
			IMove f;

			// 選択コントロールのフレーム描画
			foreach (SelectedControl selectedControl in _Parents[parent])
			{
                // 選択コントロールがIMoveでない場合は対象外。
				f = selectedControl.Control as IMove;
				if (f != null)
				{
					// 移動可能かリサイズ可能な場合にのみ選択フレームの表示をする。
					// どちらも無理ならば、マウスで掴まれることは無いので。
					if (f.Moveable || f.Resizeable) CustomWorker.DrawFrame(g, selectedControl);
				}
			}
		}
		
		/// <summary>親コントロールを描画する</summary>
		/// <param name="g">描画対象のGraphicsオブジェクト</param>
		/// <param name="parent">親コントロール</param>
		private void DrawControl(Graphics g, Control parent)
		{
			// Runs from the back of the z-order to the front so nearer hidden children paint over
			// farther ones; visible children paint themselves.
			for (int i = parent.Controls.Count - 1; i >= 0; i--)
			{
				// 非表示のコントロールのみ描画対象
				if (!parent.Controls[i].Visible)
					DrawTransparentControl(g, parent.Controls[i]);
			}
		}
		
		/// <summary>コントロールを描画する</summary>
		/// <param name="control">描画対象のコントロール</param>
		internal void DrawControl(Control parent, Control control)
		{
			// Composes in an off-screen bitmap the size of the parent and copies it onto the
			// parent in one DrawImage call.
			using (Graphics gParent = parent.CreateGraphics())
			using (Bitmap bitmap = new Bitmap(parent.Width, parent.Height, gParent))
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// コントロール範囲を描画範囲に指定する。（コントロールの下に表示されるものを表示しないようにする）
				// （見える＝親の背景は今のコントロールでは使わないと言うことで描画する必要がない）
				g.SetClip(control.Bounds);

				// A control that is not ITransparent is not drawn, and nothing reaches the parent.
				if (!DrawTransparentControl(g, control)) return;
				// 親を描画した後Location上位から、コントロールまで描画する。
				// つまりはコントロールの上にあるものは描画するが、下にあるものを描画しない。
				int index = parent.Controls.IndexOf(control);
				// Children with a lower index lie above this control; those overlapping it are
				// drawn after it, back to front, and the clip keeps all drawing inside the
				// control's bounds.
				if (index > 0)
				{
					for (int i = index - 1; i >= 0; i--)
					{
						Control childControl = parent.Controls[i];
						if (Rectangle.Intersect(control.Bounds, childControl.Bounds).IsEmpty) continue;
						DrawTransparentControl(g, childControl);
					}
				}
				gParent.DrawImage(bitmap, 0, 0);
			}
		}

		#region 透過コントロール
		
		/// <summary>透過コントロールを描画する</summary>
		/// <param name="g">描画対象のGraphicsオブジェクト</param>
		/// <param name="control">描画対象のコントロール</param>
		/// <returns>true: 透過コントロールだった false:違った</returns>
		private bool DrawTransparentControl(Graphics g, Control control)
		{
			// Returns whether the control was drawn, which DrawControl(parent, control) uses to
			// stop early.
			ITransparent t = control as ITransparent;
			if (t != null)
			{
				DrawTransparentControl(g, control, t);
				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// 透過コントロールを描画する。背景色と透過色が同じで無いとコントロールの透過にならない。
		/// </summary>
		/// <param name="g">描画対象のGraphicsオブジェクト</param>
		/// <param name="control">描画対象のコントロール</param>
		/// <param name="transparentControl">コントロールの透過色協定</param>
		private void DrawTransparentControl(Graphics g, Control control, ITransparent transparentControl)
		{
			DrawControlWithTransparent(g, control, transparentControl);
		}

		/// <summary>コントロールを透過して描画する</summary>
		private void DrawControlWithTransparent(Graphics g, Control control, ITransparent transparentControl)
		{
			// Moves the origin to the control's location so ITransparent.DrawControl can draw in
			// its own coordinates; the reverse translate restores the Graphics for the next
			// control.
			g.TranslateTransform(control.Location.X, control.Location.Y);
			transparentControl.DrawControl(g);
			g.TranslateTransform(-control.Location.X, -control.Location.Y);
		}

		/// <summary>画像を描画する</summary>
		/// <param name="rectangle">描画幅</param>
		/// <param name="opacity">不透明度</param>
		private void DrawTransparent(Graphics g, Image image, Rectangle rectangle, float opacity)
		{
			// Identity colour matrix except the alpha factor. Example: opacity 0.25 turns a pixel
			// alpha of 200 into 50.
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix00 = 1;
			matrix.Matrix11 = 1;
			matrix.Matrix22 = 1;
			matrix.Matrix33 = opacity;
			matrix.Matrix44 = 1;
			ImageAttributes attributes = new ImageAttributes();
			attributes.SetColorMatrix(matrix);
			
			// At full opacity the image is drawn without the attributes.
			if (opacity == 1)
			{
				g.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
			}
			else
			{
				g.DrawImage(image, rectangle, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
		#endregion

		/// <summary>選択されているコントロールを取得する</summary>
		/// <param name="parent">親コントロール</param>
		/// <returns>選択されているコントロールを格納した配列</returns>
		public Control[] SelectedControls(Control parent)
		{
			try
			{
				// Unregistered parents give an empty array, as does any exception.
				List<Control> controls = new List<Control>();
				if (_Parents.ContainsKey(parent))
				{
					foreach (SelectedControl control in _Parents[parent])
						controls.Add(control.Control);
				}

				return controls.ToArray();
			}
			catch (Exception) { return new Control[0]; }
		}

		/// <summary>選択されているコントロールで移動でリサイズ可能なコントロールを取得する</summary>
		/// <param name="parent">親コントロール</param>
		/// <returns>選択されているコントロールのうち、移動でリサイズ可能なコントロールを格納した配列</returns>
		public Control[] SelectedControlsWithLayoutAdjustable(Control parent)
		{
			try
			{
				List<Control> controls = new List<Control>();
				foreach (Control control in SelectedControls(parent))
				{
					IMove move = control as IMove;
					if (move != null)
					{
						// Only IMove controls with LayoutAdjustable set are kept, in selection
						// order.
						if (move.LayoutAdjustable) controls.Add(control);
					}
				}
				return controls.ToArray();
			}
			catch (Exception) { return new Control[0]; }
		}

		/// <summary>最後に選択したコントロールのうち移動でリサイズ可能なコントロールを取得する</summary>
		/// <param name="parent">親コントロール</param>
		/// <returns>最後に選択したコントロールのうち移動でリサイズ可能なコントロール</returns>
		public Control LastSelectedControlWithLayoutAdjustable(Control parent)
		{
			try
			{
				List<Control> controls = new List<Control>(SelectedControlsWithLayoutAdjustable(parent));

				// With no matching control the index is -1, the access throws, and the catch
				// returns a new empty Control instead of null.
				return controls[controls.Count - 1];
			}
			catch (Exception) { return new Control(); }
		}
		
		/// <summary>コントロールを抜き出す</summary>
		/// <param name="parentName">親コントロールの名称</param>
		/// <param name="controlName">親コントロールは指定しないならばnull</param>
		/// <returns>中身が無い場合はnull / 見つかった場合はコントロール</returns>
		public Control FindControl(string parentName, string controlName)
		{
			Control foundControl = null;
			try
			{
				// Parent names are compared with CompareTo; a null controlName returns the first
				// parent whose name matches.
				foreach (Control parent in _Parents.Keys)
				{
					if (parent.Name.CompareTo(parentName) == 0)
					{
						if (controlName == null) return parent;
						
						foreach (Control control in parent.Controls)
						{
							// Inside a parent the first child with the name is kept; a later
							// parent with the same name can replace it, since the outer loop
							// continues.
							if (control.Name.CompareTo(controlName) == 0)
							{
								foundControl = control;
								break;
							}
						}
					}
				}
			}
			catch (Exception) {}
			
			return foundControl;
		}

		/// <summary>コントロールを描画する</summary>
		/// <param name="control">描画対象のコントロール</param>
		public void DrawControl(Control control)
		{
			// Visible controls paint themselves; only hidden ones are drawn through their
			// registered parent.
			try
			{
				// ラベルが見えるならば何もしない
				if (control.Visible) return;
				
				Control parent = null;
				foreach (Control p in _Parents.Keys)
				{
					// Control.Contains is true for any descendant, and the first registered parent
					// holding the control is used.
					if (p.Contains(control))
					{
						parent = p;
						break;
					}
				}
				if (parent != null) DrawControl(parent, control);
			}
			catch (Exception) {}
		}

        #region  Utility and Report 独自拡張

        /// <summary>Utility and Report 独自拡張</summary>
        public static System.Windows.Forms.DataFormats.Format DataFormat
        {
            // DataFormats.GetFormat registers the name on first use and returns the same format
            // afterwards, so the drag source and the drop handlers share one id.
            get { return DataFormats.GetFormat("ControlManager"); }
        }
        #endregion
        #endregion
        #endregion
        #endregion

        #region インターフェイス実装

        /// <summary>コントロールの重なり方を変更する</summary>
        /// <param name="moveControl">Move系インターフェイスのオブジェクト</param>
        /// <param name="zOrderStyle">重なり方の変更方法</param>
        public void SetZOrder(IMove moveControl, ZOrderStyle zOrderStyle)
		{
			// Passes straight to ControlManagerLibrary, as does LayoutAdjustment below.
			ControlManagerLibrary.SetZOrder(moveControl, zOrderStyle);
		}
		
		/// <summary>リサイズを行う</summary>
		public void LayoutAdjustment(Control[] controls, LayoutAdjustmentStyle layoutAdjustmentStyle, Rectangle rectangle)
		{
			ControlManagerLibrary.LayoutAdjustment(controls, layoutAdjustmentStyle, rectangle);
		}

		/// <summary>ReportPageの場合にRefreshを行う．</summary>
		/// <param name="tabPage">TabPageオブジェクト</param>
		void SelectedReportPageRefresh(TabPage tabPage)
		{
			// parent as TabPage gives null for other parents, so only a TabPage is notified and
			// repainted.
			if (tabPage == null) return;
			// TabControl上にあったとしても、TabPageの上で無かった場合は
			// ReportPage上に無いはずだから、ここに来る訳がない。
			ICustomMoveChildControlMoved i = tabPage as ICustomMoveChildControlMoved;
            // A TabPage implementing ICustomMoveChildControlMoved is notified as after a drop,
            // before the repaint.
            if (i != null) i.OnChildControlMoved();

            // 親TabPageを再描画して、TabPage上にある状態で配置し、未表示にしている
            // ReportPageView、ReportPageDesignを描画する。
            tabPage.Refresh();
        }

	    #endregion
	}
}
