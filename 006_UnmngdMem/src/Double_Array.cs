/*
 * Holds doubles in unmanaged memory through UnmngdArray, eight bytes per element, and accesses
 * them through typed pointers. Construction goes through New, which frees any earlier buffer,
 * allocates 8 × Length bytes and writes 0.0 into each element. The copying constructors and
 * deserialization then fill the buffer from a managed double[]. Unlike the byte and float
 * variants, Max, Min and Average treat NaN as a missing value and leave it out. Copy into another
 * IUnmngdArray writes doubles at the destination's pointer whatever its element type, with the
 * range checked against the destination's size in bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace UnmngdMem
{
    [Serializable]
    public class Double_Array : UnmngdArray, IDoubleArray
    {
        public Double_Array(int Length)
        {
            this.New(Length);
        }

        public Double_Array()
            : base()
        {
        }

        public Double_Array(Array array)
        {
            this.New(array.Length);
            this.Copy(array);
        }

        protected Double_Array(SerializationInfo info, StreamingContext context)
        {
            Deserialize(info, context);
        }

        /// <summary>
        /// The index is not checked: it must lie in 0..Length-1.
        /// </summary>
        public unsafe double this[int index]
        {
            get
            {
                double* ptr = (double*)(IntPtr)_ArrayPtr;

                return ptr[index];
            }
            set
            {
                double* ptr = (double*)(IntPtr)_ArrayPtr;

                ptr[index] = value;
            }
        }

        /// <summary>
        /// 最大値
        /// </summary>
        public unsafe double Max
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    new Exception();
                // Starts as NaN and takes the first non-NaN element as its seed, so an all-NaN
                // array returns NaN. For {NaN, 3, 7} the seed is 3, and the second pass finds 7.
                Double max = Double.NaN;
                double* ptr = (double*)(IntPtr)_ArrayPtr;
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (!double.IsNaN(ptr[i]))
                    {
                        max = ptr[i];
                        break;
                    }
                }
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (!double.IsNaN(ptr[i]))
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
        public unsafe double Min
        {
            get
            {
                if (_ArrayPtr == null || _ArrayLen <= 0)
                    new Exception();
                // Mirrors Max: {5, NaN, -2} seeds 5 and ends at -2, and an all-NaN array returns
                // NaN.
                Double min = Double.NaN;
                double* ptr = (double*)(IntPtr)_ArrayPtr;
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (!double.IsNaN(ptr[i]))
                    {
                        min = ptr[i];
                        break;
                    }
                }
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (!double.IsNaN(ptr[i]))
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
                double sum = 0;
                // NaN elements are counted so they can be removed from the divisor: {NaN, 2, 4}
                // gives 6 / 2 = 3, and an all-NaN array gives 0 / 0, which is NaN.
                int NotNumCount = 0;
                double* ptr = (double*)(IntPtr)_ArrayPtr;
                for (int i = 0; i < _ArrayLen; i++)
                {
                    if (!double.IsNaN(ptr[i]))
                    {
                        sum += ptr[i];
                    }
                    else
                        NotNumCount++;
                }

                return sum / (_ArrayLen - NotNumCount);
            }
        }

        public unsafe IDoubleArray Clone()
        {
            // A fresh array of the same length is filled element by element, so the clone owns its
            // own buffer.
            Double_Array clone = new Double_Array(_ArrayLen);
            double* cClone = (double*)(IntPtr)clone.Ptr;
            double* cThis = (double*)(IntPtr)Ptr;
            for (int i = 0; i < _ArrayLen; i++)
            {
                cClone[i] = cThis[i];
            }
            return clone;

        }

        public override void New(int Length)
        {
            Dispose();
            if (Length > 0)
            {
                // Allocates 8 bytes per double, matching SizeofElement, so Dispose later removes
                // the same amount of GC memory pressure that Allocate adds.
                _ArrayPtr = Allocate(8 * Length);
                _ArrayLen = Length;
                Clear();
            }
        }


        public override unsafe void Clear()
        {
            if (_ArrayPtr == null || _ArrayLen <= 0)
                return;
            double* ptr = (double*)(IntPtr)_ArrayPtr;
            for (int i = 0; i < _ArrayLen; i++)
            {
                // Zeroes explicitly because memory from Marshal.AllocHGlobal starts uninitialized.
                ptr[i] = 0.0;
            }
        }

        public override void Copy(Array source)
        {
            if (_ArrayPtr != (IntPtr)0)
            {
                // Copies the shorter of the two lengths; extra elements in this array keep their
                // values. A source that isn't a double[] fails the cast.
                int length = Math.Min(source.Length, Length);
                Marshal.Copy((double[])source, 0, _ArrayPtr, length);
            }
        }

        public override unsafe void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
        {
            // Only upper bounds are checked, in elements and in destination bytes; the destination
            // is written as doubles whatever its element type.
            if (((sourceIndex + length) > Length) || ((destinationIndex + length) > destination.Length)
                || OverrunsDestination(destination, destinationIndex, length))
            {
                throw new Exception();
            }

            double* ptrDest = (double*)(IntPtr)destination.Ptr;
            double* ptrThis = (double*)(IntPtr)Ptr;
            for (int i = 0; i < length; i++)
            {
                // Pointer arithmetic on double* scales the indexes by 8 bytes, so destinationIndex
                // counts doubles even when the destination holds ints or floats.
                ptrDest[i + destinationIndex] = ptrThis[i + sourceIndex];
            }
        }

        public override Array ToManagedArray()
        {
            // An empty buffer comes back as a zero-length double[].
            Double[] ManagedArray = new Double[_ArrayLen];
            if (_ArrayPtr != (IntPtr)0)
                Marshal.Copy(_ArrayPtr, ManagedArray, 0, _ArrayLen);
            return ManagedArray;
        }

        public override int SizeofElement
        {
            get
            {
                return 8;
            }
        }
    }
}
