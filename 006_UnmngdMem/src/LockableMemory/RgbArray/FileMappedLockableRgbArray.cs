/*
 * Keeps RGB image data in a backing file and gives it an unmanaged Rgb_Array only while locked.
 * Each non-private constructor stores BitDepth, Width and Height, calls CreateFile, and writes the
 * starting contents. The first Lock rebuilds the buffer from those three values and reads it from
 * the file, and nested locks share it. The last Unlock saves the buffer in READWRITE mode and then
 * frees it. Serialization stores the live buffer plus the three dimensions, so the instance must
 * be locked when serialized.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace UnmngdMem.LockableMemory.RgbArray
{
    [Serializable()]
    internal class FileMappedLockableRgbArray : FileMappedArray, ILockableRgbArray
    {
        /// <summary>
        /// Key names under which GetObjectData stores values and the deserialization constructor
        /// reads them back; the two must stay in step.
        /// </summary>
        private const string _ArrayName = "intarray";
        private const string _BitDepthName = "bitdepth";
        private const string _WidthName = "width";
        private const string _HeightName = "height";

        private Rgb_Array _rgbArray = null;
        private int _BitDepth = 0;
        private int _Width = 0;
        private int _Height = 0;

        public int Length {
            get {
                // The product of all three values: BitDepth 3, Width 640 and Height 480 give
                // 921600. After Dispose it is 0.
                return _BitDepth * _Width * _Height;
            }
        }

        public int Width {
            get {
                return _Width;
            }
        }

        public int Height {
            get {
                return _Height;
            }
        }

        public int BitDepth {
            get {
                return _BitDepth;
            }
        }
        
        private FileMappedLockableRgbArray(){}

        internal FileMappedLockableRgbArray(Rgb_Array array)
            : base()
        {
            _BitDepth = array.BitDepth;
            _Width = array.Width;
            _Height = array.Height;
            // The file is created before the contents are saved into it.
            CreateFile();
            SaveToFile(array);
        }

        internal FileMappedLockableRgbArray(int BitDepth, int Width, int Height)
            : base()
        {
            _BitDepth = BitDepth;
            _Width = Width;
            _Height = Height;
            CreateFile();
            // The temporary buffer is saved and disposed, so no unmanaged memory is held after
            // construction.
            using (Rgb_Array newArray = new Rgb_Array(BitDepth, Width, Height))
            {
                SaveToFile(newArray);
            }
        }

        internal FileMappedLockableRgbArray(System.Array array, int BitDepth, int Width, int Height)
            : base()
        {
            _BitDepth = BitDepth;
            _Width = Width;
            _Height = Height;
            CreateFile();
            // The managed data is first copied into a temporary Rgb_Array and then written to the
            // file.
            using (Rgb_Array newArray = new Rgb_Array(array, BitDepth, Width, Height)) {
                SaveToFile(newArray);
            }
        }
        
        protected FileMappedLockableRgbArray(SerializationInfo info, StreamingContext context)
            : base()
        {
            // The file must exist before the restored buffer is saved. The buffer is then
            // disposed, leaving the instance unlocked.
            CreateFile();

            _rgbArray = (Rgb_Array)info.GetValue(_ArrayName, typeof(Rgb_Array));
            _BitDepth = info.GetInt32(_BitDepthName);
            _Width = info.GetInt32(_WidthName);
            _Height = info.GetInt32(_HeightName);
            if (_rgbArray != null){
                 SaveToFile(_rgbArray);
                _rgbArray.Dispose();
                _rgbArray = null;
            }
        }

        ~FileMappedLockableRgbArray()
        {
            Dispose();
        }

        public Rgb_Array Lock(LockMode mode)
        {
            lock (this)
            {
                // Runs on every Lock, nested ones included, before the count is checked.
                ChangeLockMode(mode);
                // Only the first lock allocates: a stale buffer is disposed, and a new one built
                // from the stored dimensions is read from the file.
                if (!IsLocked)
                {
                    if (_rgbArray != null){
                        _rgbArray.Dispose();
                    }
                    _rgbArray = new Rgb_Array(_BitDepth, _Width, _Height);
                    LoadMemoryFromFile(_rgbArray);
                }
                this.LockCountIncrement();
                // Every concurrent holder shares this one buffer.
                return _rgbArray;
            }
        }

        public void Unlock(ref Rgb_Array array)
        {
            lock (this)
            {
                // The caller's reference is cleared, because the buffer may be disposed below.
                array = null;

                LockCountDecrement();
                // On the last unlock, data is written back only in READWRITE mode, before
                // disposal. The mode then resets to NONE.
                if (!IsLocked)
                {
                    if (_rgbArray != null){
                        if (_lockMode == LockMode.READWRITE){
                            SaveToFile(_rgbArray);
                        }
                        _rgbArray.Dispose();
                    }
                    _rgbArray = null;
                    _lockMode = LockMode.NONE;
                }
            }
        }

        public override void Dispose()
        {
            lock (this)
            {
                // The base is disposed first, then any live buffer; zeroing the dimensions makes
                // Length 0.
                base.Dispose();

                if (_rgbArray != null){
                    _rgbArray.Dispose();
                }
                _BitDepth = 0;
                _Width = 0;
                _Height = 0;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Throws unless locked, because only a locked instance has a buffer to store.
            if (!IsLocked){
                throw new Exception("シリアライズの前にLock()を行って下さい");
            }
            info.AddValue(_ArrayName, _rgbArray, typeof(Rgb_Array));
            info.AddValue(_BitDepthName, _BitDepth, typeof(int));
            info.AddValue(_WidthName, _Width, typeof(int));
            info.AddValue(_HeightName, _Height, typeof(int));
        }
    }
}
