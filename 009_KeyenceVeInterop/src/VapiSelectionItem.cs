/*
 * Wraps a native selection item record by pointer and reads and writes its four numeric fields
 * directly. It deletes the record on release only when setUnmanageCreated marked it as owner; a
 * borrowed pointer is just cleared.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiSelectionItemクラスの説明
    /// </summary>
    public class VapiSelectionItem : System.IDisposable
    {
        internal unsafe AppSelectionItem* getPtr()
        {
            return _uthis;
        }

        private unsafe AppSelectionItem* _uthis;
        private bool _bUnmageCreated = false;

        /// <summary>
        /// Only internal construction exists, so outside code cannot create an item. Each item
        /// starts out borrowing the pointer it is given.
        /// </summary>
        internal unsafe VapiSelectionItem(AppSelectionItem* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiSelectionItem()
        {
            Ulocalrelease();
        }
        private unsafe void Ulocalrelease()
        {
            // Both branches clear the pointer, so properties must not be used after Dispose.
            if (_bUnmageCreated)
            {
                Module1.delete(_uthis);
                _uthis = null;
            }
            else
            {
                _uthis = null;
            }
        }
        /// <summary>
        /// メンバ変数<br/>
        /// 値
        /// </summary>	
        public unsafe int value
        {
            get
            {
                return _uthis->value;
            }
            set
            {
                // Inside the setter, value is the assigned argument, and _uthis->value is the
                // native field of the same name.
                _uthis->value = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 項目名リソースID
        /// </summary>	
        public unsafe int resId
        {
            get
            {
                return _uthis->resId;
            }
            set
            {
                _uthis->resId = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// ガイドぺージID
        /// </summary>	
        public unsafe int guideId
        {
            get
            {
                return _uthis->guideId;
            }
            set
            {
                _uthis->guideId = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// #VA_APPLOCK_NONEのみ
        /// </summary>	
        public unsafe uint idf
        {
            get
            {
                // This is the only unsigned field; it is passed through unchanged in both
                // directions.
                return _uthis->idf;
            }
            set
            {
                _uthis->idf = value;
            }
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The disposing flag changes nothing; both paths release.
            if (true == A_0)
            {
                Ulocalrelease();
                return;
            }
            Ulocalrelease();
        }

        public void Dispose()
        {
            Dispose(true);
            // Suppression stops the finalizer from repeating release.
            System.GC.SuppressFinalize(this);
        }
    }

}
