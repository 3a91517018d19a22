using System;
using Keyence.Ve.Interop;

namespace Examples
{
    /// <summary>
    /// 009: a controller record, a setting name read in two languages, a trigger parameter body and
    /// the PC simulator, all over the stand-in of the native controller library.
    /// </summary>
    public static class VapiExample
    {
        public static void Run()
        {
            using (var info = new VapiCommSystemInfo())
            {
                info._systemId = 1;
                info._controllerName = "Line 1 inspection";
                info._commDeviceType = VapiCommSystemInfo.CommDeviceType.ETHERNET;
                info._addressName = "127.0.0.1";
                info._portName = "8500";
                Console.WriteLine("controller record: " + info._systemId + " '" + info._controllerName + "' " + info._commDeviceType + " " + info._addressName + ":" + info._portName);
            }

            // The controller marks arrows and Greek letters with control codes; the English
            // converter shows them, the Japanese (Shift_JIS) one passes them through.
            var converter = VapiStringConvertController.getInstance();
            using (var header = new VapiImageLogHeader())
            {
                header.settingName = "CAM1 \u0012 \u0015";
                foreach (var language in new[] { VapiLanguageType.LANGUAGE_TYPE_ENGLISH, VapiLanguageType.LANGUAGE_TYPE_JAPANESE })
                {
                    converter.updateConvertLanguage(language);
                    Console.WriteLine("setting name in " + language + ": " + header.settingName.Replace("\u0012", "\\x12").Replace("\u0015", "\\x15"));
                }
            }

            using (var trigger = new VapiTriggerParamBody())
            {
                trigger.setIntervalTime(250);
                trigger.setEnable(VapiTriggerParamBody.DeviceId.TRG_PLC, false);
                Console.WriteLine("trigger: interval " + trigger.getIntervalTime() + " ms, PLC enabled " + trigger.getEnable(VapiTriggerParamBody.DeviceId.TRG_PLC)
                    + ", interval 1000 -> " + trigger.setIntervalTime(1000).val);
            }

            Console.WriteLine("simulator setConvertLanguage: " + VapiWinSimServices.getInstance().setConvertLanguage(VapiLanguageType.LANGUAGE_TYPE_JAPANESE).val);
        }
    }
}
