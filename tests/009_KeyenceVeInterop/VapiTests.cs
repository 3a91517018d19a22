/*
 * Tests the managed wrappers around the vision controller's native API by writing through
 * properties and methods and reading the results back from the same native memory. The string
 * tests switch a shared singleton converter between languages and check how native bytes decode
 * and how overlong names are handled. Every such test restores the OS language in a finally block
 * so later tests start from the default. The memory tests cover points, rectangles, time, array
 * views, variants and parameter records, each disposed by a using block. The callback tests drive
 * the native callback entry points directly and check that the static managed delegates receive
 * the translated arguments.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Keyence.Ve.Interop;
using Xunit;

namespace Tests.KeyenceVeInteropTests
{
    /// <summary>Everything that switches the shared string converter's language stays in this class.</summary>
    public class VapiStringConversionTests
    {
        /// <summary>
        /// Encodes the text in the given code page, copies it into unmanaged memory and returns
        /// what the wrapper decodes from that pointer. The language must be set first because
        /// decoding uses the converter of the current language.
        /// </summary>
        private static unsafe string ReadNative(VapiLanguageType language, Encoding encoding, string text)
        {
            VapiStringConvertController.getInstance().updateConvertLanguage(language);
            // The appended NUL is encoded as well, so the native copy is terminated and the
            // allocation below includes the terminator.
            byte[] bytes = encoding.GetBytes(text + "\0");
            IntPtr native = Marshal.AllocHGlobal(bytes.Length);
            try
            {
                Marshal.Copy(bytes, 0, native, bytes.Length);
                return Module1.sj(Module1.si(), native);
            }
            finally
            {
                // Freeing in finally releases the buffer even when decoding throws.
                Marshal.FreeHGlobal(native);
            }
        }

        [Fact]
        public void NativeTextIsDecodedWithTheConverterOfTheCurrentLanguage()
        {
            try
            {
                Assert.Equal("検査設定", ReadNative(VapiLanguageType.LANGUAGE_TYPE_JAPANESE, Encoding.GetEncoding(932), "検査設定"));
                Assert.Equal("检测设置", ReadNative(VapiLanguageType.LANGUAGE_TYPE_SIMPLIFIED_CHINESE, Encoding.GetEncoding(54936), "检测设置"));
                // The English converter shows the controller's symbol codes, the Japanese one keeps them.
                Assert.Equal("X→θ", ReadNative(VapiLanguageType.LANGUAGE_TYPE_ENGLISH, Encoding.ASCII, "X\u0012\u0015"));
                Assert.Equal("X\u0012\u0015", ReadNative(VapiLanguageType.LANGUAGE_TYPE_JAPANESE, Encoding.ASCII, "X\u0012\u0015"));
                // An out-of-range language value is reported through the returned status's val
                // rather than by an exception.
                Assert.Equal(VapiStatus.Status.INVALID_PARAM, VapiStringConvertController.getInstance().updateConvertLanguage((VapiLanguageType)13).val);
            }
            finally
            {
                // The converter is a process-wide singleton, so leaving it on another language
                // would change how other tests decode text.
                VapiStringConvertController.getInstance().updateConvertLanguage(VapiLanguageType.LANGUAGE_TYPE_OS);
            }
        }

        [Fact]
        public void OverlongSettingNameIsRejectedExceptInChineseWhereItIsCut()
        {
            string name = new string('A', 70);
            try
            {
                using (var header = new VapiImageLogHeader())
                {
                    header.settingName = "CAM1";
                    VapiStringConvertController.getInstance().updateConvertLanguage(VapiLanguageType.LANGUAGE_TYPE_ENGLISH);
                    // Under English a 70-character name throws, and the next assertion shows the
                    // earlier value is left in place.
                    Assert.Throws<IndexOutOfRangeException>(() => header.settingName = name);
                    Assert.Equal("CAM1", header.settingName);
                    VapiStringConvertController.getInstance().updateConvertLanguage(VapiLanguageType.LANGUAGE_TYPE_SIMPLIFIED_CHINESE);
                    // Under Simplified Chinese the same name is accepted and, as the assertion
                    // shows, only its first 60 characters are kept.
                    header.settingName = name;
                    Assert.Equal(name.Substring(0, 60), header.settingName);
                }
            }
            finally
            {
                VapiStringConvertController.getInstance().updateConvertLanguage(VapiLanguageType.LANGUAGE_TYPE_OS);
            }
        }
    }

    public class VapiNativeMemoryTests
    {
        [Fact]
        public void PointsAndRectanglesComputeOverTheirNativeFields()
        {
            using (var point = new VapiPoint(3, 4))
            using (var other = new VapiPoint())
            {
                Assert.False(point.isEqual(other));
                // set copies the coordinates of the other point, after which isEqual compares them
                // as equal.
                other.set(point);
                Assert.True(point.isEqual(other));
                Assert.Equal(4, other.y);
            }
            // The corners are given reversed: 30,40 then 10,0.
            using (var rect = new VapiRect(30, 40, 10, 0))
            using (var clip = new VapiRect(0, 0, 20, 20))
            {
                // normalize swaps the edges so left is at most right and top is at most bottom,
                // giving 10,0,30,40 and a width of 30 - 10 = 20.
                rect.normalize();
                Assert.Equal(new[] { 10, 0, 30, 40 }, new[] { rect.left, rect.top, rect.right, rect.bottom });
                Assert.Equal(20, rect.getWidth());
                // Clipping 10,0,30,40 to 0,0,20,20 keeps the overlap 10,0,20,20.
                rect.intersectRect(clip);
                Assert.Equal(new[] { 10, 0, 20, 20 }, new[] { rect.left, rect.top, rect.right, rect.bottom });
                // setHeight moves the bottom edge to top plus height, so 0 + 5 = 5.
                rect.setHeight(5);
                Assert.Equal(5, rect.bottom);
                // A rectangle that does not overlap leaves an empty result, which isNullRect
                // reports.
                rect.intersectRect(new VapiRect(50, 50, 60, 60));
                Assert.True(rect.isNullRect());
            }
        }

        [Fact]
        public void TimeIsSevenIntsAndValidOnlyAsADate()
        {
            using (var time = new VapiTime())
            {
                // A freshly constructed time is not a valid date.
                Assert.False(time.isValid());
                time.year = 2024;
                time.month = 2;
                // 29 February 2024 is accepted because 2024 is a leap year.
                time.day = 29;
                time.hour = 23;
                time.minute = 59;
                time.second = 58;
                // 3000000000 exceeds int.MaxValue, so tick holds an unsigned value, as the
                // 3000000000u comparison confirms.
                time.tick = 3000000000;
                Assert.True(time.isValid());
                Assert.Equal(3000000000u, time.tick);
                // A minute of 60 is out of range, so the time becomes invalid again.
                time.minute = 60;
                Assert.False(time.isValid());
            }
        }

        [Fact]
        public void ArrayViewsReadAndWriteTheRecordTheyLieIn()
        {
            using (var history = new VapiHistoryInfo())
            {
                // The property returns a view over the record's own memory, so writes through it
                // show up in later reads of the property.
                Vapi_char_Array judgement = history.cameraJudgement;
                judgement[3] = 1;
                Assert.Equal(1, history.cameraJudgement[3]);
                Assert.Equal(0, judgement[0]);
                // Index 4 is past the end of this view, so it throws, while index 3 above
                // succeeds.
                Assert.Throws<IndexOutOfRangeException>(() => judgement[4]);
                history.time.year = 2023;
                Assert.Equal(2023, history.time.year);
            }
            using (var pattern = new VapiDispPatternProperty())
            {
                Vapi_BOOL_Array flags = pattern.userPermissionFlag;
                flags[4] = true;
                Assert.True(pattern.userPermissionFlag[4]);
                Assert.False(flags[0]);
            }
        }

        [Fact]
        public void VariantArraysHoldTheirElementsAndRefuseASecondValue()
        {
            using (var variant = new VapiVariant())
            {
                Assert.Equal(VapiVariantType.TYPE_UNDEFINED, variant.type);
                // createArray sets the element type, the array flag and the length at once.
                Assert.Equal(VapiStatus.Status.SUCCESS, variant.createArray(VapiVariantType.TYPE_INTA, 3).val);
                Assert.Equal(VapiVariantType.TYPE_INTA, variant.type);
                Assert.True(variant.bIsArray);
                Assert.Equal(3, variant.length);
                VapiVariant.Integer values = variant.ival;
                for (int i = 0; i < 3; i++)
                {
                    // Yields -5, 5 and 15 for i = 0, 1 and 2.
                    values[i].val = 10 * i - 5;
                }
                Assert.Equal(new[] { -5, 5, 15 }, new[] { variant.ival[0].val, variant.ival[1].val, variant.ival[2].val });
                Assert.Throws<IndexOutOfRangeException>(() => values[3]);
                // A variant that already holds an array refuses a second createArray and keeps its
                // current contents.
                Assert.Equal(VapiStatus.Status.INVALID_OPERATION, variant.createArray(VapiVariantType.TYPE_DOUBLEA, 2).val);
            }
            using (var variant = new VapiVariant())
            {
                variant.createArray(VapiVariantType.TYPE_DOUBLEA, 2);
                variant.dval[1].val = 2.5;
                Assert.Equal(2.5, variant.dval[1].val);
                // With a double array only dval is available and ival returns null.
                Assert.Null(variant.ival);
            }
        }

        [Fact]
        public void FileNameParameterSettersWriteWhereTheRawPropertiesRead()
        {
            using (var param = new VapiFileNameParam())
            {
                // The setters report status and write the same fields that the underscore-prefixed
                // properties read.
                Assert.Equal(VapiStatus.Status.SUCCESS, param.setSubFolderFileCount(250).val);
                Assert.Equal(VapiStatus.Status.SUCCESS, param.setFixedFileNameBody("IMG").val);
                Assert.Equal(250, param._subFolderFileCount);
                Assert.Equal("IMG", param._fixedFileNameBody);
                param._maxSequenctialNumber = 77;
                Assert.Equal(77, param.getMaxSequenctialNumber());
                // 10001 is above the accepted count, so the setter returns OUT_OF_RANGE.
                Assert.Equal(VapiStatus.Status.OUT_OF_RANGE, param.setSubFolderFileCount(10001).val);
                // A 64-character body is refused, and the next line shows the earlier body is
                // kept.
                Assert.NotEqual(VapiStatus.Status.SUCCESS, param.setFixedFileNameBody(new string('x', 64)).val);
                Assert.Equal("IMG", param.getFixedFileNameBody());
            }
        }

        [Fact]
        public void ControllerRecordKeepsItsFieldsAndRefusesAnOverlongName()
        {
            using (var info = new VapiCommSystemInfo())
            {
                info._systemId = 7;
                info._controllerName = new string('n', 256);
                info._addressName = "controller-7";
                info._portName = "8500";
                info._commDeviceType = VapiCommSystemInfo.CommDeviceType.USB;
                // 256 characters fit the name field, 257 throw, and the stored name is unchanged.
                Assert.Throws<IndexOutOfRangeException>(() => info._controllerName = new string('n', 257));
                Assert.Equal(new string('n', 256), info._controllerName);
                Assert.Equal("controller-7:8500", info._addressName + ":" + info._portName);
                Assert.Equal(VapiCommSystemInfo.CommDeviceType.USB, info._commDeviceType);
                Assert.Equal(7, info._systemId);
            }
        }
    }

    /// <summary>
    /// Tests in one xUnit collection do not run in parallel with each other, which matters because
    /// the callback delegates are static.
    /// </summary>
    [Collection("Vapi callbacks")]
    public class VapiCallbackTests
    {
        [Fact]
        public void NativeEventsReachTheServiceDelegate()
        {
            var received = new ManualResetEvent(false);
            object[] got = null;
            // The service singleton is created before its static delegate is assigned and the
            // native callback is invoked.
            VapiCommRemoteFileService.getInstance();
            VapiCommRemoteFileService.callBackFunc = (systemId, eventType, status) =>
            {
                got = new object[] { systemId, eventType, status.val };
                received.Set();
            };
            Module1.JalderiaCommRemoteFileService_Callback(3, 1, (JalderiaStatus)VapiStatus.Status.TIMEOUT);
            // Waiting on the event lets delivery happen on another thread and fails the test after
            // 5000 ms.
            Assert.True(received.WaitOne(5000));
            // The raw event type 1 arrives as CALLBACK_REMOTE_FILE_DOWNLOAD_FILE, and the status
            // cast through JalderiaStatus comes back as TIMEOUT.
            Assert.Equal(new object[] { 3, VapiCommRemoteFileService.CallbackEventType.CALLBACK_REMOTE_FILE_DOWNLOAD_FILE, VapiStatus.Status.TIMEOUT }, got);

            VapiStatus desktopStatus = default(VapiStatus);
            VapiCommRemoteDesktopService.callBackFunc = (systemId, status) => desktopStatus = status;
            Module1.JalderiaCommRemoteDesktopService_Callback(2, (JalderiaStatus)VapiStatus.Status.NOT_FOUND);
            // This assertion runs right after the call without waiting, so it expects the desktop
            // delegate to have run on the calling thread.
            Assert.Equal(VapiStatus.Status.NOT_FOUND, desktopStatus.val);
        }
    }
}
