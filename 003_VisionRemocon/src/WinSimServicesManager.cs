using System.Globalization;
using Keyence.Ve.Interop;
using VisionRemocon.Utility;

namespace VisionRemocon
{
    /// <summary>
    /// The PC-side services: the machine locale, and the language in which file and folder
    /// names are converted for the controller.
    /// </summary>
    public class WinSimServicesManager
    {
        /// <summary>
        /// The single instance.
        /// </summary>
        private static WinSimServicesManager winSimServicesManager;

        /// <summary>
        /// Created on first use, with no lock, like the other managers.
        /// </summary>
        public static WinSimServicesManager getInstance()
        {
            if (winSimServicesManager == null)
            {
                winSimServicesManager = new WinSimServicesManager();
            }
            return winSimServicesManager;
        }

        /// <summary>
        /// The locale of the machine (the culture the system was installed with), not the
        /// display language the program runs in.
        /// </summary>
        public CultureInfo getLocale()
        {
            return CultureInfo.InstalledUICulture;
        }

        /// <summary>
        /// Chooses the language that can write the given path (MainUtility.CheckLanguageType) and
        /// makes the controller library convert file names in it. When no language can write the
        /// path, the conversion is left as it is and VAPIERROR_BAD_PARAM is returned.
        /// </summary>
        /// <param name="strPath">the log folder the controller writes to</param>
        public VapiStatus setConvertLanguage(string strPath)
        {
            VapiStatus status = new VapiStatus();
            VapiLanguageType languageType = MainUtility.CheckLanguageType(strPath);
            if (languageType == VapiLanguageType.VAPI_LANGTYPE_NONE)
            {
                Logger.writeLogOrDebug("!! WinSimServicesManager : setConvertLanguage no language can write : " + strPath);
                status.val = VapiStatus.Status.VAPIERROR_BAD_PARAM;
                return status;
            }

            status = VapiWinSimServices.getInstance().setConvertLanguage(languageType);
            Logger.writeLogOrDebug("!! WinSimServicesManager : setConvertLanguage : " + languageType + " status=" + status.val);
            return status;
        }
    }
}
