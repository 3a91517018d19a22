/*
 * Holds 32-bit ints in unmanaged memory, four bytes each. The memory comes either from the
 * UnmngdArray heap allocator or from a caller-supplied IMemoryAllocator kept in _manager, which
 * Dispose then uses to free it. A configurable sentinel, InvalidData, marks missing values, and
 * Max, Min, Average and the single-pass GetMaxMinAverage leave out elements equal to it. The
 * static CreateFromHeightInfo overloads turn float height samples into scaled, truncated ints,
 * writing the sentinel for NaN. They place the values either one-to-one or centred inside a larger
 * grid prefilled with the sentinel.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace UnmngdMem
{
    [Serializable]
    public class Int_Array : UnmngdArray , IIntArray
    {
        public Int_Array(int Length)
        {
            this.New(Length);
        }

        public Int_Array(int Length, IMemoryAllocator manager)
        {
            this.New(Length, manager);
        }

		public Int_Array():base()
		{
		}
		
		public Int_Array(Array array)
		{
			this.New(array.Length);
			this.Copy(array);
		}

		/// <summary>
		/// Copies raw bytes into the int slots: with Length 3 at most 12 bytes are copied, and a
		/// shorter byte array leaves the remaining bytes zero from New.
		/// </summary>
		public Int_Array(byte[] array, int Length)
		{
			this.New(Length);
			Marshal.Copy(array, 0, _ArrayPtr, Math.Min(array.Length, _ArrayLen * 4));
		}

        protected Int_Array(SerializationInfo info, StreamingContext context)
        {
            Deserialize(info, context);
        }
		/// <summary>
		/// The index is not checked: it must lie in 0..Length-1.
		/// </summary>
		public unsafe int this[int index]
		{
			get
			{
				int* ptr = (int*)(IntPtr)_ArrayPtr;
				
				return ptr[index];
			}
			set
			{
				int* ptr = (int*)(IntPtr)_ArrayPtr;
				
				ptr[index] = value;
			}
		}
		/// <summary>
		/// Sentinel for missing values; changing it changes which elements the statistics skip.
		/// </summary>
		private int _invalidData = Int32.MinValue;
		public int InvalidData
		{
			get { return _invalidData; }
			set { _invalidData = value; }
		}

		/// <summary>
		/// 最大値
		/// </summary>
		public unsafe int Max
		{
			get 
			{
				if(_ArrayPtr == null || _ArrayLen <= 0)
					new Exception();
				Int32 max = 0;
                bool bGetValidData = false;
                int* ptr = (int*)(IntPtr)_ArrayPtr;
                // Starts at Int32.MinValue and compares with >=, so a valid element equal to
                // Int32.MinValue still counts once the sentinel is changed. With the default
                // sentinel, {5, MinValue, 9} gives 9. If every element is the sentinel, the
                // sentinel itself is returned.
                max = Int32.MinValue;
				for(int i = 0 ; i < _ArrayLen ; i ++)
				{
                    if (ptr[i] >= max && ptr[i] != _invalidData)
                    {
                        max = ptr[i];
                        bGetValidData = true;
                    }
				}
                if (!bGetValidData)
                    return _invalidData;
				return max;
			}
		}

		/// <summary>
		/// 最小値
		/// </summary>
		public unsafe int Min
		{
			get 
			{
				if(_ArrayPtr == null || _ArrayLen <= 0)
					new Exception();
				Int32 min = 0;
                bool bGetValidData = false;
				int* ptr = (int*)(IntPtr)_ArrayPtr;
				// Mirrors Max, starting from Int32.MaxValue: {5, MinValue, 9} gives 5 by default,
				// and an array holding only sentinels returns the sentinel.
				min = Int32.MaxValue;
				for(int i = 0 ; i < _ArrayLen ; i ++)
				{
                    if (ptr[i] <= min && ptr[i] != _invalidData)
                    {
                        min = ptr[i];
                        bGetValidData = true;
                    }
				}
                if (!bGetValidData)
                    return _invalidData;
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
				if(_ArrayPtr == null || _ArrayLen <= 0)
					new Exception();
				double sum = 0;
                int invalidCount = 0;
				int* ptr = (int*)(IntPtr)_ArrayPtr;
				for(int i = 0 ; i < _ArrayLen ; i ++)
				{
                    if(ptr[i]!=_invalidData)
					    sum += ptr[i];
                    else
                        invalidCount++;
				}
                // Divides by the count of valid elements: {2, MinValue, 4} gives 6 / 2 = 3. With
                // no valid elements the result is NaN rather than a division by zero.
                if (_ArrayLen - invalidCount != 0)
                    sum = sum / (_ArrayLen - invalidCount);
                else
                    sum = double.NaN;
				return sum;
			}
		}

        /// <summary>
        /// Computes all three values in one pass. When every element is the sentinel, max is left
        /// at Int32.MinValue and min at Int32.MaxValue, not at the sentinel that Max and Min
        /// return, and Average is NaN.
        /// </summary>
        public unsafe void GetMaxMinAverage(out int max, out int min, out double Average)
        {
            if (_ArrayPtr == null || _ArrayLen <= 0)
                new Exception();
            int invalidCount = 0;
            double sum = 0;
            Average = Double.NaN;
            max = Int32.MinValue;
            min = Int32.MaxValue;
            int* ptr = (int*)(IntPtr)_ArrayPtr;
            for (int i = 0; i < _ArrayLen; i++)
            {
                if (ptr[i] >= max && ptr[i] != _invalidData)
                {
                    max = ptr[i];
                }
                if (ptr[i] <= min && ptr[i] != _invalidData)
                {
                    min = ptr[i];
                }
                if (ptr[i] != _invalidData)
                    sum += ptr[i];
                else
                    invalidCount++;
            }
            if (_ArrayLen - invalidCount != 0)
                Average = sum / (_ArrayLen - invalidCount);
            else
                Average = Double.NaN;
        }

        public Int_Array Clone()
		{
			Int_Array clone=new Int_Array(_ArrayLen);
			// Copies Length × 4 bytes into a fresh buffer, so the clone has its own memory.
			memcpy(clone.Ptr, Ptr, Length * 4);
			return clone;
		}

		public override void New(int Length)
		{
			Dispose();
			if (Length > 0)
			{
				_ArrayPtr = Allocate(4 * Length);
				_ArrayLen = Length;
				Clear();
			}
		}

        /// <summary>
        /// Memory comes from the allocator and is freed through it in Dispose. No GC memory
        /// pressure is added here, and none is removed later, because Dispose zeroes _ArrayPtr
        /// before the base Dispose would act on it.
        /// </summary>
        public unsafe void New(int Length, IMemoryAllocator manager)
        {
            if (Length > 0)
            {
                _ArrayPtr = new IntPtr((void*)manager.Alloc(4 * Length));
                _ArrayLen = Length;
                _manager = manager;
                Clear();
            }
        }

        public unsafe override void Dispose()
        {
            if (_manager == null)
            {
                base.Dispose();
            }
            else
            {
                // Freeing through the allocator and then zeroing _ArrayPtr keeps base.Dispose from
                // passing the same pointer to Marshal.FreeHGlobal. The base then resets the length
                // and suppresses finalization.
                _manager.Free((void*)_ArrayPtr);
                _ArrayPtr = IntPtr.Zero;
                _manager = null;
                base.Dispose();
            }
        }

		public override void Clear()
		{
			if(_ArrayPtr == null || _ArrayLen <= 0)
				return;
			// The byte count is Length × 4, covering every int.
			memset((IntPtr)Ptr, 0, this.Length * 4);
		}

		public override void Copy(Array source)
		{
			if (_ArrayPtr != (IntPtr)0)
			{
				int length = Math.Min(source.Length, Length);
				// Copies the shorter of the two lengths; a source that isn't an int[] fails the
				// cast.
				Marshal.Copy((int[])source, 0, _ArrayPtr, length);
			}
		}

		public override void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
		{

			if (((sourceIndex + length) > Length) || ((destinationIndex + length) > destination.Length)
				|| OverrunsDestination(destination, destinationIndex, length))
			{
				throw new Exception();
			}
			
			// Offsets and count are converted to bytes: sourceIndex 2 with length 3 copies bytes 8
			// through 19 of this buffer.
			memcpy(destination.Ptr + destinationIndex * 4, Ptr + sourceIndex * 4, length * 4);
		}

		public override Array ToManagedArray()
		{
			Int32[] ManagedArray = new Int32[_ArrayLen];
			if (_ArrayPtr != (IntPtr)0)
				Marshal.Copy(_ArrayPtr, ManagedArray, 0, _ArrayLen);
			return ManagedArray;
		}

        /// <summary>
        /// Set only by New(int, IMemoryAllocator); when it is non-null, Dispose frees through it
        /// instead of through the base.
        /// </summary>
        private IMemoryAllocator _manager = null;

        /// <summary>
        /// intData must hold at least zData.Length elements, because the loop writes through a raw
        /// pointer. It is left filled with the converted values for the caller.
        /// </summary>
        public static unsafe Int_Array CreateFromHeightInfo(float[] zData,int scale,int invalidHeightData,ref int[] intData)
		{
			// floatからint配列に変換 fixed(intData)内で処理するとメモリが倍食う。先に変換しておく
			fixed(float* ptrheiData = zData)
			{
				fixed (int* ptrintData = intData)
				{
					for (int i = 0; i < zData.Length; i++)
					{
						if (Single.IsNaN(ptrheiData[i]))
						{
							ptrintData[i] = invalidHeightData;
						}
						else
						{
							// Scales, then truncates toward zero: 1.237 × 100 = 123.7 becomes 123,
							// and -2.5 becomes -2.
							ptrintData[i] = (int)(ptrheiData[i] * scale);
						}
					}
				}
			}
			// The Int_Array copies all of intData, so its length is intData.Length, not
			// zData.Length.
			Int_Array int_array = new Int_Array(intData);
			return int_array;
		}

        /// <summary>
        /// Same conversion as the array overload, but the values are written straight into the new
        /// Int_Array through its indexer, with no intermediate int[].
        /// </summary>
        public static Int_Array CreateFromHeightInfo(ChunkArray<float> zData,int scale,int invalidHeightData)
		{
            Int_Array int_array = new Int_Array(zData.Length);
				for (int i = 0; i < zData.Length; i++)
				{
					if (Single.IsNaN(zData[i]))
					{
						int_array[i] = invalidHeightData;
					}
					else
					{
						int_array[i] = (int)(zData[i] * scale);
					}
				}
			
			return int_array;
		}

		/// <param name="width">孔システムでの軸幅[mm]</param>
		/// <param name="height">孔システムでの軸長さ[mm]</param>
		/// <param name="baseWidth">横軸書き込み用生データ数</param>
		/// <param name="baseHeight">縦軸書き込み用生データ数</param>
		/// <param name="size">baseWidth * baseHeight</param>
        public static unsafe Int_Array CreateFromHeightInfo(float[] zData, int scale, int invalidHeightData, int width, int height, int baseWidth, int baseHeight, int size, ref int[] intData)
        {
			// zData is read in row-major order as height rows of width values. intData must hold
			// size entries, and the grid written below spans baseWidth × baseHeight of them.
			fixed (int* ptrintData = intData)
			{
				fixed (float* ptrheiData = zData)
				{
					// Prefills every cell with the sentinel so the border outside the centred
					// block reads as missing.
					for (int i = 0; i < size; i++)
					{
						ptrintData[i] = invalidHeightData;
					}

					// widthとbaseWidthのサイズが異なる場合の考慮
					int offsetX = (baseWidth - width) / 2;
					// Centres the block using integer division. baseWidth 10 with width 6 gives
					// offsetX 2, and baseHeight 8 with height 4 gives offsetY 2, so the first
					// sample lands at 2 × 10 + 2 = 22. An odd difference puts the extra column or
					// row on the right or bottom.
					int offsetY = (baseHeight - height) / 2;

					int indexTo = 0;
					int indexFrom = 0;
					for (int j = offsetY; j < offsetY + height; j++)
					{
						for (int i = offsetX; i < offsetX + width; i++)
						{
							// indexTo follows the grid position, while indexFrom simply advances
							// through zData one sample at a time.
							indexTo = j * baseWidth + i;
							if (Single.IsNaN(ptrheiData[indexFrom]))
							{
								ptrintData[indexTo] = invalidHeightData;
							}
							else
							{
								ptrintData[indexTo] = (int)(ptrheiData[indexFrom] * scale);
							}
							indexFrom++;
						}
					}
				}
			}
			Int_Array int_array = new Int_Array(intData);
			return int_array;
		}

        // SideView Width補正版
        public static Int_Array CreateFromHeightInfo(ChunkArray<float> zData, int scale, int invalidHeightData, int width, int height, int baseWidth, int baseHeight, int size)
        {
            // Uses the same centring as the float[] overload, but builds a result of length size
            // directly; zData must hold width × height samples.
            Int_Array intArray = new Int_Array(size);
			for (int i = 0; i < size; i++)
			{
				intArray[i] = invalidHeightData;
			}

			// widthとbaseWidthのサイズが異なる場合の考慮
			int offsetX = (baseWidth - width) / 2;
			int offsetY = (baseHeight - height) / 2;

			int indexTo = 0;
			int indexFrom = 0;
			for (int j = offsetY; j < offsetY + height; j++)
			{
				for (int i = offsetX; i < offsetX + width; i++)
				{
					indexTo = j * baseWidth + i;
					if (Single.IsNaN(zData[indexFrom]))
					{
						intArray[indexTo] = invalidHeightData;
					}
					else
					{
						intArray[indexTo] = (int)(zData[indexFrom] * scale);
					}
					indexFrom++;
				}
			}
			
			return intArray;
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
