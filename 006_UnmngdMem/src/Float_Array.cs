/*
 * Holds 32-bit floats in unmanaged memory through UnmngdArray, four bytes per element, reached
 * through float pointers. New frees any earlier buffer, allocates 4 × Length bytes and zeroes
 * them. The array constructors then copy from a managed float[], while the byte[] constructor
 * copies raw bytes into the float slots. Max and Min are seeded from the first element and throw
 * on an empty array, Average sums in double, and Dump writes the values to a text file, one per
 * line.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace UnmngdMem
{
    [Serializable]
    public class Float_Array : UnmngdArray
    {
        public Float_Array(int Length)
        {
            this.New(Length);
        }

        public Float_Array()
            : base()
        {
        }

        public Float_Array(Array array)
        {
            this.New(array.Length);
            this.Copy(array);
        }

        /// <summary>
        /// Reinterprets raw bytes as floats in the machine's native byte order. With Length 2, a
        /// 10-byte array copies only its first 8 bytes, and a 6-byte array fills the first float
        /// and two bytes of the second, whose other bytes stay zero from New.
        /// </summary>
        public Float_Array(byte[] array, int Length)
        {
            this.New(Length);
            Marshal.Copy(array, 0, _ArrayPtr, Math.Min(array.Length, _ArrayLen * 4));
        }

        protected Float_Array(SerializationInfo info, StreamingContext context)
        {
            Deserialize(info, context);
        }

        /// <summary>
        /// The index is not checked against Length.
        /// </summary>
        public unsafe float this[int index]
        {
            get
            {
                float* ptr = (float*)(IntPtr)_ArrayPtr;

                return ptr[index];
            }
            set
            {
                float* ptr = (float*)(IntPtr)_ArrayPtr;

                ptr[index] = value;
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public unsafe float Max
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    throw new Exception();
                
                Single max = 0f;
                float* ptr = (float*)(IntPtr)_ArrayPtr;
                // Seeded from element 0. Any comparison with NaN is false, so a NaN at index 0
                // stays as the result, and NaN elements elsewhere are never picked.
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
        public unsafe float Min
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    throw new Exception();
                
                Single min = 0f;
                float* ptr = (float*)(IntPtr)_ArrayPtr;
                // Uses the same seeding as Max: {2.5, -1, 4} gives -1.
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
                // Accumulates in double, and NaN elements are not skipped, so a single NaN makes
                // the average NaN.
                double sum = 0;
                float* ptr = (float*)(IntPtr)_ArrayPtr;
                for (int i = 0; i < _ArrayLen; i++)
                {
                    sum += ptr[i];
                }

                return sum / _ArrayLen;
            }
        }

        public override void New(int Length)
        {
            Dispose();
            if (Length > 0)
            {
                // Allocates four bytes per float, matching SizeofElement, so the pressure removed
                // in Dispose equals what Allocate added.
                _ArrayPtr = Allocate(4 * Length);
                _ArrayLen = Length;
                Clear();
            }
        }


        public override unsafe void Clear()
        {
            if (_ArrayPtr == null || _ArrayLen <= 0)
                return;
            float* ptr = (float*)(IntPtr)_ArrayPtr;
            for (int i = 0; i < _ArrayLen; i++)
            {
                ptr[i] = 0.0f;
            }
        }

        public unsafe Float_Array Clone()
        {
            // A fresh buffer of the same length is filled element by element, so the clone shares
            // no memory with this array.
            Float_Array clone = new Float_Array(_ArrayLen);
            float* cClone = (float*)(IntPtr)clone.Ptr;
            float* cThis = (float*)(IntPtr)Ptr;
            for (int i = 0; i < _ArrayLen; i++)
            {
                cClone[i] = cThis[i];
            }
            return clone;

        }

        public override void Copy(Array source)
        {
            if (_ArrayPtr != (IntPtr)0)
            {
                // Copies the shorter of the two lengths; a source that isn't a float[] fails the
                // cast.
                int length = Math.Min(source.Length, Length);
                Marshal.Copy((float[])source, 0, _ArrayPtr, length);
            }
        }

        public override unsafe void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
        {
            // Before any write, the range is checked in elements against both lengths and in bytes
            // against the destination buffer.
            if (((sourceIndex + length) > Length) || ((destinationIndex + length) > destination.Length)
                || OverrunsDestination(destination, destinationIndex, length))
            {
                throw new Exception();
            }

            float* ptrDest = (float*)(IntPtr)destination.Ptr;
            float* ptrThis = (float*)(IntPtr)Ptr;
            for (int i = 0; i < length; i++)
            {
                // float* arithmetic scales the indexes by 4 bytes, so destinationIndex counts
                // floats whatever the destination's own element type.
                ptrDest[i + destinationIndex] = ptrThis[i + sourceIndex];
            }
        }

        public override Array ToManagedArray()
        {
            // An empty buffer gives a zero-length float[].
            Single[] ManagedArray = new Single[_ArrayLen];
            if (_ArrayPtr != (IntPtr)0)
                Marshal.Copy(_ArrayPtr, ManagedArray, 0, _ArrayLen);
            return ManagedArray;
        }

        /// <summary>
        /// デバッグ用。配列の値をファイルに出力する。
        /// </summary>
        public void Dump(string filePath)
        {
            try
            {
                // File.CreateText creates or overwrites the file. Exceptions from opening or
                // writing are swallowed, so a failure shows only as a missing or partial file.
                using (System.IO.StreamWriter writer = System.IO.File.CreateText(filePath))
                {
                    for (int i = 0; i < this._ArrayLen; i++)
                    {
                        // Writes one value per line, formatted with the writer's culture.
                        writer.WriteLine(this[i]);
                    }
                }

            }
            catch (Exception)
            {
            }
        }

        public override int SizeofElement
        {
            get
            {
                return 4;
            }
        }
    }
}
