/*
 * Puts a movable box on a panel that is registered with a ControlManager, then moves and resizes
 * the box with real pointer events. A worker thread, started once the form is shown, injects
 * left-button drags through XTest while the UI thread keeps pumping messages so the manager
 * receives them. Every read of control state and the final render are marshalled back to the UI
 * thread with Invoke, and closing the form ends Application.Run.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using ControlManager;

namespace Examples
{
    /// <summary>
    /// 007 ControlManager: a child control on a registered parent is selected, moved and resized by
    /// mouse drags made on the X display (XTest), as a user's hand would; drawn to layouteditor.png.
    /// </summary>
    public static class LayoutEditorExample
    {
        public static void Run()
        {
            var form = new Form { ClientSize = new Size(400, 260), StartPosition = FormStartPosition.Manual, Location = Point.Empty };
            var sheet = new LayoutSheet { Dock = DockStyle.Fill, BackColor = Color.White };
            var box = new LayoutBox { Name = "chart", Text = "chart", Bounds = new Rectangle(40, 40, 120, 60) };
            sheet.Controls.Add(box);
            form.Controls.Add(sheet);
            var manager = new ControlManager.Manager();
            manager.Add(sheet);
            Console.WriteLine("before: " + box.Bounds);

            form.Shown += delegate
            {
                // The drags sleep between steps, so they run off the UI thread, which must stay
                // free to process the injected mouse messages.
                new Thread(() =>
                {
                    // PointToScreen touches the window handle, so it runs on the UI thread through
                    // Invoke.
                    Func<Point, Point> screen = p => (Point)form.Invoke(new Func<Point>(() => sheet.PointToScreen(p)));
                    // The point (100,70) lies inside the box's starting bounds of 40..160 by
                    // 40..100.
                    XTestMouse.Drag(screen(new Point(100, 70)), new Size(90, 50));         // on the control: move
                    form.Invoke(new Action(() => Console.WriteLine("moved:   " + box.Bounds)));
                    // Three pixels beyond the bottom-right corner, taken from the bounds the box
                    // has after the move.
                    XTestMouse.Drag(screen(new Point(box.Right + 3, box.Bottom + 3)), new Size(60, 40)); // its bottom-right handle: resize
                    form.Invoke(new Action(() =>
                    {
                        Console.WriteLine("resized: " + box.Bounds + "; selected: " + string.Join(", ", Array.ConvertAll(manager.SelectedControls(sheet), c => c.Name)));
                        using (var bitmap = new Bitmap(sheet.Width, sheet.Height))
                        {
                            sheet.DrawToBitmap(bitmap, new Rectangle(Point.Empty, sheet.Size));
                            bitmap.Save("layouteditor.png", ImageFormat.Png);
                        }
                        Console.WriteLine("drawn to layouteditor.png");
                        form.Close();
                    }));
                }).Start();
            };
            // This call blocks until form.Close runs at the end of the worker's last Invoke.
            Application.Run(form);
        }
    }

    /// <summary>A page that takes moved and copied controls (a drop target must be serializable).</summary>
    [Serializable]
    internal class LayoutSheet : Panel, ISerializableControl
    {
        /// <summary>
        /// The protected serialization constructor reads nothing and GetObjectData writes nothing,
        /// so the sheet carries no state of its own.
        /// </summary>
        public LayoutSheet() { }
        protected LayoutSheet(SerializationInfo info, StreamingContext context) { }
        public Control Control { get { return this; } }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
    }

    /// <summary>A movable, copyable box; hidden as a window and drawn by its parent (ITransparent).</summary>
    [Serializable]
    internal class LayoutBox : Control, IMove, ITransparent, ISerializableControl
    {
        public LayoutBox() { BackColor = Color.LightSteelBlue; }
        /// <summary>
        /// This chains to this() so a restored box regains its BackColor. It reads back the same
        /// three keys that GetObjectData writes.
        /// </summary>
        protected LayoutBox(SerializationInfo info, StreamingContext context) : this()
        {
            Name = info.GetString("Name");
            Text = info.GetString("Text");
            Bounds = (Rectangle)info.GetValue("Bounds", typeof(Rectangle));
        }
        /// <summary>
        /// All the manager flags are on, and the box takes part in moving, resizing and z-ordering.
        /// </summary>
        public bool ZOrderable { get; set; } = true;
        public bool Moveable { get; set; } = true;
        public bool Resizeable { get; set; } = true;
        public bool LayoutAdjustable { get { return true; } }
        public int Opacity { get; set; } = 255;
        public Control Control { get { return this; } }
        public void DrawControl(Graphics g)
        {
            using (var brush = new SolidBrush(BackColor)) g.FillRectangle(brush, 0, 0, Width, Height);
            // The border is drawn Width-1 by Height-1 so its right and bottom edges fall inside
            // the control.
            g.DrawRectangle(Pens.Navy, 0, 0, Width - 1, Height - 1);
            g.DrawString(Text, Font, Brushes.Navy, 4, 4);
        }
        /// <summary>
        /// Printing and screen drawing use the same code whatever isPrinter is.
        /// </summary>
        public void PrintControl(Graphics g, bool isPrinter) { DrawControl(g); }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("Name", Name);
            info.AddValue("Text", Text);
            info.AddValue("Bounds", Bounds);
        }
    }

    /// <summary>Presses, moves and releases the pointer of the X display, through the XTest extension.</summary>
    internal static class XTestMouse
    {
        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XFlush(IntPtr display);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);

        /// <summary>Left-button drag from a screen point by offset, in steps, pausing so the program follows.</summary>
        public static void Drag(Point from, Size offset)
        {
            // A null name makes Xlib open the display named by the DISPLAY environment variable.
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            try
            {
                // Screen -1 means the pointer's current screen. XFlush sends the queued request at
                // once, and the pause gives the program time to handle each step.
                Action<Point> move = p => { XTestFakeMotionEvent(display, -1, p.X, p.Y, UIntPtr.Zero); XFlush(display); Thread.Sleep(100); };
                move(from);
                // X button 1 is the left button.
                XTestFakeButtonEvent(display, 1, true, UIntPtr.Zero);
                XFlush(display);
                Thread.Sleep(100);
                // Multiplying before dividing keeps the integer steps exact: an offset of 90,50
                // moves by +18,+10 per step and ends at exactly +90,+50 when i=5.
                for (int i = 1; i <= 5; i++) move(new Point(from.X + offset.Width * i / 5, from.Y + offset.Height * i / 5));
                Thread.Sleep(300);
                XTestFakeButtonEvent(display, 1, false, UIntPtr.Zero);
                XFlush(display);
                Thread.Sleep(300);
            }
            finally { XCloseDisplay(display); }
        }
    }
}
