/*
 * Drives the layout manager through real pointer input. Each test builds sheets of boxes and
 * registers the sheets with a Manager. Show then puts them on a form while a worker thread sends
 * XTest presses, drags and releases at screen points that Screen works out. Drag opens its own
 * display connection for each gesture, and the worker reads or calls every control through Invoke
 * (Screen, On) so those calls run on the form's thread. A failed assertion on the worker is
 * carried back by Show and rethrown on the test thread. The z-order test needs no form and calls
 * the manager directly.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using ControlManager;
using Xunit;

namespace Tests.SoldeMexTests
{
    /// <summary>
    /// The pointer drags of these tests are made on the X display, so nothing else may run beside them.
    /// </summary>
    [CollectionDefinition("X pointer", DisableParallelization = true)]
    public class XPointerCollection { }

    /// <summary>
    /// The layout editor driven as a user drives it: the form is shown and the X pointer (XTest)
    /// presses, drags and releases over it, so ControlManager.Manager gets its mouse and drag events.
    /// </summary>
    [Collection("X pointer")]
    public class LayoutTests
    {
        /// <summary>
        /// A registered parent for the boxes; it writes no state when serialized and its
        /// serialization constructor reads none.
        /// </summary>
        [Serializable]
        private class Sheet : Panel, ISerializableControl
        {
            /// <summary>
            /// 300 by 300 lets two sheets sit side by side on Show's form, at x 0 and x 310.
            /// </summary>
            public Sheet() { Size = new Size(300, 300); }
            protected Sheet(SerializationInfo info, StreamingContext context) { }
            public Control Control { get { return this; } }
            public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        }

        /// <summary>A movable box drawn by its parent, as the editor's report items are.</summary>
        [Serializable]
        private class Box : Control, IMove, ITransparent, ISerializableControl
        {
            public Box(string name, Rectangle bounds) { Name = name; Bounds = bounds; }
            /// <summary>
            /// Rebuilds a box from the two values GetObjectData writes, so a box made from that
            /// data keeps its name and bounds, which is what the drop test checks on the copy.
            /// </summary>
            protected Box(SerializationInfo info, StreamingContext context) : this(info.GetString("Name"), (Rectangle)info.GetValue("Bounds", typeof(Rectangle))) { }
            /// <summary>
            /// These three flags are settable so the tests can turn them off and check that the
            /// manager then leaves the box alone.
            /// </summary>
            public bool ZOrderable { get; set; } = true;
            public bool Moveable { get; set; } = true;
            public bool Resizeable { get; set; } = true;
            public bool LayoutAdjustable { get { return true; } }
            public int Opacity { get; set; } = 255;
            public Control Control { get { return this; } }
            public void DrawControl(Graphics g) { g.FillRectangle(Brushes.SteelBlue, 0, 0, Width, Height); }
            public void PrintControl(Graphics g, bool isPrinter) { DrawControl(g); }
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("Name", Name);
                info.AddValue("Bounds", Bounds);
            }
        }

        /// <summary>
        /// Bindings to Xlib and the XTest extension; XOpenDisplay gets no name, so the tests need
        /// an X display reachable by the default display name.
        /// </summary>
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")] private static extern uint XKeysymToKeycode(IntPtr display, UIntPtr keysym);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, UIntPtr delay);

        /// <summary>Left-button press at a screen point, a move by offset in steps (none for a click), a release.</summary>
        private static void Drag(Point from, Size offset, bool shift = false)
        {
            // Each gesture uses its own display connection, closed in finally even when an event
            // call throws.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                // Keysym turned into this display's keycode; it is pressed only when shift is
                // true.
                uint shiftKey = XKeysymToKeycode(display, (UIntPtr)0xffe1);
                // Each event is flushed to the server at once and followed by 100 ms, so the
                // form's thread sees motion, press and release as separate events in order.
                Action<Action> step = a => { a(); XFlush(display); Thread.Sleep(100); };
                // Moving to the start point first makes the press land there rather than wherever
                // the pointer was; screen -1 means the current screen.
                step(() => XTestFakeMotionEvent(display, -1, from.X, from.Y, UIntPtr.Zero));
                // Shift goes down before the button and comes up after it, so the whole click
                // counts as a shift click.
                if (shift) step(() => XTestFakeKeyEvent(display, shiftKey, true, UIntPtr.Zero));
                step(() => XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero));
                // Five moves reach the offset in equal fifths with integer division: an offset of
                // (80, 30) gives x steps 16, 32, 48, 64, 80 and y steps 6, 12, 18, 24, 30. An
                // empty offset skips them, which makes the gesture a click.
                for (int i = 1; i <= 5 && !offset.IsEmpty; i++)
                    step(() => XTestFakeMotionEvent(display, -1, from.X + offset.Width * i / 5, from.Y + offset.Height * i / 5, UIntPtr.Zero));
                // The pause lets the last move be handled before the release.
                Thread.Sleep(200);
                step(() => XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero));
                if (shift) step(() => XTestFakeKeyEvent(display, shiftKey, false, UIntPtr.Zero));
                // Lets the drop settle so the next assertion sees its result.
                Thread.Sleep(200);
            }
            finally { XCloseDisplay(display); }
        }

        /// <summary>Shows the sheets side by side on a form at the screen's corner and runs the user's steps beside it.</summary>
        private static void Show(Action steps, params Control[] sheets)
        {
            // A manual start at Point.Empty puts the form at the screen's top-left; 620 by 320
            // holds two 300 wide sheets at x 0 and 310 with a 10 pixel gap.
            var form = new Form { ClientSize = new Size(620, 320), StartPosition = FormStartPosition.Manual, Location = Point.Empty };
            for (int i = 0; i < sheets.Length; i++)
            {
                sheets[i].Location = new Point(i * 310, 0);
                form.Controls.Add(sheets[i]);
            }
            Exception failure = null;
            // Steps start only once the form is shown, and on a separate thread, because
            // Application.Run blocks this thread in the message loop that must handle the faked
            // input.
            form.Shown += delegate
            {
                new Thread(() =>
                {
                    // The 200 ms wait gives the form time to paint before the first gesture.
                    try { Thread.Sleep(200); steps(); }
                    catch (Exception e) { failure = e; }
                    // Closing is marshalled to the form's thread and happens whether the steps
                    // passed or failed, which ends Application.Run.
                    form.BeginInvoke(new Action(form.Close));
                }).Start();
            };
            Application.Run(form);
            // A failed assertion from the worker thread surfaces here, on the test thread.
            if (failure != null) throw failure;
        }

        private static Point Screen(Control control, int x, int y)
        {
            // PointToScreen runs through Invoke on the control's thread; the absolute point it
            // returns is what Drag sends to X.
            return (Point)control.Invoke(new Func<Point>(() => control.PointToScreen(new Point(x, y))));
        }

        private static T On<T>(Control control, Func<T> read)
        {
            // Runs the read on the control's thread, where the drags change the values, rather
            // than on the worker.
            return (T)control.Invoke(read);
        }

        [Fact]
        public void DraggingAControlMovesItAndDraggingItsHandleResizesIt()
        {
            var sheet = new Sheet();
            var box = new Box("box", new Rectangle(40, 40, 100, 50));
            sheet.Controls.Add(box);
            var manager = new ControlManager.Manager();
            // Add returns true when the manager accepts the sheet as a parent.
            Assert.True(manager.Add(sheet));

            Show(() =>
            {
                // A press at (60, 60) is inside the box's (40, 40, 100, 50) body, so dragging by
                // (80, 30) moves it to (120, 70) and leaves it as the only selected control.
                Drag(Screen(sheet, 60, 60), new Size(80, 30));
                Assert.Equal(new Rectangle(120, 70, 100, 50), On(sheet, () => box.Bounds));
                Assert.Equal(new Control[] { box }, On(sheet, () => manager.SelectedControls(sheet)));

                // After the move the box's bottom-right corner is at (220, 120). Pressing 3 pixels
                // beyond it grabs the resize handle, and dragging by (40, 20) grows the box from
                // 100 by 50 to 140 by 70 while its location stays.
                Drag(Screen(sheet, 223, 123), new Size(40, 20));
                Assert.Equal(new Rectangle(120, 70, 140, 70), On(sheet, () => box.Bounds));
            }, sheet);
        }

        [Fact]
        public void ShiftClickedControlsMoveTogetherByTheFrameAndAlign()
        {
            var sheet = new Sheet();
            var first = new Box("first", new Rectangle(20, 20, 60, 40));
            var second = new Box("second", new Rectangle(150, 100, 60, 40));
            sheet.Controls.Add(first);
            sheet.Controls.Add(second);
            var manager = new ControlManager.Manager();
            manager.Add(sheet);

            Show(() =>
            {
                // A plain click selects first, then a shift click on second adds it, so both end
                // up selected in click order.
                Drag(Screen(sheet, 40, 40), Size.Empty);
                Drag(Screen(sheet, 170, 120), Size.Empty, true);
                Assert.Equal(new Control[] { first, second }, On(sheet, () => manager.SelectedControls(sheet)));

                // The left side of the first control's frame, between its handles.
                Drag(Screen(sheet, 17, 30), new Size(30, 50));
                // Both selected boxes move by (30, 50): first from (20, 20) to (50, 70), second
                // from (150, 100) to (180, 150).
                Assert.Equal(new Point(50, 70), On(sheet, () => first.Location));
                Assert.Equal(new Point(180, 150), On(sheet, () => second.Location));

                // Left alignment to the rectangle at x 10 sets Left to 10 for both selected boxes;
                // the lambda returns 0 only so that it fits On.
                On(sheet, () => { manager.LayoutAdjustment(manager.SelectedControlsWithLayoutAdjustable(sheet), LayoutAdjustmentStyle.Left, new Rectangle(10, 0, 1, 1)); return 0; });
                Assert.Equal(10, On(sheet, () => first.Left));
                Assert.Equal(10, On(sheet, () => second.Left));
            }, sheet);
        }

        [Fact]
        public void DroppingOnAnotherRegisteredParentCopiesTheControlThere()
        {
            var source = new Sheet();
            var target = new Sheet();
            var box = new Box("box", new Rectangle(40, 40, 100, 50));
            source.Controls.Add(box);
            var manager = new ControlManager.Manager();
            manager.Add(source);
            manager.Add(target);

            Show(() =>
            {
                // The sheets sit at form x 0 and 310, so moving 310 right and 20 down takes the
                // pointer from (60, 60) on source to (60, 80) on target.
                Drag(Screen(source, 60, 60), new Size(310, 20));
                // The source box stays put, while target gets a separate control with the same
                // name and the same drag offset applied: x 40, y 40 + 20 = 60.
                Assert.Equal(new Rectangle(40, 40, 100, 50), On(source, () => box.Bounds));
                Assert.Equal(1, On(target, () => target.Controls.Count));
                Control copy = On(target, () => target.Controls[0]);
                Assert.NotSame(box, copy);
                Assert.Equal("box", copy.Name);
                Assert.Equal(new Rectangle(40, 60, 100, 50), On(target, () => copy.Bounds));
            }, source, target);
        }

        [Fact]
        public void FixedControlsUnregisteredParentsAndPlainDropTargetsLeaveControlsAlone()
        {
            var sheet = new Sheet();
            // With moving and resizing both off, neither the body drag nor the drag at (83, 63),
            // just past the corner (80, 60), changes the bounds.
            var fixedBox = new Box("fixed", new Rectangle(20, 20, 60, 40)) { Moveable = false, Resizeable = false };
            sheet.Controls.Add(fixedBox);
            var plain = new Panel { Size = new Size(300, 300) };
            var manager = new ControlManager.Manager();
            manager.Add(sheet);
            manager.Add(plain);

            Show(() =>
            {
                Drag(Screen(sheet, 40, 40), new Size(50, 50));
                Drag(Screen(sheet, 83, 63), new Size(50, 50));
                Assert.Equal(new Rectangle(20, 20, 60, 40), On(sheet, () => fixedBox.Bounds));

                // Only Moveable is switched on; the assignment yields a bool, so On returns it.
                On(sheet, () => fixedBox.Moveable = true);
                // Dragging 320 right drops over plain, a registered Panel that is not an
                // ISerializableControl; the asserts expect no copy there and the box still at its
                // bounds.
                Drag(Screen(sheet, 40, 40), new Size(320, 0));
                Assert.Equal(0, On(plain, () => plain.Controls.Count));
                Assert.Equal(new Rectangle(20, 20, 60, 40), On(sheet, () => fixedBox.Bounds));

                // Once the sheet is unregistered, drags on it do nothing and the manager reports
                // no selection for it.
                Assert.True(On(sheet, () => manager.Remove(sheet)));
                Drag(Screen(sheet, 40, 40), new Size(50, 50));
                Assert.Equal(new Rectangle(20, 20, 60, 40), On(sheet, () => fixedBox.Bounds));
                Assert.Empty(On(sheet, () => manager.SelectedControls(sheet)));
            }, sheet, plain);
        }

        [Fact]
        public void ZOrderMovesAControlAmongItsMovableSiblings()
        {
            var sheet = new Sheet();
            var a = new Box("a", new Rectangle(0, 0, 10, 10));
            var b = new Box("b", new Rectangle(0, 0, 10, 10));
            var c = new Box("c", new Rectangle(0, 0, 10, 10));
            sheet.Controls.AddRange(new Control[] { a, b, c });
            var manager = new ControlManager.Manager();
            manager.Add(sheet);
            // Names of the sheet's three children in Controls order, where index 0 is the front of
            // the z-order in Windows Forms.
            Func<string> order = () => string.Concat(Array.ConvertAll(new[] { 0, 1, 2 }, i => sheet.Controls[i].Name));

            // No form or pointer is needed here. Starting from abc: c to front gives cab, c down
            // gives acb, b up gives abc, a to back gives bca.
            manager.SetZOrder(c, ZOrderStyle.BringToFront);
            Assert.Equal("cab", order());
            manager.SetZOrder(c, ZOrderStyle.Down);
            Assert.Equal("acb", order());
            manager.SetZOrder(b, ZOrderStyle.Up);
            Assert.Equal("abc", order());
            manager.SetZOrder(a, ZOrderStyle.SendToBack);
            Assert.Equal("bca", order());

            // With ZOrderable off, SendToBack leaves b where it is.
            b.ZOrderable = false;
            manager.SetZOrder(b, ZOrderStyle.SendToBack);
            Assert.Equal("bca", order());
        }
    }
}
