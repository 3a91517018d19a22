/*
 * Keeps a run of bytes in unmanaged memory obtained through the UnmngdArray base, and reads and
 * writes it through raw pointers. Every constructor except the parameterless one sizes the buffer
 * with New, which releases any earlier buffer, allocates Length bytes and zeroes them. The copying
 * constructors then fill it from a managed byte[]. Max, Min and Average scan the whole buffer.
 * Clone, Copy and ToManagedArray move data with memcpy or Marshal.Copy, using byte counts equal to
 * element counts because each element is one byte.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace UnmngdMem
{
    [Serializable]
    public class Byte_Array : UnmngdArray, IByteArray
    {
        public Byte_Array(int Length)
        {
            this.New(Length);
        }

        public Byte_Array() : base()
        {
        }

        public Byte_Array(Array array)
        {
            this.New(array.Length);
            this.Copy(array);
        }

        protected Byte_Array(SerializationInfo info, StreamingContext context)
        {
            Deserialize(info, context);
        }

        /// <summary>
        /// The index is not checked: it must lie in 0..Length-1.
        /// </summary>
        public unsafe byte this[int index]
        {
            get
            {
                byte* ptr = (byte*)(IntPtr)_ArrayPtr;

                return ptr[index];
            }
            set
            {
                byte* ptr = (byte*)(IntPtr)_ArrayPtr;

                ptr[index] = value;
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public unsafe byte Max
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    throw new Exception();
                // Seeded from the first element so an all-255 array returns 255; an empty array
                // throws.
                Byte max = 0;
                byte* ptr = (byte*)(IntPtr)_ArrayPtr;
                max = ptr[0];
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (ptr[i] > max)
                    {
                        max = ptr[i];
                    }
                }

                return max;
            }
        }

        /// <summary>
        /// 最小値
        /// </summary>
        public unsafe byte Min
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    throw new Exception();
                // Seeded the same way as Max, so {7, 3, 9} gives 3.
                Byte min = 0;
                byte* ptr = (byte*)(IntPtr)_ArrayPtr;
                min = ptr[0];
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (ptr[i] < min)
                    {
                        min = ptr[i];
                    }
                }
                return min;
            }
        }

        /// <summary>
        /// 平均値
        /// </summary>
        public unsafe double Average
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    new Exception();
                // The sum is kept in a double, so a long run of bytes can't overflow it; {1, 2, 4}
                // gives 7 / 3 ≈ 2.33.
                double sum = 0;
                byte* ptr = (byte*)(IntPtr)_ArrayPtr;
                for (int i = 0; i < _ArrayLen; i++)
                {
                    sum += ptr[i];
                }

                return sum / _ArrayLen;
            }
        }



        public Byte_Array Clone()
        {
            // A fresh buffer of the same length gets Length bytes copied in, so later writes to
            // either array don't affect the other.
            Byte_Array clone = new Byte_Array(_ArrayLen);
            memcpy(clone.Ptr, Ptr, Length);
            return clone;
        }

        public override void New(int Length)
        {
            // Any current buffer is released first, so calling New on a live array discards its
            // contents. A Length of zero or less leaves the array empty with a zero pointer.
            Dispose();
            if (Length > 0)
            {
                _ArrayPtr = Allocate(Length);
                _ArrayLen = Length;
                // Zeroes the fresh buffer, since Marshal.AllocHGlobal returns uninitialized
                // memory.
                Clear();
            }
        }


        public override void Clear()
        {
            if (_ArrayPtr == null || _ArrayLen <= 0)
                return;
            memset(Ptr, 0, Length);
        }

        public override void Copy(Array source)
        {
            if (_ArrayPtr != (IntPtr)0)
            {
                // Copies as many bytes as both arrays hold: a 10-byte source into a 4-byte array
                // copies 4, and a 2-byte source leaves bytes 2 and up unchanged. A source that
                // isn't a byte[] fails the cast.
                int length = Math.Min(source.Length, Length);
                Marshal.Copy((byte[])source, 0, _ArrayPtr, length);
            }
        }

        public override void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
        {
            if (((sourceIndex + length) > Length) || ((destinationIndex + length) > destination.Length))
            {
                throw new Exception();
            }

            // The element size is one byte, so the indexes and length serve directly as byte
            // offsets and byte count.
            memcpy(destination.Ptr + destinationIndex, Ptr + sourceIndex, length);
        }

        public override Array ToManagedArray()
        {
            // An empty array yields a zero-length byte[].
            Byte[] ManagedArray = new Byte[_ArrayLen];
            if (_ArrayPtr != (IntPtr)0)
                Marshal.Copy(_ArrayPtr, ManagedArray, 0, _ArrayLen);
            return ManagedArray;
        }

        public override int SizeofElement
        {
            get
            {
                return 1;
            }
        }
    }

}
