using System;
using System.IO;

namespace VisionRemocon
{
    /// <summary>
    /// Writes the exceptions the program reports (MainScreenForm.ExceptionLogWrite) to
    /// Exception_yyyyMMdd.log in the log folder AppDef names (see Logger.getLogDirectory).
    /// </summary>
    public class ErrorCommon
    {
        /// <summary>
        /// The single instance.
        /// </summary>
        private static ErrorCommon errorCommon;

        private readonly object lockObject = new object();

        /// <summary>
        /// Created on first use, with no lock, like the other managers.
        /// </summary>
        public static ErrorCommon getInstance()
        {
            if (errorCommon == null)
            {
                errorCommon = new ErrorCommon();
            }
            return errorCommon;
        }

        /// <summary>
        /// Appends the time, the title and the whole exception (type, message, stack, inner
        /// exceptions) to the exception log. A log that cannot be written is skipped.
        /// </summary>
        /// <param name="strTitle">what was running, e.g. the program name and "ThreadException"</param>
        /// <param name="ex">the exception</param>
        public void ExceptionLog(string strTitle, Exception ex)
        {
            try
            {
                lock (lockObject)
                {
                    DateTime now = DateTime.Now;
                    string strDir = Logger.getLogDirectory();
                    Directory.CreateDirectory(strDir);
                    string strPath = Path.Combine(strDir, "Exception_" + now.ToString("yyyyMMdd") + ".log");
                    File.AppendAllText(strPath, "[" + now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "] " + strTitle + Environment.NewLine
                        + ex + Environment.NewLine + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
