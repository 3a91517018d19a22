/*
 * Exercises the controller service singletons against the simulated controller. SearchEther runs
 * an Ethernet search and returns the status its callback reports, and Connect turns the first
 * result into a session. Each test then drives one service and checks statuses, callbacks and the
 * files written. Services come from getInstance and hold the registered callbacks, so each test
 * that registers one removes it and deletes its session in finally. Callbacks arrive on other
 * threads, and the tests wait on events with a 5 second limit before reading what a callback
 * delivered.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Keyence.Ve.Interop;
using Xunit;

namespace Tests.KeyenceVeInteropTests
{
    /// <summary>
    /// The controller services as VisionRemocon drives them, against the simulated controller of
    /// stubs/VapiNative. The service delegates are static, so these share a collection with the
    /// other callback tests.
    /// </summary>
    [Collection("Vapi callbacks")]
    public class SimulatedControllerTests
    {
        /// <summary>
        /// An address where the simulated controller does not answer, used to check that an
        /// Ethernet search there finds nothing.
        /// </summary>
        private const string OtherAddress = "192.0.2.1";

        /// <summary>Searches over Ethernet as ControllerManager does and returns what was found.</summary>
        private static VapiStatus.Status SearchEther(string address, out VapiCommSystemInfo[] found)
        {
            var done = new ManualResetEvent(false);
            VapiStatus.Status answer = VapiStatus.Status.UNDEFINED;
            VapiCommControllerFindService find = VapiCommControllerFindService.getInstance();
            // The search result comes back through the callback, so it is set before the search
            // starts, and answer holds the status the callback reports rather than the call's own
            // return.
            find.setCallbackFunc(status => { answer = status.val; done.Set(); });
            // Clears earlier results, so the array and the count read afterwards hold only this
            // search's results.
            Assert.Equal(VapiStatus.Status.SUCCESS, find.clearInfo().val);
            Assert.Equal(VapiStatus.Status.SUCCESS, find.findControllerEther(3000, address, VapiCommControllerFindService.FindModel.FIND_HOST_CONTROLLER_VERSION).val);
            // 3000 ms is the search timeout given to the service; 5000 leaves time for the
            // callback to arrive after it.
            Assert.True(done.WaitOne(5000));
            found = null;
            // found starts null and is filled through ref; a search that finds nothing yields an
            // empty array, as the search test checks.
            Assert.Equal(VapiStatus.Status.SUCCESS, find.getControllerInfo(ref found).val);
            return answer;
        }

        /// <summary>The system id of the controller at the simulated address, with a session.</summary>
        private static int Connect()
        {
            VapiCommSystemInfo[] found;
            SearchEther(SimulatedController.Address, out found);
            // Uses the first controller found; the other services need the session created here,
            // as CallsOnASystemIdWithoutSessionAreRefused shows.
            int systemId = found[0]._systemId;
            Assert.Equal(VapiStatus.Status.SUCCESS, VapiCommServices.getInstance().createSession(systemId).val);
            return systemId;
        }

        private static int[] Pixels(Bitmap bmp)
        {
            var pixels = new int[bmp.Width * bmp.Height];
            // Locking in 32bpp ARGB makes each pixel one int and each row exactly Width * 4 bytes,
            // so a single Marshal.Copy of Width * Height ints reads the whole image.
            BitmapData data = bmp.LockBits(new Rectangle(0, 0, bmp.Width, bmp.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            bmp.UnlockBits(data);
            return pixels;
        }

        [Fact]
        public void SearchFindsTheControllerAtItsAddressAndOverUsbButNothingElsewhere()
        {
            VapiCommSystemInfo[] found;
            Assert.Equal(VapiStatus.Status.SUCCESS, SearchEther(SimulatedController.Address, out found));
            Assert.Single(found);
            Assert.Equal(SimulatedController.Address, found[0]._addressName);
            Assert.Equal(VapiCommSystemInfo.CommDeviceType.ETHERNET, found[0]._commDeviceType);
            // The found controller reports the latest protocol version.
            Assert.Equal((int)VapiCommSystemInfo.ProtocolVersion.LATEST_PROTOCOL_VERSION, found[0].getProtocolVersion());

            // A search at OtherAddress reports ETHER_NODETECT, and after the clear both the array
            // and the count come back empty.
            Assert.Equal(VapiStatus.Status.ETHER_NODETECT, SearchEther(OtherAddress, out found));
            Assert.Empty(found);
            int count = -1;
            Assert.Equal(VapiStatus.Status.SUCCESS, VapiCommControllerFindService.getInstance().getControllerCountInfo(ref count).val);
            Assert.Equal(0, count);

            // Over USB the search ends before the call returns.
            Assert.Equal(VapiStatus.Status.SUCCESS, VapiCommControllerFindService.getInstance().findControllerUSB(VapiCommControllerFindService.FindModel.FIND_HOST_CONTROLLER_VERSION).val);
            Assert.Equal(VapiStatus.Status.SUCCESS, VapiCommControllerFindService.getInstance().getControllerInfo(ref found).val);
            Assert.Equal(VapiCommSystemInfo.CommDeviceType.USB, found.Single()._commDeviceType);
            Assert.Equal("USB", found[0]._addressName);
        }

        [Fact]
        public void SessionIsCreatedAndDeleted()
        {
            VapiCommServices services = VapiCommServices.getInstance();
            int systemId = Connect();
            Assert.True(services.isSessionAvailable(systemId));
            Assert.Equal(VapiStatus.Status.SUCCESS, services.deleteSession(systemId).val);
            Assert.False(services.isSessionAvailable(systemId));
        }

        [Fact]
        public void CallsOnASystemIdWithoutSessionAreRefused()
        {
            VapiCommSystemInfo[] found;
            SearchEther(SimulatedController.Address, out found);
            int systemId = found[0]._systemId;
            Assert.False(VapiCommServices.getInstance().isSessionAvailable(systemId));
            // Without a session the services refuse with different statuses: the result log
            // reports VAPIERROR_NOT_CONNECT, while the remote desktop calls and deleteSession
            // report ETHER_DISCONNECT.
            Assert.Equal(VapiStatus.Status.VAPIERROR_NOT_CONNECT, VapiCommResultLoggingService.getInstance().startLog(systemId, Path.GetTempPath(), true, true).val);
            Assert.Equal(VapiStatus.Status.ETHER_DISCONNECT, VapiCommRemoteDesktopService.getInstance().connect(systemId, VapiCommRemoteDesktopService.UpdateMode.RequestPolling).val);
            Assert.Equal(VapiStatus.Status.ETHER_DISCONNECT, VapiCommRemoteDesktopService.getInstance().remoteControl(systemId, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_0, VapiConsoleKeyCode.SUB_KEY_NONE, 1).val);
            Assert.Equal(VapiStatus.Status.ETHER_DISCONNECT, VapiCommServices.getInstance().deleteSession(systemId).val);
            // A system id the controller never had cannot get a session.
            Assert.Equal(VapiStatus.Status.NOT_FOUND, VapiCommServices.getInstance().createSession(77).val);
        }

        [Fact]
        public void RemoteDesktopDeliversTheScreenWhichShowsTheKeySent()
        {
            VapiCommRemoteDesktopService rdt = VapiCommRemoteDesktopService.getInstance();
            // An AutoResetEvent clears itself after each wait, so each update waits for its own
            // callback and not an earlier one.
            var updated = new AutoResetEvent(false);
            int systemId = Connect();
            try
            {
                // Only a successful callback for this system id counts as an update.
                rdt.addCallback((id, status) => { if (id == systemId && status.val == VapiStatus.Status.SUCCESS) updated.Set(); });
                Assert.Equal(VapiStatus.Status.SUCCESS, rdt.connect(systemId, VapiCommRemoteDesktopService.UpdateMode.RequestPolling).val);
                // Requests an image asynchronously and waits for the callback. It then copies the
                // screen into a bitmap of the size the service reports, which must match the
                // simulated screen.
                Func<int[]> update = () =>
                {
                    Assert.Equal(VapiStatus.Status.SUCCESS, rdt.updateScreen(systemId, VapiCommRemoteDesktopService.AcquireMode.AsyncImage).val);
                    Assert.True(updated.WaitOne(5000));
                    int w, h;
                    Assert.Equal(VapiStatus.Status.SUCCESS, rdt.getRemoteDesktopSize(out w, out h).val);
                    using (var bmp = new Bitmap(w, h))
                    {
                        Assert.Equal(VapiStatus.Status.SUCCESS, rdt.getRemoteDesktopImage(bmp).val);
                        Assert.Equal(new Size(SimulatedController.ScreenWidth, SimulatedController.ScreenHeight), bmp.Size);
                        return Pixels(bmp);
                    }
                };
                int[] before = update();
                // The first screen holds at least two pixel values, so it is not a plain fill and
                // a change can show.
                Assert.Contains(before, p => p != before[0]);
                // A key press and then a left-button press at (10, 20); the next screen must
                // differ from the first.
                Assert.Equal(VapiStatus.Status.SUCCESS, rdt.remoteControl(systemId, VapiConsoleKeyCode.VAPI_CONSOLE_KEY_3, VapiConsoleKeyCode.SUB_KEY_NONE, 1).val);
                Assert.Equal(VapiStatus.Status.SUCCESS, rdt.remoteMouseControl(systemId, VapiMouseEventId.MOUSE_LEFT_DOWN, 10, 20).val);
                Assert.NotEqual(before, update());
            }
            finally
            {
                // Runs even after a failed assertion, so the shared service keeps no callback or
                // session from this test.
                rdt.removeCallback();
                VapiCommServices.getInstance().deleteSession(systemId);
            }
        }

        [Fact]
        public void ResultLoggingDeliversHeaderAndDataThatMatchItsLogFile()
        {
            VapiCommResultLoggingService log = VapiCommResultLoggingService.getInstance();
            // Filled on the callback thread and checked only after the end event; any non-success
            // status fails the test.
            var failures = new List<VapiStatus.Status>();
            // Counts data callbacks so that each loop pass consumes one; the maximum of 1000 only
            // bounds how many can be pending.
            var dataCount = new Semaphore(0, 1000);
            var header = new ManualResetEvent(false);
            var end = new ManualResetEvent(false);
            // A fresh folder for each run, deleted in finally.
            string root = Path.Combine(Path.GetTempPath(), "VapiSimTest_" + Guid.NewGuid().ToString("N"));
            int systemId = Connect();
            try
            {
                log.addCallback((id, eventType, status) =>
                {
                    if (status.val != VapiStatus.Status.SUCCESS) failures.Add(status.val);
                    if (eventType == VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_HEADER) header.Set();
                    if (eventType == VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_DATA) dataCount.Release();
                    if (eventType == VapiCommResultLoggingService.CallbackEventType.RESULT_NOTIFY_RESULTLOG_END) end.Set();
                });
                // VisionRemocon hands the folder in its own form, with backslashes.
                Assert.Equal(VapiStatus.Status.SUCCESS, log.startLog(systemId, root + "\\" + SimulatedController.Address, true, true).val);
                // A second start while logging runs is refused with VAPIERROR_ALREADY_CONNECT.
                Assert.Equal(VapiStatus.Status.VAPIERROR_ALREADY_CONNECT, log.startLog(systemId, root, true, true).val);
                Assert.True(header.WaitOne(5000));
                VapiResultLogHeader pHeader = null;
                // Reading the header reports VAPI_OK rather than SUCCESS.
                Assert.Equal(VapiStatus.Status.VAPI_OK, log.getHeaderInfo(systemId, ref pHeader).val);
                Assert.Equal(VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE1, pHeader.settingId.deviceId);
                Assert.Equal(1, pHeader.unitNum);
                VapiResultLogUnitInfo unit = pHeader.unitInfo[0];
                // Three items, of which Position has two elements, read below as X and Y.
                Assert.Equal(new[] { "Count", "Position", "Judge" }, Enumerable.Range(0, unit.itemNum).Select(i => unit.itemInfo[i].label));
                Assert.Equal(2, unit.itemInfo[1].dimension);

                var values = new List<string[]>();
                // The results of two triggers, as the log view reads them after a data callback.
                while (values.Count < 2)
                {
                    Assert.True(dataCount.WaitOne(5000));
                    // setResultData loads the unit's current result; in getResultTextData the
                    // second argument picks the item and the last the element, so (1, 0, 0) is X
                    // and (1, 0, 1) is Y.
                    Assert.Equal(VapiStatus.Status.SUCCESS, log.setResultData(systemId, unit.unitNo).val);
                    string count = null, x = null, y = null, judge = null;
                    Assert.Equal(VapiStatus.Status.SUCCESS, log.getResultTextData(ref count, 0, 0, 0).val);
                    Assert.Equal(VapiStatus.Status.SUCCESS, log.getResultTextData(ref x, 1, 0, 0).val);
                    Assert.Equal(VapiStatus.Status.SUCCESS, log.getResultTextData(ref y, 1, 0, 1).val);
                    Assert.Equal(VapiStatus.Status.SUCCESS, log.getResultTextData(ref judge, 2, 0, 0).val);
                    // A data callback can repeat the first trigger's count. A row is added only
                    // when it is the first or its count differs from the first, so the loop ends
                    // holding two different triggers.
                    if (values.Count == 0 || values[0][0] != count) values.Add(new[] { count, x, y, judge });
                }
                // The later trigger has the higher count and a different position.
                Assert.True(int.Parse(values[1][0]) > int.Parse(values[0][0]));
                Assert.NotEqual(values[0][1] + values[0][2], values[1][1] + values[1][2]);

                // Stopping raises the end event; stopping a second time reports
                // VAPIERROR_NOT_START.
                Assert.Equal(VapiStatus.Status.SUCCESS, log.stopLog(systemId).val);
                Assert.True(end.WaitOne(5000));
                Assert.Empty(failures);
                Assert.Equal(VapiStatus.Status.VAPIERROR_NOT_START, log.stopLog(systemId).val);
                // The backslash folder given to startLog is found again as root and address joined
                // with the platform separator. The file's first line gives Position's two elements
                // as X and Y columns, and each row read through the callbacks appears as a
                // comma-joined line.
                string[] lines = File.ReadAllLines(Path.Combine(root, SimulatedController.Address, unit.fileName));
                Assert.Equal("Count,X,Y,Judge", lines[0]);
                Assert.Contains(string.Join(",", values[0]), lines);
                Assert.Contains(string.Join(",", values[1]), lines);
            }
            finally
            {
                log.removeCallback();
                VapiCommServices.getInstance().deleteSession(systemId);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }

        [Fact]
        public void ImageAndHistoryLogsSaveTheirImagesWhereTheCallerAsks()
        {
            VapiCommImageLoggingService images = VapiCommImageLoggingService.getInstance();
            VapiCommHistoryLoggingService history = VapiCommHistoryLoggingService.getInstance();
            var imageData = new ManualResetEvent(false);
            var historyData = new ManualResetEvent(false);
            int imageUnit = -1;
            string root = Path.Combine(Path.GetTempPath(), "VapiSimTest_" + Guid.NewGuid().ToString("N"));
            int systemId = Connect();
            try
            {
                images.addCallback((id, eventType, status, param) =>
                {
                    // An Update callback's param is the unit whose image was saved; it is kept to
                    // match the header and to ask for the save path, and it is read only after
                    // imageData is set.
                    if (eventType == VapiCommImageLoggingService.CallbackEventType.Update && status.val == VapiStatus.Status.SUCCESS) { imageUnit = param; imageData.Set(); }
                });
                history.addCallback((id, eventType, status) =>
                {
                    // History data reports OK rather than SUCCESS.
                    if (eventType == VapiCommHistoryLoggingService.CallbackEventType.HISTORY_NOTIFY_HISTORYLOG_DATA && status.val == VapiStatus.Status.OK) historyData.Set();
                });
                // Both logs get backslash subfolders of root; the asserts below find them under
                // root with the platform separator.
                Assert.Equal(VapiStatus.Status.SUCCESS, images.startLog(systemId, root + "\\image", true).val);
                Assert.Equal(VapiStatus.Status.SUCCESS, history.startLog(systemId, root + "\\history", true).val);
                Assert.True(imageData.WaitOne(5000));
                Assert.True(historyData.WaitOne(5000));

                VapiImageLogHeader imageHeader = null;
                Assert.Equal(VapiStatus.Status.SUCCESS, images.getHeaderInfo(systemId, ref imageHeader).val);
                // The header's first unit matches the unit from the callback.
                Assert.Equal(imageUnit, imageHeader.unitNo[0].unitNo);
                string path = null;
                Assert.Equal(VapiStatus.Status.SUCCESS, images.getSaveFilePath(systemId, imageUnit, ref path).val);
                Assert.StartsWith(Path.Combine(root, "image"), path);
                // Loading the file as a bitmap shows that the saved path holds an image.
                using (var saved = new Bitmap(path))
                {
                    Assert.True(saved.Width > 0);
                }
                VapiHistoryLogHeader historyHeader = null;
                Assert.Equal(VapiStatus.Status.SUCCESS, history.getHeaderInfo(systemId, ref historyHeader).val);
                Assert.Equal(VapiMemoryCardDriveId.VAPI_DEVICE_ID_DRIVE1, historyHeader.settingId.deviceId);
                // History images are saved as .bmp files in the history folder.
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(root, "history"), "*.bmp"));

                Assert.Equal(VapiStatus.Status.SUCCESS, images.stopLog(systemId).val);
                Assert.Equal(VapiStatus.Status.SUCCESS, history.stopLog(systemId).val);
                // After stopLog the image header is no longer available.
                Assert.Equal(VapiStatus.Status.VAPIERROR_NOT_START, images.getHeaderInfo(systemId, ref imageHeader).val);
            }
            finally
            {
                images.removeCallback();
                history.removeCallback();
                VapiCommServices.getInstance().deleteSession(systemId);
                if (Directory.Exists(root)) Directory.Delete(root, true);
            }
        }
    }
}
