/*
 * Stores the contents of one unmanaged array in a randomly named file under a fixed subfolder of
 * the user temp path. Raw Win32 file calls copy the array's memory into the file and back. Each
 * instance gets its own file name at construction. Derived classes must call CreateFile before
 * SaveToFile or LoadMemoryFromFile, because those two open the file only if it already exists. The
 * class also keeps the lock count and lock mode that derived classes update inside their own
 * lock(this) blocks. File errors are never thrown; they are written to an optional log and
 * otherwise ignored.
 */
using System;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;

namespace UnmngdMem.LockableMemory
{
    [Serializable]
    public abstract class FileMappedArray : IDisposable
    {
        #region Win API

        /// <summary>
        /// Win32 imports; the Read and Write calls move memory straight between the file and the
        /// array's pointer, with no managed copy.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile", SetLastError = true)]
        static extern IntPtr CreateFile(
    string lpFileName,
    uint dwDesiredAccess,
    uint dwShareMode,
    IntPtr lpSecurityAttributes,
    uint dwCreationDisposition,
    uint dwFlagsAndAttributes,
    IntPtr hTemplateFile);

        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", SetLastError = false)]
        static extern Boolean CloseHandle(
            IntPtr hObject);

        [DllImport("kernel32.dll", EntryPoint = "WriteFile")]
        static extern Boolean WriteFile(
            IntPtr hFile,
            IntPtr lpBuffer,
            uint nNumberOfBytesToWrite,
            out uint lpNumberOfBytesWritten,
            IntPtr lpOverlapped);


        [DllImport("kernel32.dll", EntryPoint = "ReadFile")]
        static extern Boolean ReadFile(
            IntPtr hFile,
            IntPtr lpBuffer,
            uint nNumberOfBytesToRead,
            out uint lpNumberOfBytesRead,
            IntPtr lpOverlapped);

        /// <summary>
        /// Standard Win32 access, creation and attribute flags used by the CreateFile calls below.
        /// </summary>
        const uint GENERIC_READ = 0x80000000;

        const uint GENERIC_WRITE = 0x40000000;

        const uint CREATE_ALWAYS = 2;

        const uint OPEN_EXISTING = 3;

        const uint FILE_ATTRIBUTE_NORMAL = 0x80;

        /// <summary>
        /// Compared against the returned handle, since CreateFile reports failure with this value
        /// rather than with zero.
        /// </summary>
        const int INVALID_HANDLE_VALUE = -1;
        #endregion

        /// <summary>
        /// Subfolder of Path.GetTempPath() that holds every backing file.
        /// </summary>
        [NonSerialized]
        const string _TempFolder   = @"VK_Analyzer\";

        /// <summary>
        /// Logging is enabled only when this file already exists under the temp path.
        /// </summary>
        [NonSerialized]
        const string _LogFilePath  = @"vk3log\vk3.log";

        /// <summary>
        /// Full path of this instance's backing file; set to an empty string once the file has been
        /// deleted.
        /// </summary>
        [NonSerialized]
        protected string  _FileName;

        [NonSerialized]
        private string    _LogFileName;

        [NonSerialized]
        private bool      _isLogOutput;

        /// <summary>
        /// Number of outstanding locks; it is not synchronized here, so derived classes change it
        /// only inside lock(this).
        /// </summary>
        private int       _lockCount;

        /// <summary>
        /// Stays READWRITE once it is set, until a derived Unlock resets it to NONE.
        /// </summary>
        protected LockMode _lockMode;

        /// <summary>
        /// Once true, loads and saves return immediately and Dispose does nothing.
        /// </summary>
        private bool      _isDisposed;

        #region constructor

        public FileMappedArray()
        {
            // Picks the file name only; the file itself is created later by CreateFile.
            _FileName                  = GetRandomFileName();
            _isLogOutput               = IsExistLogFile();
        }
        #endregion

        #region method
        private string GetRandomFileName()
        {
            string folderPath          = Path.GetTempPath();
            // GetTempPath ends with a separator, so plain concatenation gives a valid folder path.
            folderPath                += _TempFolder;

            CreateFolder(folderPath);
            
            // Path.GetRandomFileName gives a random name, so instances do not share files.
            string filepath            = folderPath + Path.GetRandomFileName();
            return filepath;
        }

        private bool IsExistLogFile()
        {
            string logFileName         = Path.GetTempPath() + _LogFilePath;
            FileInfo info              = new FileInfo(logFileName);

            if (info.Exists)
            {
                // Remembered so each log line can append to the same file.
                _LogFileName          = logFileName;
                return true;
            }

            _LogFileName              = string.Empty;
            return false;
        }

        private void CreateFolder(string path)
        {
            DirectoryInfo directoryInfo = new DirectoryInfo(path);
            if (directoryInfo.Exists)
                return;

            directoryInfo.Create();
        }

        protected void CreateFile()
        {
            // CREATE_ALWAYS makes an empty file, or truncates an existing one. The handle is
            // closed at once, so this only makes sure the file exists for the later OPEN_EXISTING
            // calls.
            IntPtr handle              = CreateFile(
                                       _FileName,
                                       GENERIC_READ | GENERIC_WRITE,
                                       0,
                                       IntPtr.Zero,
                                       CREATE_ALWAYS,
                                       FILE_ATTRIBUTE_NORMAL,
                                       IntPtr.Zero);
            if (handle == (IntPtr)INVALID_HANDLE_VALUE)
            {
                // A failure is only logged; the constructor goes on and later loads and saves then
                // fail to open the file.
                WriteLineLog("ERROR!! CreateFile()");
                return;
            }
            if (handle != IntPtr.Zero)
                CloseHandle(handle);

            WriteLineLog("Create");
        }

        protected void DeleteFile()
        {
            FileInfo fileInfo          = new FileInfo(_FileName);
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
                WriteLineLog("Delete");
                // The name is cleared only when a file was actually removed.
                _FileName              = string.Empty;
            }
        }

        protected void LoadMemoryFromFile(IUnmngdArray array)
        {
            // Leaves the array as it was allocated if the object is already disposed.
            if (_isDisposed)
            {
                return;
            }
            // Share mode 0 keeps other handles out of the file while the read is in progress.
            IntPtr handle              = CreateFile(
                                       _FileName,
                                       GENERIC_READ,
                                       0,
                                       IntPtr.Zero,
                                       OPEN_EXISTING,
                                       FILE_ATTRIBUTE_NORMAL,
                                       IntPtr.Zero);
            if (handle == (IntPtr)INVALID_HANDLE_VALUE)
            {
                WriteLineLog("ERROR!! LoadMemoryFromFile() - OpenFile");
                return;
            }
            // The byte count is elements times element size; for example, 1,000,000 doubles need
            // 8,000,000 bytes.
            uint size                  = (uint)(array.Length * array.SizeofElement);
            uint readsize              = 0;

            bool statas                = ReadFile(
                                       handle,
                                       array.Ptr,
                                       size,
                                       out readsize,
                                       IntPtr.Zero);
            // The handle is closed before the result is checked, so it is released on both success
            // and failure.
            CloseHandle(handle);

            // A short read counts as a failure, but it is only logged.
            if (!statas || size != readsize)
            {
                WriteLineLog("ERROR!! LoadMemoryFromFile() - ReadFile");
                return;
            }

            // Integer division truncates; for example, 8,000,000 bytes are logged as 7[MB].
            WriteLineLog("Load " + (readsize / 1024 / 1024) + "[MB]");
        }

        protected void SaveToFile(IUnmngdArray array)
        {
            if (_isDisposed)
            {
                return;
            }
            // OPEN_EXISTING requires the file made by CreateFile; writing starts at offset 0.
            IntPtr handle              = CreateFile(
                                       _FileName,
                                       GENERIC_WRITE,
                                       0,
                                       IntPtr.Zero,
                                       OPEN_EXISTING,
                                       FILE_ATTRIBUTE_NORMAL,
                                       IntPtr.Zero);
            if(handle == (IntPtr)INVALID_HANDLE_VALUE)
            {
                WriteLineLog("ERROR!! SaveToFile() - OpenFile");
                return;
            }

            uint size                  = (uint)((array.Length * array.SizeofElement));
            uint writesize             = 0;
            bool statas                = WriteFile(
                                       handle,
                                       array.Ptr,
                                       size,
                                       out writesize,
                                       IntPtr.Zero);
            CloseHandle(handle);

            // A short or failed write is only logged; the caller is not told.
            if (!statas || size != writesize)
            {
                WriteLineLog("ERROR!! SaveToFile() - WriteFile");
                return;
            }

            WriteLineLog("Save " + (writesize / 1024 / 1024) + "[MB]");
        }

        private void WriteLineLog(string str)
        {
            if (_isLogOutput)
            {
                DateTime date          = DateTime.Now;
                // Each line carries the local time and the file name in angle brackets, so lines
                // from many instances in the shared log can be told apart.
                string logString       = date.ToString() + " <" + Path.GetFileName(_FileName) + "> " + str;

                // Opens the log in append mode with ASCII encoding for every line and closes it
                // right after.
                using (StreamWriter sw = new StreamWriter(_LogFileName, true, Encoding.ASCII, 512))
                {
                    sw.WriteLine(logString);
                }
            }
        }

        protected bool IsLocked
        {
            get
            {
                // True while at least one Lock() has no matching Unlock().
                return (_lockCount > 0);
            }
        }
        
        protected void LockCountIncrement()
        {
            ++_lockCount;
        }

        protected void LockCountDecrement()
        {
            --_lockCount;
        }

        protected void ChangeLockMode(LockMode mode)
        {
            if (mode == LockMode.NONE)
            {
                // NONE is logged as an error but is still assigned below when the current mode is
                // not READWRITE.
                WriteLineLog("ERROR!! ChangeLockMode()");
            }
            // READWRITE wins over later requests. Example: Lock(READWRITE) followed by a lock in
            // another mode keeps READWRITE, while a lock in another mode followed by
            // Lock(READWRITE) upgrades to READWRITE.
            if (_lockMode != LockMode.READWRITE)
            {
                _lockMode = mode;
            }
        }

        #endregion



        #region IDisposable メンバ

        public virtual void Dispose()
        {
            // Makes repeated calls, such as an explicit Dispose followed by the finalizer, do
            // nothing.
            if (_isDisposed)
            {
                return;
            }

            // Outstanding locks are logged, but the file is deleted anyway.
            if (_lockCount != 0)
            {
                WriteLineLog("ERROR!! Dispose() _lockCount != 0");
            }
            this.DeleteFile();

            _isDisposed = true;
        }

        #endregion
    }
}
