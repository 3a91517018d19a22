/*
 * Gives indexed, bounds-checked access to a native array of selection items without owning it.
 * Each lookup wraps the element at index × 16 bytes from the start; for example, index 3 wraps the
 * item at byte 48. Disposal frees nothing, so the memory's owner must outlive this view.
 */
using System;
using Keyence.Ve.Interop;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    //! 選択リストの要素配列クラス。配列への指定インデックスの参照をする。
    public class VapiSelectionItem_Array : IDisposable
    {
        #region プライベート変数
        unsafe AppSelectionItem* _arrayPtr;
        int _arrayNum;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// Leaves a null pointer and a count of 0, so every index is out of range and throws.
        /// </summary>
        internal VapiSelectionItem_Array() {}
        //アンマネージ配列のポインタでインスタンス生成。
        unsafe internal VapiSelectionItem_Array(AppSelectionItem* arrayPtr, int arrayNum)
        {
            this._arrayPtr = arrayPtr;
            this._arrayNum = arrayNum;
        }
        #endregion
        #region プロパティ
        //! 配列のインデックスから選択項目を取得
        unsafe public VapiSelectionItem this[int index]//getter only
        {
            get
            {
                // Checks against the count given at construction, so an index equal to that count
                // throws IndexOutOfRangeException.
                if (index < 0 || index >= _arrayNum)
                {
                    throw new IndexOutOfRangeException();
                }
                return new VapiSelectionItem((AppSelectionItem*)(16 * index + (byte*)this._arrayPtr));
            }
        }
        #endregion

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] Boolean disposing)
        {
		}

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
