using System;
using System.Collections;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using VisionRemocon;
using Xunit;

namespace Tests.VisionRemoconTests
{
    /// <summary>
    /// VisionRemocon's main form, made and run as Program runs it, on a thread of its own, with the
    /// program's singletons and its last-file registry value cleared first; files go to a temp folder.
    /// </summary>
    internal sealed class Remocon : IDisposable
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>The key the program reads its last file from, as its application definition names it.</summary>
        public static string RegistryKey
        {
            get { return Defs("GetRegistryKey"); }
        }

        /// <summary>Calls a method of the program's application definition (Program.GetDefs()).</summary>
        private static string Defs(string method, params object[] args)
        {
            object defs = typeof(MainScreenForm).Assembly.GetType("VisionRemocon.Program").GetMethod("GetDefs").Invoke(null, null);
            return (string)defs.GetType().GetMethod(method).Invoke(defs, args);
        }

        public readonly string Folder;
        private volatile MainScreenForm _form;
        private readonly Thread _thread;

        /// <summary>
        /// Mono takes its machine registry (HKLM) from MONO_REGISTRY_PATH once, at a process's first
        /// registry use, which may be any test's: set as the test assembly loads, HKLM values the tests
        /// write go to a folder of theirs. The current user's registry, which the program and the other
        /// tests use, stays apart.
        /// </summary>
        [ModuleInitializer]
        internal static void OwnMachineRegistry()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "remocon-registry-" + Guid.NewGuid().ToString("N")));
        }

        /// <summary>The HKLM key the program reads its install path from, as its application definition names it.</summary>
        public static string InstallKey
        {
            get { return Defs("GetRegistorySubKey", MainScreenForm.COEXIST_VERSION); }
        }

        public Remocon(params string[] args) : this(true, args)
        {
        }

        /// <summary>Starts the program; without clearing, it finds the last file the registry names.</summary>
        public Remocon(bool clearLastFile, params string[] args)
        {
            Folder = Path.Combine(Path.GetTempPath(), "remocon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Assembly program = typeof(MainScreenForm).Assembly;
            foreach (string name in new[] { "ControllerManager.ctlmng", "VRSettingFile.vrsetting", "LogViewFormManager._LogViewManager",
                "RemoteFileOperate.remoteFileOperate", "ScreenShowChangeView.screenShowChangeView", "AddControllerFormModel.addContModel", "KeyInfoModel._keyInfoModel" })
            {
                string[] parts = name.Split('.');
                program.GetType("VisionRemocon." + parts[0]).GetField(parts[1], Any).SetValue(null, null);
            }
            if (clearLastFile)
            {
                Registry.CurrentUser.DeleteSubKeyTree(RegistryKey, false);
            }
            _thread = new Thread(() =>
            {
                MainScreenForm form = new MainScreenForm(args);
                form.Shown += (s, e) => _form = form;
                Application.Run(form);
            });
            _thread.SetApartmentState(ApartmentState.STA);
            _thread.Start();
            WaitFor(() => _form != null);
        }

        /// <summary>
        /// Writes the editor's boot file (xgrdt.dat, section [VisionRemocon], the lines given) into a new
        /// folder and returns the folder. The program reads the file from its VE_BOOT_FILEPATH setting
        /// below the common application data, which Mono fixes at /usr/share (no variable moves it), so
        /// the setting is pointed from there to this folder.
        /// </summary>
        public static string BootFile(params string[] lines)
        {
            string folder = Path.Combine(Path.GetTempPath(), "remocon-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "xgrdt.dat"), new[] { "[VisionRemocon]" }.Concat(lines));
            string common = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            SettingsBase settings = (SettingsBase)typeof(MainScreenForm).Assembly.GetType("VisionRemocon.Properties.Settings").GetProperty("Default").GetValue(null);
            settings["VE_BOOT_FILEPATH"] = string.Concat(common.Split('/').Skip(1).Select(s => @"\..")) + folder.Replace('/', '\\');
            return folder;
        }

        public MainScreenForm Form
        {
            get { return _form; }
        }

        public ControllerManager Manager
        {
            get { return ControllerManager.getInstance(); }
        }

        /// <summary>The texts of the system view's top nodes.</summary>
        public string[] Nodes()
        {
            return Get(() => Control<TreeView>("systemView").Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray());
        }

        public bool Enabled(string item)
        {
            return Get(() => Control<ToolStripItem>(item).Enabled);
        }

        public void Do(Action action)
        {
            _form.Invoke(action);
        }

        public T Get<T>(Func<T> func)
        {
            return (T)_form.Invoke(func);
        }

        public T Control<T>(string name)
        {
            return Field<T>(_form, name);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        /// <summary>Clicks a menu item or tool button of the main form, queued on its thread.</summary>
        public void Click(string item)
        {
            ToolStripItem target = Control<ToolStripItem>(item);
            _form.BeginInvoke((MethodInvoker)(() => target.PerformClick()));
        }

        /// <summary>Connects the first controller of the system view and opens its remote desktop from the view's context menu.</summary>
        public RDTViewForm OpenRemoteDesktop()
        {
            Click("toolBarBtnConnect");
            WaitFor(() => Enabled("toolBarBtnDisconnect"));
            TreeView tree = Control<TreeView>("systemView");
            Do(() => tree.SelectedNode = tree.Nodes[0]);
            Click("menuItemRDT");
            return Opened<RDTViewForm>();
        }

        /// <summary>Presses a key on a control: raises its key-down event on the control's thread.</summary>
        public static void Press(Control control, Keys key)
        {
            control.Invoke((MethodInvoker)(() => typeof(Control).GetMethod("OnKeyDown", Any).Invoke(control, new object[] { new KeyEventArgs(key) })));
        }

        /// <summary>Selects a node of the system view and double-clicks it; answers OK to the message boxes meanwhile and returns their texts.</summary>
        public string DoubleClick(TreeNode node)
        {
            bool done = false;
            TreeView tree = Control<TreeView>("systemView");
            _form.BeginInvoke((MethodInvoker)(() =>
            {
                tree.SelectedNode = node;
                typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", Any).Invoke(tree, new object[] { new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 2, 0, 0) });
                done = true;
            }));
            return AnswerUntil(() => done);
        }

        /// <summary>File - Save As: types the path into the save dialog and presses its Save button.</summary>
        public void SaveAs(string path)
        {
            Click("ddItemFileSaveAs");
            FileDialog dialog = Control<FileDialog>("saveFileDialog");
            Form box = (Form)typeof(CommonDialog).GetField("form", Any).GetValue(dialog);
            WaitFor(() => box.Visible);
            box.Invoke((MethodInvoker)(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
            }));
            WaitFor(() => Get(() => Form.Text).EndsWith(" - " + Path.GetFileName(path)));
        }

        /// <summary>The open forms of every thread, taken while the program's threads may open and close them.</summary>
        public static Form[] OpenForms()
        {
            while (true)
            {
                try
                {
                    return Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    // A form opened or closed meanwhile.
                }
            }
        }

        /// <summary>Waits for a form of the type to open, on any thread, and returns it.</summary>
        public static T Opened<T>() where T : Form
        {
            T form = null;
            WaitFor(() => (form = OpenForms().OfType<T>().FirstOrDefault(f => f.Visible)) != null);
            return form;
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string Answer(DialogResult answer)
        {
            Form box = null;
            WaitFor(() => (box = OpenMessageBox()) != null);
            return Answer(box, answer);
        }

        /// <summary>The message box showing on any thread, or null.</summary>
        private static Form OpenMessageBox()
        {
            return OpenForms().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
        }

        /// <summary>Answers the box and waits for it to go; returns its text.</summary>
        private static string Answer(Form box, DialogResult answer)
        {
            string text = Field<string>(box, "msgbox_text");
            box.Invoke((MethodInvoker)(() => box.DialogResult = answer));
            WaitFor(() => !box.Visible);
            return text;
        }

        /// <summary>Waits until done, answering OK to every message box meanwhile; returns their texts.</summary>
        public string AnswerUntil(Func<bool> done)
        {
            string texts = "";
            WaitFor(() =>
            {
                Form box = OpenMessageBox();
                if (box != null)
                {
                    texts += Answer(box, DialogResult.OK) + "\n";
                }
                return done();
            });
            return texts;
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out uint count);
        [DllImport("libX11.so.6")] private static extern int XFetchName(IntPtr display, IntPtr window, out IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XFree(IntPtr data);

        /// <summary>The names of the top-level windows on the X display, whichever program made them.</summary>
        public static string[] TopWindows()
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero), root, parent, children, name;
            uint count;
            XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out children, out count);
            string[] names = new string[count];
            for (int i = 0; i < count; i++)
            {
                if (XFetchName(display, Marshal.ReadIntPtr(children, i * IntPtr.Size), out name) != 0)
                {
                    names[i] = Marshal.PtrToStringAnsi(name);
                    XFree(name);
                }
            }
            XFree(children);
            XCloseDisplay(display);
            return names;
        }

        public static void WaitFor(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.ElapsedMilliseconds < 20000, "timed out");
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Ends the program without its closing handler, whose last step ends the whole process
        /// (under Mono, Process.CloseMainWindow terminates it): disconnects as that handler does and
        /// closes the form.
        /// </summary>
        public void Close()
        {
            bool disconnected = false;
            _form.BeginInvoke((MethodInvoker)(() =>
            {
                _form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), _form, "MainScreenForm_FormClosing");
                Manager.disconnectService();
                disconnected = true;
            }));
            AnswerUntil(() => disconnected);
            // The log nodes' one-second bold flashes end by invoking on the form: once no log comes
            // in, they run out before it closes (the program's own process would end them).
            Thread[] flashes;
            while ((flashes = Get(() => Field<Hashtable>(_form, "_ThreadHashTable").Values.Cast<Thread>().Concat(Field<Hashtable>(_form, "_ThreadHashTableHistory").Values.Cast<Thread>()).ToArray())).Any(f => f.IsAlive))
            {
                Array.ForEach(flashes, f => f.Join());
            }
            _form.BeginInvoke((MethodInvoker)(() => _form.Close()));
            AnswerUntil(() => _thread.Join(50));
        }

        public void Dispose()
        {
            if (_thread.IsAlive)
            {
                Close();
            }
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
                // A logging thread may still be adding a file; the temp folder is left then.
            }
        }
    }
}

namespace System.Runtime.CompilerServices
{
    /// <summary>Marks a method run as its module loads (C# 9); net48 has no such attribute of its own.</summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
