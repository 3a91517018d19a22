// Stand-in for the vision controller at the other end of the controller-communication library:
// one simulated controller on this machine, behind the natives of CommServices.cs. It contacts no
// network. A search over Ethernet finds it only at the address VAPI_SIM_ADDRESS names (default
// 127.0.0.1), a search over USB always. It keeps a session per system id; draws its screen (its
// name, the time, the last key and mouse event it received); triggers while a log or a continuous
// screen runs, computing a count, a position and a judgement per trigger and drawing an image; writes
// its result, image and history logs under the folder the caller names; serves the files of a local
// folder (VAPI_SIM_FILES, default VapiSimFiles in the temp folder) as its remote files; and reports
// its system mode. Its events reach the wrappers through Module1's Jalderia*_Callback functions, on
// its own worker threads, and only for the services whose callback is armed.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

/// <summary>
/// One object, It, simulates the controller and keeps its sessions, search results, trigger count
/// and last screen under the lock gate. Calls that answer later queue their work with Post. The
/// first Post starts one background worker, which runs queued work in order. When nothing is
/// queued, it wakes every 200 ms and runs Trigger if any session has a log or a continuous screen,
/// so no trigger happens before something has been posted. Callbacks go out through Raise, which
/// reads the armed flag under the lock but calls the receiver outside it. An Ethernet search waits
/// on a thread of its own.
/// </summary>
internal sealed unsafe class SimulatedController
{
    internal const int EtherSystemId = 1;
    internal const int UsbSystemId = 2;
    internal const string ControllerName = "Simulated controller";
    internal const int ScreenWidth = 640;
    internal const int ScreenHeight = 480;
    internal const int ResultUnitNo = 1;
    internal const int ImageUnitNo = 1;
    internal const string ResultFileName = "result_unit1.csv";
    private const int TriggerInterval = 200;
    private const int SearchTime = 100;
    private const int Header = 0, Data = 1, End = 2;
    private const int ModeRunning = 1, ModeStop = 2;

    internal static readonly SimulatedController It = new SimulatedController();

    /// <summary>The Ethernet address the controller answers at.</summary>
    internal static string Address => Setting("VAPI_SIM_ADDRESS", "127.0.0.1");

    /// <summary>The local folder served as the controller's remote files.</summary>
    internal static string FileFolder => Setting("VAPI_SIM_FILES", Path.Combine(Path.GetTempPath(), "VapiSimFiles"));

    private static string Setting(string name, string fallback)
    {
        string value = Environment.GetEnvironmentVariable(name);
        return string.IsNullOrEmpty(value) ? fallback : value;
    }

    /// <summary>The services whose callbacks the wrappers arm, and the logs, by index.</summary>
    internal enum Service { Result, Image, History, Find, Desktop, RemoteFile }

    private sealed class Log
    {
        internal string root;
        internal bool notify;
        internal bool writeFile;
        internal string lastImage;
    }

    private sealed class Session
    {
        internal bool desktop;
        internal bool continuous;
        internal readonly Log[] logs = new Log[3];
    }

    /// <summary>What one trigger measured.</summary>
    private sealed class Record
    {
        internal int count;
        internal double x, y;
        internal string judge;
    }

    private readonly object gate = new object();
    private readonly Queue<Action> events = new Queue<Action>();
    private readonly bool[] armed = new bool[6];
    private readonly List<int> found = new List<int>();
    private readonly Dictionary<int, Session> sessions = new Dictionary<int, Session>();
    private ManualResetEvent searchCancel;
    private Thread worker;
    private int count;
    private Record latest;
    private Record selected;
    private string lastKey = "-";
    private string lastMouse = "-";
    private int mode = ModeRunning;
    private int[] screen;
    private AppResultLogUnitInfo* resultUnits;
    private byte* imageUnits;

    private SimulatedController()
    {
        // The log headers point at the controller's own unit tables, which live as long as it does.
        resultUnits = (AppResultLogUnitInfo*)Module1.@new((uint)sizeof(AppResultLogUnitInfo));
        resultUnits->unitNo = ResultUnitNo;
        Put(resultUnits->unitName, 101, "Inspection");
        Put(resultUnits->fileName, 256, ResultFileName);
        resultUnits->itemNum = 3;
        resultUnits->itemInfo = (AppResultLogItemInfo*)Module1.@new((uint)(3 * sizeof(AppResultLogItemInfo)));
        string[] labels = { "Count", "Position", "Judge" };
        for (int i = 0; i < 3; i++)
        {
            AppResultLogItemInfo* item = resultUnits->itemInfo + i;
            item->type = i == 2 ? 1 : 0;
            item->dimension = i == 1 ? 2 : 1;
            Put(item->label, 86, labels[i]);
        }
        imageUnits = (byte*)Module1.@new(108u);
        *(int*)imageUnits = ImageUnitNo;
        Put((sbyte*)(imageUnits + 4), 101, "Camera1");
    }

    private static void Put(sbyte* field, int size, string text)
    {
        IntPtr native = Marshal.StringToHGlobalAnsi(text);
        Module1.strncpy_s(field, (uint)size, (sbyte*)native, uint.MaxValue);
        Marshal.FreeHGlobal(native);
    }

    private static string Text(sbyte* native) => native == null ? null : Marshal.PtrToStringAnsi((IntPtr)native);

    /// <summary>A path the caller names, in this machine's form.</summary>
    private static string LocalPath(string path) => Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;

    /// <summary>A path on the controller ("SD2:\dir\file") inside the folder served as its files.</summary>
    private static string RemotePath(sbyte* path)
    {
        string remote = Text(path) ?? "";
        remote = remote.Substring(remote.IndexOf(':') + 1).Replace('\\', '/').TrimStart('/');
        return Path.Combine(FileFolder, remote);
    }

    private static void SetSettingId(AppSettingId* id)
    {
        id->deviceId = 1;
        id->settingNumber = 0;
    }

    // Callbacks and the worker

    internal void Arm(Service service, bool on)
    {
        lock (gate)
        {
            armed[(int)service] = on;
        }
    }

    private void Raise(Service service, Action callback)
    {
        bool on;
        lock (gate)
        {
            on = armed[(int)service];
        }
        if (on)
        {
            callback();
        }
    }

    private void RaiseLog(int log, int systemId, int eventType, JalderiaStatus status, int param)
    {
        switch (log)
        {
            case 0: Raise(Service.Result, () => Module1.JalderiaCommResultLoggingService_Callback(systemId, eventType, status)); break;
            case 1: Raise(Service.Image, () => Module1.JalderiaCommImageLoggingService_Callback(systemId, eventType, status, param)); break;
            default: Raise(Service.History, () => Module1.JalderiaCommHistoryLoggingService_Callback(systemId, eventType, status)); break;
        }
    }

    /// <summary>Queues an event for the worker, which sends them in order.</summary>
    private void Post(Action action)
    {
        lock (gate)
        {
            events.Enqueue(action);
            if (worker == null)
            {
                worker = new Thread(Run) { IsBackground = true, Name = "Simulated controller" };
                worker.Start();
            }
            Monitor.Pulse(gate);
        }
    }

    private void Run()
    {
        DateTime next = DateTime.Now.AddMilliseconds(TriggerInterval);
        while (true)
        {
            Action work = null;
            bool trigger = false;
            lock (gate)
            {
                if (events.Count == 0)
                {
                    Monitor.Wait(gate, (int)Math.Max(1, (next - DateTime.Now).TotalMilliseconds));
                }
                if (events.Count > 0)
                {
                    work = events.Dequeue();
                }
                else if (DateTime.Now >= next)
                {
                    next = DateTime.Now.AddMilliseconds(TriggerInterval);
                    foreach (Session s in sessions.Values)
                    {
                        trigger |= s.continuous || s.logs[0] != null || s.logs[1] != null || s.logs[2] != null;
                    }
                }
            }
            try
            {
                work?.Invoke();
                if (trigger)
                {
                    Trigger();
                }
            }
            catch (Exception)
            {
                // A receiver that throws does not stop the controller.
            }
        }
    }

    /// <summary>One trigger: measures, logs where logs run and sends the screen where it runs continuously.</summary>
    private void Trigger()
    {
        Record r = new Record();
        var running = new List<KeyValuePair<int, Session>>();
        lock (gate)
        {
            r.count = ++count;
            double angle = r.count * 0.5;
            r.x = Math.Round(320 + 80 * Math.Cos(angle), 3);
            r.y = Math.Round(240 + 60 * Math.Sin(angle), 3);
            r.judge = r.x >= 260 ? "OK" : "NG";
            latest = r;
            running.AddRange(sessions);
        }
        using (Bitmap image = DrawInspection(r))
        {
            foreach (KeyValuePair<int, Session> s in running)
            {
                for (int log = 0; log < 3; log++)
                {
                    Log l = s.Value.logs[log];
                    if (l == null)
                    {
                        continue;
                    }
                    JalderiaStatus status = JalderiaStatus.JALDERIA_SUCCESS;
                    try
                    {
                        if (log == 0 && l.writeFile)
                        {
                            string file = Path.Combine(l.root, ResultFileName);
                            if (!File.Exists(file))
                            {
                                File.AppendAllText(file, "Count,X,Y,Judge\n");
                            }
                            File.AppendAllText(file, string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0},{1:F3},{2:F3},{3}\n", r.count, r.x, r.y, r.judge));
                        }
                        else if (log > 0)
                        {
                            string name = log == 1 ? string.Format("Camera1_{0:D6}.bmp", r.count) : string.Format("History_{0:D6}_{1}.bmp", r.count, r.judge);
                            image.Save(Path.Combine(l.root, name), ImageFormat.Bmp);
                            lock (gate)
                            {
                                l.lastImage = Path.Combine(l.root, name);
                            }
                        }
                    }
                    catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ExternalException)
                    {
                        status = JalderiaStatus.FAILED;
                    }
                    if (l.notify)
                    {
                        RaiseLog(log, s.Key, Data, status, ImageUnitNo);
                    }
                }
                if (s.Value.continuous)
                {
                    SendScreen(s.Key);
                }
            }
        }
    }

    /// <summary>The fonts the worker draws with, made once: libgdiplus makes and frees fonts through Pango, which is not safe while other threads draw text.</summary>
    private static readonly Font InspectionFont = new Font(FontFamily.GenericSansSerif, 12f), ScreenFont = new Font(FontFamily.GenericMonospace, 14f);

    private static Bitmap DrawInspection(Record r)
    {
        var image = new Bitmap(320, 240, PixelFormat.Format24bppRgb);
        using (Graphics g = Graphics.FromImage(image))
        {
            g.Clear(Color.DimGray);
            g.FillEllipse(r.judge == "OK" ? Brushes.LimeGreen : Brushes.Red, (float)(r.x / 2 - 12), (float)(r.y / 2 - 12), 24f, 24f);
            g.DrawString("#" + r.count + " " + r.judge, InspectionFont, Brushes.White, 8f, 8f);
        }
        return image;
    }

    /// <summary>Draws the screen, keeps it for the remote desktop service and tells the receiver.</summary>
    private void SendScreen(int systemId)
    {
        string[] lines;
        lock (gate)
        {
            lines = new[]
            {
                ControllerName + (systemId == UsbSystemId ? " (USB)" : " (" + Address + ")"),
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                "Mode: " + (mode == ModeRunning ? "run" : "stop") + "   Triggers: " + count,
                "Key: " + lastKey,
                "Mouse: " + lastMouse,
            };
        }
        int[] pixels = new int[ScreenWidth * ScreenHeight];
        using (var bmp = new Bitmap(ScreenWidth, ScreenHeight, PixelFormat.Format32bppArgb))
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(20, 30, 60));
                for (int i = 0; i < lines.Length; i++)
                {
                    g.DrawString(lines[i], ScreenFont, Brushes.White, 20f, 20f + 32f * i);
                }
            }
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, ScreenWidth, ScreenHeight), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            for (int row = 0; row < ScreenHeight; row++)
            {
                Marshal.Copy(data.Scan0 + row * data.Stride, pixels, row * ScreenWidth, ScreenWidth);
            }
            bmp.UnlockBits(data);
        }
        lock (gate)
        {
            screen = pixels;
        }
        Raise(Service.Desktop, () => Module1.JalderiaCommRemoteDesktopService_Callback(systemId, JalderiaStatus.JALDERIA_SUCCESS));
    }

    // Search

    /// <summary>The controller answers searches for its own model or for all models, not for the other series alone.</summary>
    private static bool Answers(int findModel) => findModel != 0;

    internal JalderiaStatus FindEther(int recvTimer, sbyte* ip, int findModel)
    {
        string address = Text(ip);
        bool answers = Answers(findModel) && (string.IsNullOrEmpty(address) || address.Trim() == Address);
        ManualResetEvent cancel;
        lock (gate)
        {
            if (searchCancel != null)
            {
                return JalderiaStatus.JALDERIA_ERR_BUSY;
            }
            cancel = searchCancel = new ManualResetEvent(false);
        }
        new Thread(() =>
        {
            // Answers come in within the receive time; a cancel ends the wait.
            bool cancelled = cancel.WaitOne(Math.Max(0, Math.Min(recvTimer, SearchTime)));
            JalderiaStatus status = cancelled ? JalderiaStatus.JALDERIA_ERR_CANCELED : answers ? JalderiaStatus.JALDERIA_SUCCESS : JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            lock (gate)
            {
                searchCancel = null;
                if (status == JalderiaStatus.JALDERIA_SUCCESS && !found.Contains(EtherSystemId))
                {
                    found.Add(EtherSystemId);
                }
            }
            Raise(Service.Find, () => Module1.JalderiaCommController_FindServiceCallback(status));
        }) { IsBackground = true, Name = "Simulated controller search" }.Start();
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>A search over USB ends before it returns, with no callback: callers read the result at once.</summary>
    internal JalderiaStatus FindUsb(int findModel)
    {
        if (!Answers(findModel))
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        lock (gate)
        {
            if (!found.Contains(UsbSystemId))
            {
                found.Add(UsbSystemId);
            }
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus ClearFound()
    {
        lock (gate)
        {
            found.Clear();
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus CancelFind()
    {
        lock (gate)
        {
            if (searchCancel == null)
            {
                return JalderiaStatus.JALDERIA_ERR_INVALID_OPERATION;
            }
            searchCancel.Set();
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus FoundCount(int* number)
    {
        lock (gate)
        {
            *number = found.Count;
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus FoundInfo(int index, AppCommSystemInfo* info)
    {
        int systemId;
        lock (gate)
        {
            if (index < 0 || index >= found.Count)
            {
                return JalderiaStatus.JALDERIA_ERR_OUT_OF_RANGE;
            }
            systemId = found[index];
        }
        Module1.Zero(info, sizeof(AppCommSystemInfo));
        info->systemId = systemId;
        Put((sbyte*)info + 4, 257, ControllerName);
        info->commDeviceType = systemId == UsbSystemId ? 2 : 0;
        Put((sbyte*)info + 268, 129, systemId == UsbSystemId ? "USB" : Address);
        info->protocolVersion = 40;
        info->languageType = 1;
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal int AssignSystemId(AppCommSystemInfo* info)
    {
        if (info->commDeviceType == 2)
        {
            info->systemId = UsbSystemId;
        }
        else if (Text((sbyte*)info + 268) == Address)
        {
            info->systemId = EtherSystemId;
        }
        else
        {
            return (int)JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    // Sessions

    internal int CreateSession(int systemId)
    {
        lock (gate)
        {
            if (systemId != EtherSystemId && systemId != UsbSystemId)
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            }
            if (sessions.ContainsKey(systemId))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_ALREADY_EXISTS;
            }
            sessions.Add(systemId, new Session());
        }
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal int IsSession(int systemId)
    {
        lock (gate)
        {
            return sessions.ContainsKey(systemId) ? 1 : 0;
        }
    }

    /// <summary>Ends the session; the logs and the screen it carried end with it.</summary>
    internal int DeleteSession(int systemId)
    {
        lock (gate)
        {
            return sessions.Remove(systemId) ? (int)JalderiaStatus.JALDERIA_SUCCESS : (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
    }

    /// <summary>The answer to requests this controller does not serve.</summary>
    internal int Unsupported(int systemId) => IsSession(systemId) == 1 ? (int)JalderiaStatus.JALDERIA_ERR_NO_SUPPORT : (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;

    // Remote desktop and console

    internal int DesktopConnect(int systemId)
    {
        lock (gate)
        {
            Session s;
            if (!sessions.TryGetValue(systemId, out s))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            s.desktop = true;
        }
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Starts sending the screen at once and at every trigger, stops it, or (null) sends it once.</summary>
    internal int DesktopSend(int systemId, bool? continuous)
    {
        lock (gate)
        {
            Session s;
            if (!sessions.TryGetValue(systemId, out s))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            if (!s.desktop)
            {
                return (int)JalderiaStatus.JALDERIA_ERR_INVALID_OPERATION;
            }
            if (continuous.HasValue)
            {
                s.continuous = continuous.Value;
            }
            if (continuous == false)
            {
                return (int)JalderiaStatus.JALDERIA_SUCCESS;
            }
        }
        Post(() => SendScreen(systemId));
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal int Key(int systemId, int keyCode, int subKeyCode, int repeat)
    {
        if (keyCode < 0 || keyCode > 16 || subKeyCode < -1 || subKeyCode > 16)
        {
            return (int)JalderiaStatus.JALDERIA_ERR_PARAM;
        }
        return Input(systemId, ref lastKey, string.Format("{0} with {1} x{2}", keyCode, subKeyCode, repeat));
    }

    internal int Mouse(int systemId, int mouseEventId, int posX, int posY)
    {
        if (Module1.aba(mouseEventId, 0) == 0)
        {
            return (int)JalderiaStatus.JALDERIA_ERR_PARAM;
        }
        return Input(systemId, ref lastMouse, string.Format("event {0} at {1},{2}", mouseEventId, posX, posY));
    }

    internal int Touch(int systemId, IPOINT* points, int number)
    {
        string touch = number > 0 ? string.Format("touch of {0} at {1},{2}", number, ((int*)points)[0], ((int*)points)[1]) : "touch released";
        return Input(systemId, ref lastMouse, touch);
    }

    private int Input(int systemId, ref string last, string input)
    {
        lock (gate)
        {
            if (!sessions.ContainsKey(systemId))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            last = input;
        }
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus ScreenSize(int* width, int* height)
    {
        lock (gate)
        {
            if (screen == null)
            {
                return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            }
        }
        *width = ScreenWidth;
        *height = ScreenHeight;
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Copies the last screen sent into 32-bit ARGB rows, as far as both reach.</summary>
    internal JalderiaStatus ScreenImage(byte* bits, int stride, int width, int height)
    {
        lock (gate)
        {
            if (screen == null)
            {
                return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            }
            for (int row = 0; row < Math.Min(height, ScreenHeight); row++)
            {
                Marshal.Copy(screen, row * ScreenWidth, (IntPtr)(bits + row * stride), Math.Min(width, ScreenWidth));
            }
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus KeyCustomizeCount(int systemId, int* number)
    {
        if (IsSession(systemId) == 0)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        *number = 1;
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Its one user group, with the key assignments the controller ships with.</summary>
    internal JalderiaStatus KeyCustomize(int systemId, int index, UserGroupInfo* group, AppGlobalEnvKeyCustomizeParamBody* keys)
    {
        if (IsSession(systemId) == 0)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        if (index != 0)
        {
            return JalderiaStatus.JALDERIA_ERR_OUT_OF_RANGE;
        }
        Put((sbyte*)group, 33, "Administrator");
        *(int*)((byte*)group + 36) = 0;
        Module1.afb(keys);
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    // Logging: result (0), image (1), history (2)

    internal JalderiaStatus StartLog(int log, int systemId, sbyte* rootDir, bool notify, bool writeFile)
    {
        string root = Text(rootDir);
        lock (gate)
        {
            Session s;
            if (!sessions.TryGetValue(systemId, out s))
            {
                return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            if (s.logs[log] != null)
            {
                return JalderiaStatus.JALDERIA_ERR_ALREADY_EXISTS;
            }
            if (string.IsNullOrEmpty(root))
            {
                return JalderiaStatus.JALDERIA_ERR_PARAM;
            }
            try
            {
                root = Directory.CreateDirectory(LocalPath(root)).FullName;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                return JalderiaStatus.JALDERIA_ERR_PARAM;
            }
            s.logs[log] = new Log { root = root, notify = notify, writeFile = writeFile };
            if (log == 0)
            {
                // The result header names the unit's file where this log writes it.
                Put(resultUnits->fileName, 256, Path.Combine(root, ResultFileName));
            }
        }
        // The header follows the answer a trigger later, as over a network: the caller has then
        // taken the answer and marked its log started.
        Post(() =>
        {
            Thread.Sleep(TriggerInterval);
            RaiseLog(log, systemId, Header, JalderiaStatus.JALDERIA_SUCCESS, 0);
        });
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus StopLog(int log, int systemId)
    {
        lock (gate)
        {
            JalderiaStatus status = Started(log, systemId);
            if (status != JalderiaStatus.JALDERIA_SUCCESS)
            {
                return status;
            }
            sessions[systemId].logs[log] = null;
        }
        Post(() => RaiseLog(log, systemId, End, JalderiaStatus.JALDERIA_SUCCESS, 0));
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    private JalderiaStatus Started(int log, int systemId)
    {
        Session s;
        if (!sessions.TryGetValue(systemId, out s))
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        return s.logs[log] == null ? JalderiaStatus.JALDERIA_ERR_NOT_STARTED : JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Fills the caller's header block of the log; its unit tables stay the controller's.</summary>
    internal JalderiaStatus LogHeader(int log, int systemId, void* header)
    {
        lock (gate)
        {
            JalderiaStatus status = Started(log, systemId);
            if (status != JalderiaStatus.JALDERIA_SUCCESS)
            {
                return status;
            }
        }
        SetSettingId((AppSettingId*)header);
        if (log == 0)
        {
            AppResultLogHeader* h = (AppResultLogHeader*)header;
            Put(h->settingName, 61, "Simulated inspection");
            h->unitNum = 1;
            h->unitInfo = resultUnits;
        }
        else if (log == 1)
        {
            Put((sbyte*)header + 8, 61, "Simulated inspection");
            *(int*)((byte*)header + 72) = 1;
            *(byte**)((byte*)header + 76) = imageUnits;
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Picks the latest result of the unit for the text and binary reads that follow.</summary>
    internal JalderiaStatus SelectResult(int systemId, int unitNo)
    {
        lock (gate)
        {
            JalderiaStatus status = Started(0, systemId);
            if (status != JalderiaStatus.JALDERIA_SUCCESS)
            {
                return status;
            }
            if (unitNo != ResultUnitNo)
            {
                return JalderiaStatus.JALDERIA_ERR_PARAM;
            }
            if (latest == null)
            {
                return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
            }
            selected = latest;
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>An item of the picked result: the count, the position's X (member 0) or Y (member 1), the judgement.</summary>
    internal JalderiaStatus ResultText(sbyte* text, int size, int itemIdx, int arrayIdx, int memberIdx)
    {
        Record r;
        lock (gate)
        {
            r = selected;
        }
        if (r == null)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        if (arrayIdx != 0 || memberIdx < 0 || memberIdx > (itemIdx == 1 ? 1 : 0) || itemIdx < 0 || itemIdx > 2)
        {
            return JalderiaStatus.JALDERIA_ERR_OUT_OF_RANGE;
        }
        string value = itemIdx == 0 ? r.count.ToString()
            : itemIdx == 2 ? r.judge
            : (memberIdx == 0 ? r.x : r.y).ToString("F3", System.Globalization.CultureInfo.InvariantCulture);
        Put(text, size, value);
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>The same item as a 32-bit count, a double or the judgement's text.</summary>
    internal JalderiaStatus ResultBinary(void* data, int itemIdx, int arrayIdx, int memberIdx)
    {
        sbyte* text = stackalloc sbyte[128];
        JalderiaStatus status = ResultText(text, 128, itemIdx, arrayIdx, memberIdx);
        if (status != JalderiaStatus.JALDERIA_SUCCESS)
        {
            return status;
        }
        if (itemIdx == 0)
        {
            *(int*)data = int.Parse(Text(text));
        }
        else if (itemIdx == 1)
        {
            *(double*)data = double.Parse(Text(text), System.Globalization.CultureInfo.InvariantCulture);
        }
        else
        {
            Module1.strncpy_s((sbyte*)data, 128u, text, uint.MaxValue);
        }
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus SaveFilePath(int systemId, int unitNo, sbyte* path)
    {
        string last;
        lock (gate)
        {
            JalderiaStatus status = Started(1, systemId);
            if (status != JalderiaStatus.JALDERIA_SUCCESS)
            {
                return status;
            }
            if (unitNo != ImageUnitNo)
            {
                return JalderiaStatus.JALDERIA_ERR_PARAM;
            }
            last = sessions[systemId].logs[1].lastImage;
        }
        if (last == null)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        Put(path, 256, last);
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    // Remote files: the local folder

    internal JalderiaStatus FileList(int systemId, sbyte* path)
    {
        if (IsSession(systemId) == 0)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        if (!Directory.Exists(RemotePath(path)))
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        Post(() => Raise(Service.RemoteFile, () => Module1.JalderiaCommRemoteFileService_Callback(systemId, 0, JalderiaStatus.JALDERIA_SUCCESS)));
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal JalderiaStatus FileInfo(int systemId, sbyte* name, AppRemoteFileInfo* info)
    {
        if (IsSession(systemId) == 0)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        string local = RemotePath(name);
        FileSystemInfo entry = Directory.Exists(local) ? (FileSystemInfo)new DirectoryInfo(local) : new System.IO.FileInfo(local);
        if (!entry.Exists)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        byte* p = (byte*)info;
        string remote = Text(name);
        *(int*)p = remote.Split(new[] { '\\', '/' }, StringSplitOptions.RemoveEmptyEntries).Length - 1;
        string body = Path.GetFileNameWithoutExtension(entry.Name);
        Put((sbyte*)(p + 4), 10, body.Substring(0, Math.Min(8, body.Length)).ToUpperInvariant());
        string ext = entry.Extension.TrimStart('.');
        Put((sbyte*)(p + 14), 4, ext.Substring(0, Math.Min(3, ext.Length)).ToUpperInvariant());
        Put((sbyte*)(p + 18), 256, entry.Name);
        *(ushort*)(p + 274) = (ushort)(entry is DirectoryInfo ? 0x10 : 0x20);
        DateTime t = entry.CreationTime;
        JalderiaTime* time = (JalderiaTime*)(p + 276);
        time->year = t.Year;
        time->month = t.Month;
        time->day = t.Day;
        time->hour = t.Hour;
        time->minute = t.Minute;
        time->second = t.Second;
        time->tick = t.Millisecond;
        *(int*)(p + 304) = entry is System.IO.FileInfo ? (int)((System.IO.FileInfo)entry).Length : 0;
        Put((sbyte*)(p + 308), 256, remote);
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    /// <summary>Copies a file of the folder to the caller's path; the copy ends with the download callback.</summary>
    internal JalderiaStatus Download(int systemId, sbyte* dstPath, sbyte* srcPath, int option)
    {
        if (IsSession(systemId) == 0)
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
        }
        string src = RemotePath(srcPath);
        string dst = LocalPath(Text(dstPath) ?? "");
        if (!File.Exists(src))
        {
            return JalderiaStatus.JALDERIA_ERR_NOT_FOUND;
        }
        if (File.Exists(dst) && option != 1)
        {
            return JalderiaStatus.JALDERIA_ERR_ALREADY_EXISTS;
        }
        Post(() =>
        {
            JalderiaStatus status = JalderiaStatus.JALDERIA_SUCCESS;
            try
            {
                File.Copy(src, dst, true);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                status = JalderiaStatus.FAILED;
            }
            Raise(Service.RemoteFile, () => Module1.JalderiaCommRemoteFileService_Callback(systemId, 1, status));
        });
        return JalderiaStatus.JALDERIA_SUCCESS;
    }

    // System control

    internal int SystemInfo(int systemId, AppCommSystemControlService.SystemInfo* info)
    {
        lock (gate)
        {
            if (!sessions.ContainsKey(systemId))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            *(int*)info = mode;
        }
        SetSettingId((AppSettingId*)((byte*)info + 4));
        Put((sbyte*)info + 12, 33, "");
        *(int*)((byte*)info + 48) = 1;
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }

    internal int ChangeMode(int systemId, int systemMode)
    {
        lock (gate)
        {
            if (!sessions.ContainsKey(systemId))
            {
                return (int)JalderiaStatus.JALDERIA_ERR_NOT_CONNECTED;
            }
            if (systemMode != ModeRunning && systemMode != ModeStop)
            {
                return (int)JalderiaStatus.JALDERIA_ERR_PARAM;
            }
            mode = systemMode;
        }
        return (int)JalderiaStatus.JALDERIA_SUCCESS;
    }
}
