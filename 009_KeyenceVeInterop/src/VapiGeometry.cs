/*
 * Managed wrappers for three native geometry structs: an integer point, a double pose with x, y
 * and t, and an integer rectangle. Each wrapper either allocates a block sized for its fields and
 * runs the native constructor in place, taking ownership, or wraps a pointer lent by native code
 * without owning it. Properties read and write the native fields directly. The set, comparison and
 * rectangle operations call native methods, except VapiRect.set, which copies the fields in
 * managed code. Releasing an owned wrapper runs the native destructor, frees the block and nulls
 * the pointer; releasing a borrowed one only drops the pointer.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {

	// Point object.
	public class VapiPoint : IDisposable
	{
		unsafe private JalderiaPoint* _uthis;
		/// <summary>
		/// True when this wrapper allocated the native point and must destroy and free it on
		/// release.
		/// </summary>
		private bool _bUnmageCreated;
		unsafe internal JalderiaPoint* getPtr() { return _uthis; }
		unsafe public VapiPoint(int xx, int yy)
		{
			// Eight bytes hold the two int coordinates; the pointer returned by the in-place
			// native constructor replaces the raw allocation.
			_uthis = (JalderiaPoint*)Marshal.AllocHGlobal(8);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaPoint_JalderiaPoint(xx, yy); }
			_bUnmageCreated = true;
		}
		unsafe public VapiPoint()
		{
			_uthis = (JalderiaPoint*)Marshal.AllocHGlobal(8);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaPoint_JalderiaPoint(); }
			_bUnmageCreated = true;
		}
		unsafe internal VapiPoint(JalderiaPoint* uthis)
		{
			// Borrowed pointer: releasing this wrapper leaves the memory alone unless
			// setUnmanageCreated is called first.
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiPoint()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				// The native destructor runs before FreeHGlobal, while the memory is still valid.
				// The null check together with clearing _uthis afterwards makes a repeated release
				// do nothing.
				JalderiaPoint* unmage = _uthis;
				if (unmage != null)
				{
					unmage->JalderiaPoint_destroy();
					Marshal.FreeHGlobal((IntPtr)unmage);
				}
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		public unsafe int x {
			get { return _uthis->x_; }
			set { _uthis->x_ = value; }
		}
		public unsafe int y {
			get { return _uthis->y_; }
			set { _uthis->y_ = value; }
		}

		// 点情報を設定する
		unsafe public void set(VapiPoint point)
		{
			// Hands the argument's native pointer to the native set; a disposed argument would
			// pass a null pointer, so it must still be live.
			_uthis->set(point._uthis);
		}

		unsafe public void set(int xx, int yy)
		{
			_uthis->set(xx, yy);
		}


		// 座標値チェック
		unsafe public bool isEqual(VapiPoint point)
		{
			JalderiaPoint* ppoint = point._uthis;
			// The native comparison returns an integer flag, and any nonzero value means the two
			// points are equal.
			bool vResult = _uthis->isEqual(ppoint) != 0;
			return vResult;
		}

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }

        public void Dispose()
        {
            // Dispose and the finalizer share releaseUnmanaged; SuppressFinalize keeps the
            // finalizer from running it a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

	// Pos object.
	public class VapiPos : IDisposable
	{
		unsafe private JalderiaPos* _uthis;
		private bool _bUnmageCreated;
		unsafe internal JalderiaPos* getPtr() { return _uthis; }
		unsafe public VapiPos(double xx, double yy, double tt)
		{
			// 24 bytes fit the three double fields x, y and t.
			_uthis = (JalderiaPos*)Marshal.AllocHGlobal(24);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaPos_JalderiaPos(xx, yy, tt); }
			_bUnmageCreated = true;
		}
		unsafe public VapiPos()
		{
			_uthis = (JalderiaPos*)Marshal.AllocHGlobal(24);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaPos_JalderiaPos(); }
			_bUnmageCreated = true;
		}
		unsafe internal VapiPos(JalderiaPos* uthis)
		{
			_uthis = uthis;
			// No ownership: releasing this wrapper will not destroy the native pose unless
			// setUnmanageCreated switches the flag.
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiPos()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				JalderiaPos* unmage = _uthis;
				if (unmage != null)
				{
					// Same order as VapiPoint: native destroy first, then FreeHGlobal, and the
					// pointer is cleared so a second release does nothing.
					unmage->JalderiaPos_destroy();
					Marshal.FreeHGlobal((IntPtr)unmage);
				}
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		public unsafe double x {
			get { return _uthis->x_; }
			set { _uthis->x_ = value; }
		}
		public unsafe double y {
			get { return _uthis->y_; }
			set { _uthis->y_ = value; }
		}
		public unsafe double t {
			get { return _uthis->t_; }
			set { _uthis->t_ = value; }
		}

		// 座標情報を設定する
		unsafe public void set(VapiPos pos)
		{
			// The other pose's pointer goes to the native set, so that pose must not be disposed
			// yet.
			_uthis->set(pos._uthis);
		}

		unsafe public void set(double xx, double yy, double tt)
		{
			_uthis->set(xx, yy, tt);
		}


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

	// Rectangle object. 
	public class VapiRect : IDisposable
	{
		unsafe private JalderiaRect* _uthis;
		private bool _bUnmageCreated;
		unsafe internal JalderiaRect* getPtr() { return _uthis; }
		unsafe public VapiRect(int l, int t, int r, int b)
		{
			// 16 bytes cover the four int edges left, top, right and bottom.
			_uthis = (JalderiaRect*)Marshal.AllocHGlobal(16);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaRect_JalderiaRect(l, t, r, b); }
			_bUnmageCreated = true;
		}
		unsafe public VapiRect(int val)
		{
			_uthis = (JalderiaRect*)Marshal.AllocHGlobal(16);
			// The single-value native constructor decides how val fills the edges; nothing is
			// assigned here.
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaRect_JalderiaRect(val); }
			_bUnmageCreated = true;
		}
		unsafe public VapiRect()
		{
			_uthis = (JalderiaRect*)Marshal.AllocHGlobal(16);
			if (_uthis != null)
			{ _uthis = _uthis->JalderiaRect_JalderiaRect(); }
			_bUnmageCreated = true;
		}
		unsafe internal VapiRect(JalderiaRect* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated() { _bUnmageCreated = true; }

		// デストラクタ
		~VapiRect()
		{
			Dispose(false);
		}
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				JalderiaRect* unmage = _uthis;
				if (unmage != null)
				{
					unmage->JalderiaRect_destroy();
					Marshal.FreeHGlobal((IntPtr)unmage);
				}
				_uthis = null;
			}
			else
			{
				_uthis = null;
			}
		}

		public unsafe int left {
			get { return _uthis->left_; }
			set { _uthis->left_ = value; }
		}
		public unsafe int top {
			get { return _uthis->top_; }
			set { _uthis->top_ = value; }
		}
		public unsafe int right {
			get { return _uthis->right_; }
			set { _uthis->right_ = value; }
		}
		public unsafe int bottom {
			get { return _uthis->bottom_; }
			set { _uthis->bottom_ = value; }
		}

		unsafe public int getWidth()
		{
			return _uthis->getWidth();
		}

		unsafe public int getHeight()
		{
			return _uthis->getHeight();
		}

		// 横幅、高さを変更する。
		unsafe public void setWidth(int width)
		{
			_uthis->setWidth(width);
		}

		unsafe public void setHeight(int height)
		{
			_uthis->setHeight(height);
		}

		// 矩形情報を設定する
		unsafe public void set(VapiRect rect)
		{
			// Copies the four edges field by field in managed code; no native method is called for
			// this overload.
			_uthis->left_ = rect._uthis->left_;
			_uthis->top_ = rect._uthis->top_;
			_uthis->right_ = rect._uthis->right_;
			_uthis->bottom_ = rect._uthis->bottom_;
		}

		unsafe public void set(int l, int t, int r, int b)
		{
			// Stores the edges exactly as given, with no check that left is at most right or top
			// at most bottom; normalize is a separate call.
			_uthis->left_ = l;
			_uthis->top_ = t;
			_uthis->right_ = r;
			_uthis->bottom_ = b;
		}


		unsafe public bool isNullRect()
		{
			// A nonzero native result maps to true.
			bool vResult = _uthis->isNullRect() != 0;
			return vResult;
		}

		// 矩形を正規化する
		unsafe public void normalize()
		{
			_uthis->normalize();
		}

		// 矩形を交差する
		unsafe public void intersectRect(VapiRect rect)
		{
			_uthis->intersectRect(rect._uthis);
		}


		unsafe public bool isEqualRect(VapiRect rect)
		{
			JalderiaRect* prect = rect._uthis;
			// Uses the native isEqual on the argument's pointer; nonzero means the rectangles are
			// equal.
			bool vResult = _uthis->isEqual(prect) != 0;
			return vResult;
		}

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            releaseUnmanaged();
        }

        public void Dispose()
        {
            // After this call _uthis is null, and the finalizer is suppressed because the release
            // already ran.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
