/*
 * Defines typed arrays whose elements live in unmanaged memory obtained through the base class's
 * Allocate. Interfaces cover byte, short, int, float, double and RGB elements, and concrete
 * classes cover RGB bytes, short, uint and ushort. Each class sizes its buffer in bytes from the
 * element count and zero-fills it on creation. Creation goes through New, which first disposes any
 * earlier buffer, so an instance can be reused. Indexers read and write through raw pointers, so
 * an index must lie within Length. Serialization works by converting the buffer to a managed
 * array.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Drawing;



namespace UnmngdMem
{
	/// <summary>
	/// New allocates Length elements, and Ptr and lPtr expose the buffer address as IntPtr and
	/// long. SizeofElement gives the bytes per element, so callers can turn element counts into
	/// byte sizes.
	/// </summary>
	public interface IUnmngdArray : IDisposable, ISerializable
	{
		void New(int Length);
		void Clear();
		void Copy(Array source);
		void CopyTo(IUnmngdArray destination);
		void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length);
		Array ToManagedArray();
		int Length { get; }
		long lPtr { get; }
		IntPtr Ptr { get; }
		int SizeofElement { get; }
	}

	public interface IByteArray: IUnmngdArray, IDisposable, ISerializable
	{
		byte Max { get; }
		byte Min { get; }
		double Average { get; }
		byte this[int index] { get; set; }
		new Byte_Array Clone();
	}

	public interface IShortArray: IUnmngdArray, IDisposable, ISerializable
	{
		short Max { get; }
		short Min { get; }
		double Average { get; }
		short this[int index] { get; set; }
		new Short_Array Clone();
	}

	public interface IIntArray: IUnmngdArray, IDisposable, ISerializable
	{
		int InvalidData { get; set; }
		int Max { get; }
		int Min { get; }
		double Average { get; }
		int this[int index] { get; set; }
		new Int_Array Clone();
	}

	public interface IFloatArray: IUnmngdArray, IDisposable, ISerializable
	{
		float Max { get; }
		float Min { get; }
		double Average { get; }
		float this[int index] { get; set; }
		new Float_Array Clone();
	}

	public interface IDoubleArray: IUnmngdArray, IDisposable, ISerializable
	{
		double Max { get; }
		double Min { get; }
		double Average { get; }
		double this[int index] { get; set; }
		new IDoubleArray Clone();
	}

	public interface IRgbArray: IUnmngdArray, IDisposable, ISerializable
	{
		int Width { get; }
		int Height { get; }
		int BitDepth { get; }
		byte this[int index] { get; set; }
		new Rgb_Array Clone();
	}

	/// <summary>
	/// Interleaved pixel buffer of Width × Height × BitDepth bytes with one byte per element, so
	/// Length counts bytes and not pixels; for example, 4 × 2 at depth 3 holds 24 bytes.
	/// </summary>
	[Serializable]
	public class Rgb_Array: UnmngdArray, IRgbArray
	{
		/// <summary>
		/// These keys must match between GetObjectData and the serialization constructor.
		/// </summary>
		protected const string _WidthName = "width";
		protected const string _HeightName = "height";
		protected const string _BitDepthName = "bitdepth";

		int _Width;
		int _Height;
		int _BitDepth = 3;

		public Rgb_Array(int BitDepth, int Width, int Height) 
		{
			New(BitDepth, Width, Height);
		}

		public Rgb_Array(Array array, int BitDepth, int Width, int Height)
			: this(BitDepth, Width, Height)
		{
			Copy(array);
		}
		
		#region serialize
		/// <summary>
		/// The dimensions are restored first because New needs them to size the buffer before the
		/// saved bytes are copied in.
		/// </summary>
		protected Rgb_Array(SerializationInfo info, StreamingContext context)
		{
			_Width = info.GetInt32(_WidthName);
			_Height = info.GetInt32(_HeightName);
			_BitDepth = info.GetInt32(_BitDepthName);
			New(_BitDepth, _Width, _Height);

			var arry = (Array)info.GetValue(_ArrayName, typeof(Array));
			New(_BitDepth, _Width, _Height);
			Copy(arry);
		}
		#endregion //serialize
		/// <summary>
		/// Releases the buffer through the base class and resets the shape to 0 × 0 at depth 3. New
		/// calls this first, so its checks start from these reset values.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();

			_BitDepth = 3;
			_Width = 0;
			_Height = 0;
		}

		/// <summary>
		/// The index is a byte offset: channel b of pixel (x, y) is at (y * Width + x) * BitDepth +
		/// b.
		/// </summary>
		public unsafe byte this[int index]
		{
			get
			{
				byte *p = (byte*)_ArrayPtr;
				return p[index];
			}
			set
			{
				byte *p = (byte*)_ArrayPtr;
				p[index] = value;
			}
		}

		public int Width { get { return _Width; } }
		public int Height { get { return _Height; } }
		public int BitDepth { get { return _BitDepth; } }

		/// <summary>
		/// Copies the full Width * Height * BitDepth bytes into a freshly allocated array of the
		/// same shape, so the clone has its own buffer.
		/// </summary>
		public Rgb_Array Clone()
		{
			var clone = new Rgb_Array(_BitDepth, _Width, _Height);
			memcpy(clone.Ptr, Ptr, Width * Height * BitDepth);

			return clone;
		}

		public override void New(int Length)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Only positive arguments are kept; a non-positive one leaves that field at its reset
		/// value and skips allocation. Example: New(3, 4, 0) gives Width 4, Height 0, BitDepth 3
		/// and no buffer.
		/// </summary>
		public void New(int BitDepth, int Width, int Height)
		{
			Dispose();

			if (BitDepth > 0) _BitDepth = BitDepth;
			if (Width > 0) _Width = Width;
			if (Height > 0) _Height = Height;

			if (Width > 0 && Height > 0 && BitDepth > 0) {
				_ArrayPtr = Allocate(Width * Height * BitDepth);
				_ArrayLen = Width * Height * BitDepth;
				Clear();
			}
		}

		/// <summary>
		/// Returns early when the shape has no pixels; otherwise clears the Length bytes with
		/// memset.
		/// </summary>
		public override void Clear()
		{
			var p = _ArrayPtr;
			if (_BitDepth <= 0 || _Width * _Height <= 0) {
				return;
			}
			memset(Ptr, 0, Length);
		}

		/// <summary>
		/// Copies at most Length bytes, so a longer source is truncated and a shorter one leaves
		/// the tail unchanged. source must be a byte[] or the cast throws InvalidCastException.
		/// Nothing is copied while no buffer exists.
		/// </summary>
		public override void Copy(Array source)
		{
			if (_ArrayPtr != IntPtr.Zero) {
				var iLen = Math.Min(source.Length, Length);
				Marshal.Copy((byte[])source, 0, _ArrayPtr, iLen);
			}
		}

		/// <summary>
		/// Indices and length count bytes. A range that runs past either array throws before
		/// anything is copied; for example, Length 12 with sourceIndex 8 and length 5 reaches 13
		/// and throws.
		/// </summary>
		public override void Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
		{
			if (sourceIndex + length > this.Length
				|| destinationIndex + length > destination.Length) {
					throw new Exception();
			}

			memcpy(IntPtr.Add(destination.Ptr, destinationIndex), IntPtr.Add(this.Ptr, sourceIndex), length);
		}

		/// <summary>
		/// Returns a byte[] of _ArrayLen bytes, which stays all zero when no buffer exists.
		/// </summary>
		public override Array ToManagedArray()
		{
			var arry = new byte[_ArrayLen];
			if (_ArrayPtr != IntPtr.Zero) {
				Marshal.Copy(_ArrayPtr, arry, 0, _ArrayLen);
			}
			return arry;
		}

		/// <summary>
		/// Crops from location and then samples at the full baseWidth × baseHeight target, so where
		/// the bitmap edge clips the crop the missing samples come out as zero. Example: a 100-wide
		/// bitmap with X 80 and baseWidth 40 crops to 20 columns, while the target still spans 40.
		/// The cropped copy is disposed after its pixels have been copied out.
		/// </summary>
		public static Rgb_Array CreateFromBitmap(Bitmap bmp, Point location, int baseWidth, int baseHeight, int thinRate)
		{
			// The crop starts at location and its size is limited by the space left from there to
			// the bitmap edge.
			var cropRect = new Rectangle(location.X, location.Y, Math.Min(baseWidth, bmp.Width - location.X), Math.Min(baseHeight, bmp.Height - location.Y));

			using (var cropedImage = bmp.Clone(cropRect, bmp.PixelFormat))
			{
				Size size = new Size(baseWidth, baseHeight);
				var arry = CreateFromBitmap(cropedImage, size, thinRate);
				return arry;
			}
		}

		/// <summary>
		/// Reads one byte per source pixel and writes it to all three channels, giving an
		/// equal-channel array of the bitmap's full size.
		/// </summary>
		public static Rgb_Array CreateFromBitmap(Bitmap bmp)
		{
			byte[] arry = null;

			Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);

			var bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);

			IntPtr Scan0 = bmpData.Scan0;
			int Stride = bmpData.Stride;
			int useSize = Math.Abs(bmpData.Stride);
			int nHeight = bmpData.Height;
			int nWidth = bmpData.Width;
			int nHeight2 = bmpData.Height;

			int nLen = nWidth * nHeight2;
			// This is the number of bytes to skip at each row end: stride minus the width in
			// one-byte pixels. Example: width 10 with stride 12 skips 2.
			int offset = Stride - nWidth;

			arry = new byte[nLen * 3];

			int nLenArry = 0;
			unsafe
			{
				var p = (byte*)Scan0.ToPointer();
				for (int y = 0; y < nHeight2; ++y)
				{
					for (int x = 0; x < nWidth; ++x)
					{
						arry[nLenArry++] = *p;
						arry[nLenArry++] = *p;
						arry[nLenArry++] = *p;

						++p;
					}
					p += offset;
				}
			}

			bmp.UnlockBits(bmpData);

			// arry is a managed copy, so it can still be used after the bits are unlocked.
			var rgbArray = new Rgb_Array(arry, 3, bmp.Width, bmp.Height);

			return (rgbArray);
		}

		/// <summary>
		/// Samples every thinRate-th column and row of a one-byte-per-pixel bitmap into a
		/// targetSize / thinRate grid, with three equal channels per sample. thinRate must be
		/// nonzero. Example: target 100 × 60 with thinRate 4 gives 25 × 15 samples and 1125 bytes,
		/// reading rows 0, 4, …, 56.
		/// </summary>
		public static Rgb_Array CreateFromBitmap(Bitmap bmp, Size targetSize, int thinRate)
		{
			byte[] arry = null;

			Rectangle rect = new Rectangle(0, 0, bmp.Width, bmp.Height);

			var bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, bmp.PixelFormat);

			IntPtr Scan0 = bmpData.Scan0;
			int Stride = bmpData.Stride;

			int nWidth = targetSize.Width;
			int nHeight = targetSize.Height;
			
			// Integer division drops any remainder; a width of 102 with thinRate 4 still gives 25
			// columns.
			int nLen = (nWidth / thinRate) * (nHeight / thinRate);

			arry = new byte[nLen * 3];

			int nLenArry = 0;
			unsafe
			{
				var p = (byte*)Scan0.ToPointer();
				// The loops compare sample counts, not pixel positions, so the number of writes
				// matches nLen exactly.
				for (int y = 0; y / thinRate < nHeight / thinRate; y += thinRate)
				{
					for (int x = 0; x / thinRate < nWidth / thinRate; x += thinRate)
					{

						if (y < bmpData.Height && x < bmpData.Width)// array length 더큰거 방지
						{
							arry[nLenArry++] = *p;
							arry[nLenArry++] = *p;
							arry[nLenArry++] = *p;
							// Moves to the next sampled column. The zero branch does not move p;
							// once x passes the width every later x in that row does too, and p is
							// reset at each row end anyway.
							p += thinRate;
						}
						else// 배열 범위를 넘어가면 0
						{
							arry[nLenArry++] = 0;
							arry[nLenArry++] = 0;
							arry[nLenArry++] = 0;
						}
					}
					// Moves to the start of the next sampled row, thinRate rows below the current
					// one.
					p = (byte*)Scan0.ToPointer() + (y + thinRate) * Stride;
				}
			}

			bmp.UnlockBits(bmpData);

			// The result's dimensions are the sample grid, not the bitmap's size.
			var rgbArray = new Rgb_Array(arry, 3, targetSize.Width / thinRate, targetSize.Height / thinRate);

			return (rgbArray);
		}

		#region serialize
		/// <summary>
		/// Writes the shape and a managed byte copy of the buffer under the keys the serialization
		/// constructor reads back.
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue(_WidthName, _Width);
			info.AddValue(_HeightName, _Height);
			info.AddValue(_BitDepthName, _BitDepth);

			var arry = this.ToManagedArray();
			info.AddValue(_ArrayName, arry, typeof(Array));
		}
		#endregion //serialize

		public override int SizeofElement { get { return 1; } }
	}

	/// <summary>
	/// Signed 16-bit elements stored in 2 * Length bytes.
	/// </summary>
	[Serializable]
	public class Short_Array : UnmngdArray, IShortArray
	{
		public Short_Array(int Length)
		{
			New(Length);
		}

		/// <summary>
		/// Allocates nothing, so New must be called before the indexer is used.
		/// </summary>
		public Short_Array() { }

		public Short_Array(Array array)
		{
			New(array.Length);
			Copy(array);
		}

		/// <summary>
		/// Copies raw bytes, two per element in machine byte order, up to 2 * Length bytes.
		/// Example: Length 4 allocates 8 bytes; a 10-byte input copies 8, and a 6-byte input fills
		/// three elements and leaves the fourth zero.
		/// </summary>
		public Short_Array(byte[] array, int Length)
		{
			New(Length);
			Marshal.Copy(array, 0, _ArrayPtr, Math.Min(array.Length, _ArrayLen * 2));
		}

		#region serialize
		protected Short_Array(SerializationInfo info, StreamingContext context)
		{
			Deserialize(info, context);
		}
		#endregion //serialize
		public unsafe short this[int index]
		{
			get
			{
				short *p = (short*)_ArrayPtr;
				return p[index];
			}
			set
			{
				short *p = (short*)_ArrayPtr;
				p[index] = value;
			}
		}

		/// <summary>
		/// Frees any current buffer, then allocates 2 bytes per element and zeroes it; a Length of
		/// 0 or less leaves no buffer.
		/// </summary>
		public override void New(int Length)
		{
			Dispose();
			if (Length > 0){
				_ArrayPtr = Allocate(2 * Length);
				_ArrayLen = Length;
				Clear();
			}
		}		

		public unsafe override  void Clear()
		{
			var p1 = _ArrayPtr;
			if (_ArrayLen <= 0) {
				return;
			}

			var p = (short*)_ArrayPtr;
			for (int i = 0; i < _ArrayLen; i++) { p[i] = 0; }
		}

		/// <summary>
		/// source must be a short[]; at most Length elements are copied.
		/// </summary>
		public override void Copy(Array source) 
		{
			if (_ArrayPtr != IntPtr.Zero) {
				var iLen = Math.Min(source.Length, Length);
				Marshal.Copy((short[])source, 0, _ArrayPtr, iLen);
			}
		}

		/// <summary>
		/// Indices count elements, unlike Rgb_Array's byte offsets. All three checks run before any
		/// write, so a rejected call leaves the destination unchanged. The destination is written
		/// as 2-byte shorts.
		/// </summary>
		public override unsafe void  Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
		{
			if (sourceIndex + length > this.Length
				|| destinationIndex + length > destination.Length
				|| OverrunsDestination(destination, destinationIndex, length)) {
					throw new Exception();
			}

			var destPtr = (short*)destination.Ptr;
			var srcPtr  = (short*)this.Ptr;
			for (int i = 0; i < length; i++)
			{
				destPtr[i + destinationIndex] = srcPtr[i + sourceIndex];
			}
		}

		public override Array ToManagedArray()
		{
			var arry = new short[_ArrayLen];
			if (_ArrayPtr != IntPtr.Zero) {
				Marshal.Copy(_ArrayPtr, arry, 0, _ArrayLen);
			}
			return arry;
		}

		/// <summary>
		/// The running maximum starts from element 0 and not from 0, so all-negative data works;
		/// for example, [-5, -2, -9] yields -2.
		/// </summary>
		public unsafe short Max
		{
			get
			{
				var p1 = _ArrayPtr;
				// An empty array throws rather than read a first element it does not have.
				if (_ArrayLen <= 0) { throw new Exception(); }

				short nMax = 0;
				var pPixel = (short*)_ArrayPtr;
				nMax = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] > nMax) { 
						nMax = pPixel[i];
					}
				}

				return nMax;
			}
		}

		public unsafe short Min
		{
			get
			{
				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { throw new Exception(); }

				short nMin = 0;
				var pPixel = (short*)_ArrayPtr;
				nMin = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] < nMin) { 
						nMin = pPixel[i];
					}
				}

				return nMin;
			}
		}

		/// <summary>
		/// Sums in double to avoid integer overflow; for example, [2, 4, 9] gives 15 / 3 = 5.0.
		/// </summary>
		public unsafe double Average
		{
			get
			{
				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { new Exception(); }

				double dAver = 0.0;
				var pPixel = (short*)_ArrayPtr;

				for (int i = 0; i < _ArrayLen; i++) {
					dAver += (double)pPixel[i];
				}

				return (dAver / _ArrayLen);
			}
		}

		/// <summary>
		/// Allocates a zeroed array of the same length and copies element by element, so the result
		/// has its own buffer.
		/// </summary>
		public unsafe Short_Array Clone()
		{
			var newArry = new Short_Array(_ArrayLen);

			var pNew = (short*)newArry.Ptr;
			var pThis = (short*)this.Ptr;

			for(int i=0; i<_ArrayLen; i++) {
				pNew[i] = pThis[i];
			}

			return newArry;
		}

		public override int SizeofElement { get { return 2; } }
	}

	/// <summary>
	/// Unsigned 32-bit counterpart with a 4-byte element size. It implements only the base
	/// contract, not a typed interface.
	/// </summary>
	[Serializable]
	public class Uint_Array : UnmngdArray
	{
		public Uint_Array(int Length)
		{
			New(Length);
		}

		public Uint_Array() { }

		public Uint_Array(Array array)
		{
			New(array.Length);
			Copy(array);
		}

		/// <summary>
		/// Copies up to 4 * Length raw bytes, four per element.
		/// </summary>
		public Uint_Array(byte[] array, int Length)
		{
			New(Length);
			Marshal.Copy(array, 0, _ArrayPtr, Math.Min(array.Length, _ArrayLen * 4));
		}

		#region serialize
		protected Uint_Array(SerializationInfo info, StreamingContext context)
		{
			Deserialize(info, context);
		}
		#endregion //serialize
		public unsafe uint this[int index]
		{
			get
			{
				uint *p = (uint*)_ArrayPtr;
				return p[index];
			}
			set
			{
				uint *p = (uint*)_ArrayPtr;
				p[index] = value;
			}
		}
		/// <summary>
		/// Seeded with element 0, like the other element types.
		/// </summary>
		public unsafe uint Max
		{
			get
			{

				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { throw new Exception(); }

				uint nMax = 0;
				var pPixel = (uint*)_ArrayPtr;
				nMax = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] > nMax) { 
						nMax = pPixel[i];
					}
				}

				return nMax;
			}
		}
		public unsafe uint Min
		{
			get
			{

				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { throw new Exception(); }

				uint nMin = 0;
				var pPixel = (uint*)_ArrayPtr;
				nMin = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] < nMin) { 
						nMin = pPixel[i];
					}
				}

				return nMin;
			}
		}
		public unsafe double Average
		{
			get
			{
				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { new Exception(); }

				double dAver = 0.0;
				var pPixel = (uint*)_ArrayPtr;

				for (int i = 0; i < _ArrayLen; i++) {
					dAver += (double)pPixel[i];
				}

				return (dAver / _ArrayLen);
			}
		}

		public override void New(int Length)
		{
			Dispose();

			if (Length > 0) {
				_ArrayPtr = Allocate(4 * Length);
				_ArrayLen = Length;
				Clear();
			}
		}

		public unsafe override  void Clear()
		{
			var p1 = _ArrayPtr;
			if (_ArrayLen <= 0) {
				return;
			}

			var p = (uint*)_ArrayPtr;
			for (int i = 0; i < _ArrayLen; i++) { p[i] = 0; }
		}

		public unsafe Uint_Array Clone()
		{
			var newArry = new Uint_Array(_ArrayLen);

			var pNew = (uint*)newArry.Ptr;
			var pThis = (uint*)this.Ptr;

			for(int i=0; i<_ArrayLen; i++) {
				pNew[i] = pThis[i];
			}

			return newArry;
		}

		/// <summary>
		/// Unlike the short and byte versions, a source that is not a uint[] is silently ignored
		/// instead of throwing.
		/// </summary>
		public override unsafe  void Copy(Array source) 
		{
			if (_ArrayPtr != IntPtr.Zero) {
				var iLen = Math.Min(source.Length, Length);
				var p = (uint*)_ArrayPtr;
				var src = source as uint[];
				if (src == null) {
					return;
				}

				for (int i=0; i<iLen; i++) {
					p[i] = src[i];
				}
			}
		}

		public override unsafe  void  Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
		{
			if (sourceIndex + length > this.Length
				|| destinationIndex + length > destination.Length
				|| OverrunsDestination(destination, destinationIndex, length)) {
					throw new Exception();
			}

			var destPtr = (uint*)destination.Ptr;
			var srcPtr  = (uint*)this.Ptr;
			for (int i = 0; i < length; i++)
			{
				destPtr[i + destinationIndex] = srcPtr[i + sourceIndex];
			}
		}

		/// <summary>
		/// Copies element by element; the result stays all zero when no buffer exists.
		/// </summary>
		public override unsafe Array ToManagedArray()
		{
			var arry = new uint[_ArrayLen];
			if (_ArrayPtr != IntPtr.Zero) {
				var p = (uint*)_ArrayPtr;
				for (int i=0; i<_ArrayLen; i++) {
					arry[i] = p[i];
				}
			}
			return arry;
		}

		/// <summary>
		/// Each value is cast to int, which wraps unless the build enables overflow checking:
		/// 4294967295 becomes -1 and 2147483648 becomes -2147483648.
		/// </summary>
		public static unsafe explicit operator Int_Array(Uint_Array srcArray)
		{
			var dstArry = new Int_Array(srcArray.Length);
			var dstPtr = (int*)dstArry.Ptr;
			var srcPtr = (uint*)srcArray.Ptr;

			for (int i = 0; i < srcArray.Length; i++)
			{
				dstPtr[i] = (int)srcPtr[i];
			}

			return dstArry;
		}

		public override int SizeofElement { get { return 4; } }
	}

	/// <summary>
	/// Unsigned 16-bit counterpart of Uint_Array with 2-byte elements and the same copy, statistics
	/// and conversion rules.
	/// </summary>
	[Serializable]
	public class Ushort_Array : UnmngdArray
	{
		public Ushort_Array(int Length)
		{
			New(Length);
		}

		public Ushort_Array() { }

		public Ushort_Array(Array array)
		{
			New(array.Length);
			Copy(array);
		}

		public Ushort_Array(byte[] array, int Length)
		{
			New(Length);
			Marshal.Copy(array, 0, _ArrayPtr, Math.Min(array.Length, _ArrayLen * 2));
		}

		#region serialize
		protected Ushort_Array(SerializationInfo info, StreamingContext context)
		{
			Deserialize(info, context);
		}
		#endregion //serialize
		public unsafe ushort this[int index]
		{
			get
			{
				ushort *p = (ushort*)_ArrayPtr;
				return p[index];
			}
			set
			{
				ushort *p = (ushort*)_ArrayPtr;
				p[index] = value;
			}
		}
		public unsafe ushort Max
		{
			get
			{

				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { throw new Exception(); }

				ushort nMax = 0;
				var pPixel = (ushort*)_ArrayPtr;
				nMax = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] > nMax) { 
						nMax = pPixel[i];
					}
				}

				return nMax;
			}
		}
		public unsafe ushort Min
		{
			get
			{

				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { throw new Exception(); }

				ushort nMin = 0;
				var pPixel = (ushort*)_ArrayPtr;
				nMin = *pPixel;

				for (int i = 0; i < _ArrayLen; i++) {
					if (pPixel[i] < nMin) { 
						nMin = pPixel[i];
					}
				}

				return nMin;
			}
		}
		public unsafe double Average
		{
			get
			{
				var p1 = _ArrayPtr;
				if (_ArrayLen <= 0) { new Exception(); }

				double dAver = 0.0;
				var pPixel = (ushort*)_ArrayPtr;

				for (int i = 0; i < _ArrayLen; i++) {
					dAver += (double)pPixel[i];
				}

				return (dAver / _ArrayLen);
			}
		}

		public override void New(int Length)
		{
			Dispose();

			if (Length > 0) {
				_ArrayPtr = Allocate(2 * Length);
				_ArrayLen = Length;
				Clear();
			}
		}

		public unsafe override  void Clear()
		{
			var p1 = _ArrayPtr;
			if (_ArrayLen <= 0) {
				return;
			}

			var p = (ushort*)_ArrayPtr;
			for (int i = 0; i < _ArrayLen; i++) { p[i] = 0; }
		}

		public unsafe Ushort_Array Clone()
		{
			var newArry = new Ushort_Array(_ArrayLen);

			var pNew = (ushort*)newArry.Ptr;
			var pThis = (ushort*)this.Ptr;

			for(int i=0; i<_ArrayLen; i++) {
				pNew[i] = pThis[i];
			}

			return newArry;
		}

		/// <summary>
		/// A source that is not a ushort[] is ignored, with no exception.
		/// </summary>
		public override unsafe  void Copy(Array source) 
		{
			if (_ArrayPtr != IntPtr.Zero) {
				var iLen = Math.Min(source.Length, Length);
				var p = (ushort*)_ArrayPtr;
				var src = source as ushort[];
				if (src == null) {
					return;
				}

				for (int i=0; i<iLen; i++) {
					p[i] = src[i];
				}
			}
		}

		public override unsafe  void  Copy(int sourceIndex, IUnmngdArray destination, int destinationIndex, int length)
		{
			if (sourceIndex + length > this.Length
				|| destinationIndex + length > destination.Length
				|| OverrunsDestination(destination, destinationIndex, length)) {
					throw new Exception();
			}

			var destPtr = (ushort*)destination.Ptr;
			var srcPtr  = (ushort*)this.Ptr;
			for (int i = 0; i < length; i++)
			{
				destPtr[i + destinationIndex] = srcPtr[i + sourceIndex];
			}
		}

		public override unsafe Array ToManagedArray()
		{
			var arry = new ushort[_ArrayLen];
			if (_ArrayPtr != IntPtr.Zero) {
				var p = (ushort*)_ArrayPtr;
				for (int i=0; i<_ArrayLen; i++) {
					arry[i] = p[i];
				}
			}
			return arry;
		}

		/// <summary>
		/// Values up to 32767 keep their value, while larger ones wrap: 32768 becomes -32768 and
		/// 65535 becomes -1.
		/// </summary>
		public static unsafe explicit operator Short_Array(Ushort_Array srcArray)
		{
			var dstArry = new Short_Array(srcArray.Length);
			var dstPtr = (short*)dstArry.Ptr;
			var srcPtr = (ushort*)srcArray.Ptr;

			for (int i = 0; i < srcArray.Length; i++)
			{
				dstPtr[i] = (short)srcPtr[i];
			}

			return dstArry;
		}

		public override int SizeofElement { get { return 2; } }
	}
}
