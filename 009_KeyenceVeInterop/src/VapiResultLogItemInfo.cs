/*
 * Wraps a native result log item record by pointer, exposing its int fields directly and its
 * fixed-size label as a managed string. Label text passes in both directions through a string
 * conversion controller obtained from Module1.si. Native memory is deleted on release only when
 * this wrapper was marked as owner.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// VapiResultLogItemInfoクラスの説明
    /// </summary>
    public class VapiResultLogItemInfo : System.IDisposable
    {
        internal unsafe AppResultLogItemInfo* getPtr()
        {
            return _uthis;
        }

        private unsafe AppResultLogItemInfo* _uthis;
        private bool _bUnmageCreated = false;

        internal unsafe VapiResultLogItemInfo(AppResultLogItemInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }
        ~VapiResultLogItemInfo()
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
        /// メンバ変数<br/>
        /// リソースID
        /// </summary>	
        public unsafe int type
        {
            get
            {
                return _uthis->type;
            }
            set
            {
                _uthis->type = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// １バイト系文字
        /// </summary>	
        public unsafe string label
        {
            get
            {
                // Converts the native byte string in the label buffer to a managed string through
                // the controller.
                stringConvertController* pConverter = Module1.si();
                return Module1.sj(pConverter, (System.IntPtr)_uthis->label);
            }
            set
            {
                sbyte* ip;
                sbyte* cp;
                stringConvertController* pConverter = Module1.si();
                // The converted text lives in unmanaged memory, which this setter frees with
                // FreeHGlobal after copying.
                System.IntPtr VarPtr = Module1.sk(pConverter, value);

                ip = (sbyte*)VarPtr.ToPointer();
                cp = ip;


                // Counts bytes up to the terminator, so ir is the byte length, not the character
                // count.
                while (*cp != 0)
                {
                    ++cp;
                }


                int ir = (int)(cp - ip);
                // The buffer holds 0x56 = 86 bytes. Text of up to 85 bytes plus its terminator is
                // copied as is. Text of 86 bytes or more throws unless the controller mode is 3 or
                // 4.
                if (ir >= 0x56)
                {
                    if ((3 != Module1.sm(pConverter)) && (4 != Module1.sm(pConverter)))
                    {
                        throw new IndexOutOfRangeException();
                    }
                    else
                    {
                        // In mode 3 or 4, over-long text goes to strncpy_s with the 86-byte limit
                        // instead of being rejected.
                        Module1.strncpy_s(_uthis->label, 0x56, ip, 0xffffffff);
                        // ip and VarPtr hold the same address, so either one frees the converted
                        // buffer.
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)ip);
                    }
                }
                else
                {
                    Module1.strncpy_s(_uthis->label, 0x56, ip, 0xffffffff);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(VarPtr);
                }
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 種類
        /// </summary>	
        public unsafe int dimension
        {
            get
            {
                return _uthis->dimension;
            }
            set
            {
                _uthis->dimension = value;
            }
        }

        /// <summary>
        /// メンバ変数<br/>
        /// 0 : 非配列,1 : 配列
        /// </summary>	
        public unsafe int arrayNum
        {
            // Per the doc comment, 0 marks a plain item and 1 an array. The setter stores any int
            // without checking it.
            get
            {
                return _uthis->arrayNum;
            }
            set
            {
                _uthis->arrayNum = value;
            }
        }
        //デストラクタ
        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
        {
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
