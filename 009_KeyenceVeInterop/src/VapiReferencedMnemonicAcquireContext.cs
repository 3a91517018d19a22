/*
 * Holds the 16-byte native context that findReferencedMnemonicFirst and findReferencedMnemonicNext
 * receive by pointer. Its four ints at offsets 0, 4, 8 and 12 are exposed as properties so managed
 * code can read or preset them between calls. The public constructor allocates and owns the block,
 * and the internal constructor wraps a borrowed pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop {
	unsafe public class VapiReferencedMnemonicAcquireContext : IDisposable {
		#region プライベート変数
		//! 内部ポインタへのハンドル
		unsafe private AppReferencedMnemonicAcquireContext* _uthis;
		bool _bUnmageCreated;
		#endregion
		#region 内部メソッド
		//! 内部ポインタの取得です。\n
		unsafe internal AppReferencedMnemonicAcquireContext* getPtr()
		{
			return _uthis;
		}
		#endregion
		public unsafe VapiReferencedMnemonicAcquireContext()
		{
			// 16 bytes is four 4-byte ints.
			uint uiSize = 16;
			AppReferencedMnemonicAcquireContext* uthis
				= (AppReferencedMnemonicAcquireContext*)Module1.@new(uiSize);
			// Stays false only if the native constructor throws, in which case the raw block is
			// freed in the finally.
			bool bMemAlloc = false;
			try
			{
				if (uthis != null)
				{
					_uthis = Module1.new_VAPI_JALDERIA_REFERENCED_MNEMONIC_ACQUIRE_CONTEXT(uthis);
					bMemAlloc = true;
				}
				else
				{
					_uthis = null;
					bMemAlloc = true;
				}
			}
			finally {
				if (!bMemAlloc)
				{
					Module1.delete(uthis);
				}
			}
			_bUnmageCreated = true;
		}
		 //! コンストラクタ
		unsafe internal VapiReferencedMnemonicAcquireContext(AppReferencedMnemonicAcquireContext* uthis)
		{
			_uthis = uthis;
			_bUnmageCreated = false;
		}
		internal void setUnmanageCreated()
		{
			_bUnmageCreated = true;
		}
		/// <summary>
		/// An owned block is deleted without a separate native destroy call; the pointer is cleared
		/// in both branches.
		/// </summary>
		unsafe private void releaseUnmanaged()
		{
			if (_bUnmageCreated)
			{
				Module1.delete(this._uthis);
				this._uthis = null;
			} else {
				this._uthis = null;
			}
		}
		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			releaseUnmanaged();
		}
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		#region プロパティ
		/// <summary>
		/// The getter reads at byte offset 0, and the setter writes to that same address through
		/// the pointer directly.
		/// </summary>
		public int lastIndex{
			get{
				return *(int*)((byte*)_uthis+0);
			}
			set{
				*(int*)(this._uthis) = value;
			}
		}
		public int param1{
			get{
				return *(int*)((byte*)_uthis+4);
			}
			set{
				*(int*)((byte*)_uthis+4) = value;
			}
		}
		public int param2{
			get{
				return *(int*)((byte*)_uthis+8);
			}
			set{
				*(int*)((byte*)_uthis+8) = value;
			}
		}
		public int param3{
			get{
				return *(int*)((byte*)_uthis+12);
			}
			set{
				*(int*)((byte*)_uthis+12) = value;
			}
		}
		#endregion
	}

}
