using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using DataManager;
using HeightImageViewer;
using V3D_Library;
using Xunit;

namespace Tests.HeightImageViewerTests
{
    /// <summary>
    /// The viewer tests share the program's static state and the screen, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Viewer", DisableParallelization = true)]
    public class ViewerCollection
    {
    }

    /// <summary>
    /// The viewer's main form, made and run as Program runs it, on a thread of its own and on empty
    /// standard input; its command queue, its controls and the tables it keeps. Images go to a temp
    /// folder.
    /// </summary>
    internal sealed class Viewer : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public readonly string Folder;
        private volatile MainForm _form;
        private readonly Thread _thread;
        private Queue<string> _queue;

        public Viewer(MainForm.ViewMode mode = MainForm.ViewMode.FILE_OPEN_MODE)
        {
            Folder = Path.Combine(Path.GetTempPath(), "viewer-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Prepare();
            _thread = new Thread(() =>
            {
                MainForm form = new MainForm(mode, "", "");
                form.Init();
                _form = form;
                Application.Run(form);
            });
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            WaitFor(() => _form != null && Field<object>(_form, "_IAx3dViewer") != null);
            _queue = Field<Queue<string>>(_form, "_commandQueue");
        }

        public MainForm Form
        {
            get { return _form; }
        }

        /// <summary>
        /// Runs an action on the form's thread.
        /// </summary>
        public void Do(Action action)
        {
            _form.Invoke(action);
        }

        public T Get<T>(Func<T> func)
        {
            return (T)_form.Invoke(func);
        }

        /// <summary>
        /// A fresh program: no standard input, no assert dialogs, the image singletons not yet made.
        /// </summary>
        public static void Prepare()
        {
            Console.SetIn(TextReader.Null);
            foreach (TraceListener listener in Trace.Listeners)
            {
                if (listener is DefaultTraceListener)
                {
                    ((DefaultTraceListener)listener).AssertUiEnabled = false;
                }
            }
            Assembly program = typeof(MainForm).Assembly;
            foreach (string name in new[] { "HeightImageData", "HeightExtractedImageData", "GrayImageData" })
            {
                program.GetType("HeightImageViewer." + name).GetField("_instance", Any).SetValue(null, null);
            }
            program.GetType("HeightImageViewer.BitmapReader").GetField("_it", Any).SetValue(null, null);
            program.GetType("HeightImageViewer.ImageData").GetField("_dataManager", Any).SetValue(null, null);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        public T Control<T>(string name)
        {
            return Field<T>(_form, name);
        }

        /// <summary>
        /// Runs one line as if read from standard input, and waits until the reader has run it.
        /// </summary>
        public void Run(string command)
        {
            Enqueue(command);
            WaitForQueue();
        }

        /// <summary>
        /// Waits until the reader thread has run what the form queued; a line that matches no
        /// command is queued behind it, and once that is taken the line before it has run.
        /// </summary>
        public void WaitForQueue()
        {
            Enqueue("-");
            WaitFor(() => { lock (_queue) { return _queue.Count == 0; } });
            Thread.Sleep(300);
        }

        private void Enqueue(string command)
        {
            lock (_queue)
            {
                _queue.Enqueue(command);
            }
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 30000, "timed out");
                Thread.Sleep(10);
            }
        }

        private static Manager Manager
        {
            get { return (Manager)typeof(MainForm).Assembly.GetType("HeightImageViewer.ImageData").GetProperty("DataManager", Any).GetValue(null); }
        }

        public Image32Table Heights
        {
            get { return DataManagerUtility.GetData<Image32Table>(Manager, Image32Table.GetDataBaseName("ThreeDView", Image32TableKind.Default), Image32Table.ID); }
        }

        public Image24Table Grays
        {
            get { return DataManagerUtility.GetData<Image24Table>(Manager, Image24Table.GetDataBaseName("ThreeDView", Image24TableKind.HasPallet), Image24Table.ID); }
        }

        /// <summary>
        /// The height at a pixel of the table, in µm; null where there is no height.
        /// </summary>
        public int? HeightAt(int x, int y)
        {
            Image32Table table = Heights;
            int value = table.Data[y * table.Width + x];
            return value == int.MinValue ? (int?)null : value;
        }

        /// <summary>
        /// What the 3D view shows, drawn into a bitmap.
        /// </summary>
        public Bitmap View()
        {
            Thread.Sleep(300);
            return Get(() =>
            {
                Control view = Field<ThreeDViewer>(_form, "_IAx3dViewer").Control;
                Bitmap bitmap = new Bitmap(view.Width, view.Height);
                view.DrawToBitmap(bitmap, new Rectangle(0, 0, view.Width, view.Height));
                return bitmap;
            });
        }

        /// <summary>
        /// A 24-bpp height image, heights in mm packed into RGB as the controller writes them for view
        /// type 0 (0.25 µm a unit, 16384 = 0 mm); null is no height (black).
        /// </summary>
        public string WriteHeightImage(string name, int width, int height, Func<int, int, double?> mm)
        {
            return WriteImage(name, width, height, (x, y) =>
            {
                double? value = mm(x, y);
                int h = value.HasValue ? (int)Math.Round(16384 + value.Value * 4000) : 0;
                return Color.FromArgb((h >> 4) & 7, h >> 7, h & 15);
            });
        }

        public string WriteImage(string name, int width, int height, Func<int, int, Color> color)
        {
            string path = Path.Combine(Folder, name);
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb))
            {
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        bitmap.SetPixel(x, y, color(x, y));
                    }
                }
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// An 8-bpp gray image with a gray palette.
        /// </summary>
        public string WriteGrayImage(string name, int width, int height, Func<int, int, byte> gray)
        {
            string path = Path.Combine(Folder, name);
            using (Bitmap bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed))
            {
                ColorPalette palette = bitmap.Palette;
                for (int i = 0; i < 256; i++)
                {
                    palette.Entries[i] = Color.FromArgb(i, i, i);
                }
                bitmap.Palette = palette;
                BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
                byte[] row = new byte[data.Stride];
                for (int y = 0; y < height; y++)
                {
                    for (int x = 0; x < width; x++)
                    {
                        row[x] = gray(x, y);
                    }
                    Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
                }
                bitmap.UnlockBits(data);
                bitmap.Save(path, ImageFormat.Bmp);
            }
            return path;
        }

        /// <summary>
        /// A path as the commands carry it: with backslashes.
        /// </summary>
        public static string CommandPath(string path)
        {
            return path.Replace('/', '\\');
        }

        /// <summary>
        /// Closes the form as the user does; a close asked for while the view draws is refused, so
        /// it is asked again until the form's thread ends.
        /// </summary>
        public static void Close(Form form, Thread thread)
        {
            WaitFor(() =>
            {
                try
                {
                    form.BeginInvoke((MethodInvoker)(() => form.Close()));
                }
                catch (InvalidOperationException)
                {
                }
                return thread.Join(1000);
            });
        }

        public void Dispose()
        {
            Close(_form, _thread);
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
