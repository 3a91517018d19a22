/*
 * Wraps a native setting identifier made of a drive id and a setting number. The struct is either
 * allocated and owned by the public constructors or borrowed through the internal one. Properties
 * read and write the two fields in place, and isValid, isEqual and setInValid forward to the
 * native struct's own methods. Ownership decides whether release deletes the struct.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiSettingIdクラスの説明
    /// </summary>
    public class VapiSettingId : System.IDisposable
    {
        internal unsafe AppSettingId* getPtr()
        {
            return _uthis;
        }

        private unsafe AppSettingId* _uthis;
        private bool _bUnmageCreated = false;

        /// <summary>
        /// Allocates an owned struct initialized from the given drive and number. The enum is
        /// passed to Module1.wm as its int value.
        /// </summary>
        public unsafe VapiSettingId(VapiMemoryCardDriveId deviceId, int settingNumber)
        {
            // 8 bytes fits the two 4-byte int fields, deviceId and settingNumber.
            uint _Size = 8;

            AppSettingId* lpMemory = (AppSettingId*)Module1.@new(_Size);
            // This flag stays false only if Module1.wm throws, in which case the finally block
            // deletes the raw allocation.
            bool bThrow = false;

            try
            {
                if (lpMemory != null)
                {
                    _uthis = Module1.wm(lpMemory, (int)deviceId, settingNumber);
                    bThrow = true;
                }
                else
                {
                    // On a null allocation the wrapper still counts as owner but holds no struct,
                    // so every member dereferences null.
                    _uthis = null;
                    bThrow = true;
                }
            }
            finally
            {
                if (false == bThrow)
                {
                    Module1.delete(lpMemory);
                }
            }

            _bUnmageCreated = true;
        }

        /// <summary>
        /// Uses the same allocation path, but the one-argument Module1.wm initializes the fields.
        /// </summary>
        public unsafe VapiSettingId()
        {
            uint _Size = 8;

            AppSettingId* lpMemory = (AppSettingId*)Module1.@new(_Size);
            bool bThrow = false;

            try
            {
                if (lpMemory != null)
                {
                    _uthis = Module1.wm(lpMemory);
                    bThrow = true;
                }
                else
                {
                    _uthis = null;
                    bThrow = true;
                }
            }
            finally
            {
                if (false == bThrow)
                {
                    Module1.delete(lpMemory);
                }
            }

            _bUnmageCreated = true;
        }

        /// <summary>
        /// Borrows a pointer, which is deleted on release only if setUnmanageCreated is called
        /// afterwards.
        /// </summary>
        internal unsafe VapiSettingId(AppSettingId* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiSettingId()
        {
            Ulocalrelease();
        }
        private unsafe void Ulocalrelease()
        {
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
        /// publicフィールド
        /// </summary>	
        public unsafe VapiMemoryCardDriveId deviceId
        {
            get
            {
                // The stored int is cast back to the enum without a range check, so an int
                // matching no named member comes back as that raw value.
                return (VapiMemoryCardDriveId)_uthis->deviceId;
            }
            set
            {
                _uthis->deviceId = (int)value;
            }
        }

        /// <summary>
        /// publicフィールド
        /// </summary>	
        public unsafe int settingNumber
        {
            get
            {
                return _uthis->settingNumber;
            }
            set
            {
                _uthis->settingNumber = value;
            }
        }

        /// <summary>
        /// 仮想メソッド<br/>
        /// 
        /// </summary>			
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isValid()
        {
            // Any nonzero native result maps to true.
            bool ret = _uthis->isValid() != 0 ? true : false;
            return ret;
        }

        /// <summary>
        /// 仮想メソッド<br/>
        /// 
        /// </summary>			
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool isEqual(VapiSettingId settingId)
        {
            // A null argument throws NullReferenceException here, before any native code runs.
            AppSettingId* pSettingId = settingId._uthis;
            bool ret = _uthis->isEqual(pSettingId) != 0 ? true : false;
            return ret;
        }

        /// <summary>
        /// 仮想メソッド<br/>
        /// 
        /// </summary>			
        public unsafe void setInValid()
        {
            _uthis->setInValid();
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
            // The disposing flag has no effect; both paths release.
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
            System.GC.SuppressFinalize(this);
        }
    }

}
