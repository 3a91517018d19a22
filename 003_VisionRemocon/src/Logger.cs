using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace VisionRemocon
{
    /// <summary>
    /// The program's log: one text file a day, VisionRemocon_yyyyMMdd.log, in the log folder that
    /// AppDef names (GetExceptionLogSaveDir), below the user's documents folder like the default
    /// log folder. Each line carries the time, the thread and the kind of entry. Writing never
    /// throws: a log that cannot be written is skipped.
    /// </summary>
    public static class Logger
    {
        private static readonly object lockObject = new object();

        /// <summary>
        /// The open log file; opened on the first entry, closed by closeFile_For_FormClose and
        /// opened again by a later entry.
        /// </summary>
        private static StreamWriter writer;
        private static string writerPath;

        /// <summary>
        /// General entry (exceptions and notices of the forms and models).
        /// </summary>
        public static void writeLog(string str)
        {
            write("LOG", str);
        }

        /// <summary>
        /// A user operation (menu, button, node click).
        /// </summary>
        public static void writeLogOperate(string str)
        {
            write("OPERATE", str);
        }

        /// <summary>
        /// Trace of the controller calls and callbacks; also sent to the debugger output.
        /// </summary>
        public static void writeLogOrDebug(string str)
        {
            Debug.WriteLine(str);
            write("DEBUG", str);
        }

        /// <summary>
        /// Steps of opening a form.
        /// </summary>
        public static void writeLog_For_FormShow(string str)
        {
            write("SHOW", str);
        }

        /// <summary>
        /// Steps of closing the main form.
        /// </summary>
        public static void writeLog_For_FormClose(string str)
        {
            write("CLOSE", str);
        }

        /// <summary>
        /// Closes the log file at the end of closing the main form.
        /// </summary>
        public static void closeFile_For_FormClose()
        {
            lock (lockObject)
            {
                closeWriter();
            }
        }

        /// <summary>
        /// The log folder: AppDef's relative folder, with its separators made the machine's, below
        /// the user's documents folder.
        /// </summary>
        internal static string getLogDirectory()
        {
            string strLogDir = Program.GetDefs().GetExceptionLogSaveDir().Replace('\\', Path.DirectorySeparatorChar);
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), strLogDir);
        }

        private static void write(string strKind, string str)
        {
            try
            {
                lock (lockObject)
                {
                    DateTime now = DateTime.Now;
                    string strPath = Path.Combine(getLogDirectory(), "VisionRemocon_" + now.ToString("yyyyMMdd") + ".log");
                    // A new day starts a new file.
                    if (writer == null || strPath != writerPath)
                    {
                        closeWriter();
                        Directory.CreateDirectory(Path.GetDirectoryName(strPath));
                        writer = new StreamWriter(new FileStream(strPath, FileMode.Append, FileAccess.Write, FileShare.ReadWrite), Encoding.UTF8);
                        writer.AutoFlush = true;
                        writerPath = strPath;
                    }
                    writer.WriteLine("[" + now.ToString("yyyy/MM/dd HH:mm:ss.fff") + "][" + Thread.CurrentThread.ManagedThreadId + "][" + strKind + "] " + str);
                }
            }
            catch (Exception)
            {
            }
        }

        private static void closeWriter()
        {
            try
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
            catch (Exception)
            {
            }
            writer = null;
            writerPath = null;
        }
    }
}
