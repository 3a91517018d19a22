/*
 * Stores a logical array of T as a jagged array of fixed 7000-element chunks, so no single
 * allocation has to hold the whole length. A flat index is split by division and remainder into a
 * chunk and a slot. Every chunk, the last included, is allocated at full size, and _secondSize
 * records how many slots of the last chunk are in use, with zero meaning it is full. The
 * enumerator walks the full chunks and then only the used part of the last one; GetArray flattens
 * that walk into a T[], and the copying constructor backs Clone.
 */
using System;
using System.Collections.Generic;

namespace UnmngdMem
{
    /// <summary>
    /// チャンク毎に分割して配列を管理します
    /// Memory Over回避のために小分けにして管理する。
    /// </summary>
    public class ChunkArray<T> : ICloneable where T : new()
    {
        /// <summary>
        /// Chunk length in elements; changing it changes every index split and every chunk count.
        /// </summary>
        private const int BLOCK_SIZE = 7000;

        private T[][] _array;
        // 要素数
        private int _arraySize;
        /// <summary>
        /// _firstSize is the chunk count, and _secondSize is the number of used slots in the last
        /// chunk (size % BLOCK_SIZE).
        /// </summary>
        private int _firstSize;
        private int _secondSize;
        
        public int Length
        {
            get
            {
                return _arraySize;
            }
        }

        /// <summary>
        /// Index 15000 maps to chunk 15000 / 7000 = 2 and slot 15000 % 7000 = 1000. Slots past
        /// Length in the last chunk can be reached without error, while an index beyond the last
        /// chunk, or a negative one, throws IndexOutOfRangeException.
        /// </summary>
        public T this[int i]
        {
            get
            {
                int firstIndex = i / BLOCK_SIZE;
                int secondIndex = i % BLOCK_SIZE;
                return _array[firstIndex][secondIndex];
            }
            set
            {
                int firstIndex = i / BLOCK_SIZE;
                int secondIndex = i % BLOCK_SIZE;
                _array[firstIndex][secondIndex] = value;
            }
        }

        /// <summary>
        /// Returns an iterator rather than implementing IEnumerable, so callers write foreach over
        /// GetEnumerator(), as GetArray does.
        /// </summary>
        public IEnumerable<T> GetEnumerator()
        {
            for (int i = 0; i < _array.Length - 1; i++)
            {
                for (int j = 0; j < _array[i].Length; j++)
                    yield return _array[i][j];
            }

            // A partly used last chunk yields only its _secondSize used slots; a full last chunk,
            // which occurs when size is an exact multiple of 7000, yields all of it.
            if (_secondSize != 0)
            {
                for (int i = 0; i < _secondSize; i++)
                    yield return _array[_firstSize - 1][i];
            }
            else if (_firstSize > 0)
            {
                // Size of 0 gives zero chunks, so nothing is yielded.
                for (int i = 0; i < _array[_firstSize - 1].Length; i++)
                    yield return _array[_firstSize - 1][i];
            }

        }

        /// <summary>
        /// constructor
        /// </summary>
        public ChunkArray(int size)
        {

            _arraySize = size;
 
            // 2次元目の要素数算出
            int LineSize = size / BLOCK_SIZE;
            // For size 15000 this gives 2 full chunks and a remainder of 1000, so a third chunk is
            // added below; for 14000 it stays at 2 chunks with colSize 0.
            int colSize = size % BLOCK_SIZE;

            // 端数の考慮（ArrayList的な。
            if (colSize > 0)
                LineSize++;

            // 二次元配列確保
            _array = new T[LineSize][];
            for (int i = 0; i < LineSize; i++)
            {
                // Elements start as default(T): null for reference types and zero for numbers.
                _array[i] = new T[BLOCK_SIZE];
            }
            _firstSize = LineSize;
            _secondSize = colSize;
        }

        public ChunkArray(T[] array)
        {

            int size = array.Length;
            _arraySize = size;
 
            // 2次元目の要素数算出
            int lineNum = _arraySize / BLOCK_SIZE;
            int colNum = _arraySize % BLOCK_SIZE;

            // 端数の考慮（ArrayList的な。
            if (colNum > 0)
                lineNum++;

            // 二次元配列確保
            _array = new T[lineNum][];
            int pos = 0;
            for (int i = 0; i < lineNum; i++)
            {
                _array[i] = new T[BLOCK_SIZE];
                // pos stops at size, so slots past the end of the data in the last chunk keep
                // default(T).
                for (int j = 0; j < BLOCK_SIZE; j++)
                {
                    if (pos < size)
                    {
                        _array[i][j] = array[pos];
                        pos++;
                    }
                }
            }
            _firstSize = lineNum;
            _secondSize = colNum;
        }

        public ChunkArray(ChunkArray<T> array)
        {

            int size = array.Length;
            _arraySize = size;

            // 2次元目の要素数算出
            int lineNum = _arraySize / BLOCK_SIZE;
            int colNum = _arraySize % BLOCK_SIZE;

            // 端数の考慮（ArrayList的な。
            if (colNum > 0)
                lineNum++;

            // 二次元配列確保
            _array = new T[lineNum][];
            int pos = 0;
            for (int i = 0; i < lineNum; i++)
            {
                _array[i] = new T[BLOCK_SIZE];
                for (int j = 0; j < BLOCK_SIZE; j++)
                {
                    if (pos < size)
                    {
                        // Elements are copied by assignment through the source indexer, so for
                        // reference types both arrays share the same objects.
                        _array[i][j] = array[pos];
                        pos++;
                    }
                }
            }
            _firstSize = lineNum;
            _secondSize = colNum;
        }

        /// <summary>
        /// Copies elements index through Length-1 of this array into the same positions of the
        /// destination; they are not shifted down to position zero.
        /// </summary>
        public void CopyTo(ChunkArray<T> array, int index)
        {
            if (array == null)
                throw new System.ArgumentNullException();
            if (array.Length < _arraySize - index)
                throw new System.ArgumentOutOfRangeException();

            for (int i = index; i < _arraySize; i++)
            {
                array[i] = this[i];
            }


        }

        public T[] GetArray()
        {
            // Sized to Length, so the enumerator's walk, which yields exactly Length items, fills
            // it without a gap.
            T[] t = new T[this.Length];
            int k = 0;
            foreach (T item in this.GetEnumerator())
            {
                t[k] = item;
                k++;
            }
            return t;
        }


        #region ICloneable メンバ

        public object Clone()
        {
            // Uses the same element-by-element copy as the copying constructor, so the chunks are
            // new but reference-type elements are shared.
            ChunkArray<T> ca = new ChunkArray<T>(this);
            return ca;
        }

        #endregion
    }
}
