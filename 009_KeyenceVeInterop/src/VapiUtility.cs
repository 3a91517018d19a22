/*
 * Wraps native user-group, user-account, global user-account and key-customize parameter blocks in
 * disposable managed classes. The classes read and write the blocks' fields through raw pointer
 * offsets or Module1 calls. Each class holds one unmanaged pointer and an ownership flag: public
 * constructors allocate with Module1.@new and own the block, while internal constructors wrap a
 * pointer from elsewhere without owning it until setUnmanageCreated is called. Dispose calls free,
 * which deletes the block only when owned and nulls the pointer in both cases, so properties and
 * methods must not be used after Dispose. String setters copy the value to a temporary ANSI
 * buffer, check its byte length and copy it into a fixed 33-byte field.
 */
using System;
using System.Runtime.InteropServices;


namespace Keyence.Ve.Interop
{
    /// <summary>
    /// ユーザーグループ情報クラス
    /// </summary>
    public class VapiUserGroupInfo : IDisposable
    {

        #region UnmanagePointer取得
        //==================================================================
        // Unmanaged　pointer取得                                                     
        //==================================================================
        unsafe internal UserGroupInfo* getPtr()
        {
            // Hands the raw pointer to other interop code without changing ownership; after
            // Dispose it returns null.
            return _uthis;
        }

        /// <summary>
        /// Points at the native block; name occupies bytes 0 to 32 and the password flag is an
        /// Int32 at byte offset 36.
        /// </summary>
        unsafe private UserGroupInfo* _uthis;
        /// <summary>
        /// True only when this wrapper must delete _uthis in freeUnamagePointer; the name is used
        /// as it stands.
        /// </summary>
        private bool _bUnmageCreated;

        /// <summary>
        /// Borrows the pointer: the caller keeps ownership, so freeing here only nulls the field
        /// unless setUnmanageCreated is called later.
        /// </summary>
        unsafe internal VapiUserGroupInfo(UserGroupInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        /// <summary>
        /// Marks the wrapped block as owned, so the next free deletes it; call it only when no
        /// other code will release the same block.
        /// </summary>
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void free()
        {
            freeUnamagePointer();
        }

        unsafe private void freeUnamagePointer()
        {

            // Owned blocks are deleted and borrowed ones are only forgotten; in both cases the
            // pointer is nulled so the wrapper no longer touches that memory.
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
        #endregion

        #region プロパティ

        /// <summary>
        /// ユーザーグループ名{最大32文字 + 1文字(\0)}
        /// </summary>
        unsafe public string name
        {
            get
            {
                  // Reads bytes from the start of the block up to the first zero byte as ANSI
                  // text, so the field must hold a terminator within its 33 bytes.
                  return Marshal.PtrToStringAnsi((IntPtr)this._uthis);
            }
            set
            {

                sbyte* p, q;
                // The value is first copied to a temporary unmanaged ANSI buffer, so the limit
                // below is checked on its byte length, not its character count.
                IntPtr nptr =  Marshal.StringToHGlobalAnsi(value);
                p= (sbyte*) nptr.ToPointer();
                //  ヌル文字までの文字列長を求める
                q = p;
                // Counts bytes up to the terminator; an empty string leaves q equal to p and diff
                // at 0.
                if (*p != '\0')
                {
                    do
                    {
                        ++q;
                    } while (*q != '\0');
                }

                var diff = q - p;

                // Up to 32 bytes plus the terminator fit the 33-byte field. For example, a
                // 32-character ASCII name gives diff 32 and is copied, while a 33-character name
                // throws IndexOutOfRangeException and the field keeps its old text.
                if (diff < 33)
                {
                    Module1.strncpy_s((sbyte*)_uthis, 33 ,  p, 0xffffffff);
                } else
                {
                    throw new System.IndexOutOfRangeException();
                }

                // Releases the temporary buffer from StringToHGlobalAnsi once the copy is done.
                Marshal.FreeHGlobal((IntPtr)p);
            }
        }

        /// <summary>
        /// パスワードが必要なユーザーグループ
        /// </summary>
        unsafe public bool bIsPasswordRequired
        {
            get
            {
                // Any nonzero Int32 at offset 36 reads as true; writing stores exactly 0 or 1.
                return *(Int32*)((Byte*)_uthis + 36) == 0 ? false : true;
            }
            set
            {
                *(Int32*)((Byte*)_uthis + 36) = (value == false) ? 0 : 1;
            }
        }
        #endregion



        #region IDisposable の実装

        /// <summary>
        /// Dispose処理(本体)
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Both branches free the same way, so Dispose() and a call with false release the
            // block identically.
            if (disposing)
            {
                free();
            }
            else
            {
                free();
            }
        }

        /// <summary>
        /// Dispose処理(実行処理)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


    }


    #region ユーザーアカウント情報

    /// <summary>
    /// Wraps a 64-byte native account record: accountType is an Int32 at offset 0, the name is a
    /// 33-byte field at offset 4 and passwordRegisterd is an Int32 at offset 44.
    /// </summary>
    public class VapiUserAcountInfo : IDisposable
    {
        #region UnmanagePointer取得
        //==================================================================
        // Unmanaged　pointer取得                                                     
        //==================================================================
        unsafe internal UserAcountInfo* getPtr()
        {
            return _uthis;
        }

        unsafe private UserAcountInfo* _uthis;
        private bool _bUnmageCreated;

        unsafe public VapiUserAcountInfo()
        {
            // Allocates 0x40 (64) bytes natively; if that returns null, rl is skipped and the
            // wrapper ends up holding null while still marked as owner.
            UserAcountInfo* pAcont = (UserAcountInfo*)Module1.@new(0x40u);
            UserAcountInfo* pInit = null;
            try
            {
                if (pAcont != null)
                {
                    // The wrapper keeps the pointer that rl returns, not pAcont itself.
                    pInit = Module1.rl(pAcont);
                }
            }
            catch
            {
                // If rl throws, the new block is deleted before rethrowing, so a failed
                // construction returns no wrapper and keeps no block.
                Module1.delete(pAcont);
                throw;
            }
            _uthis = pInit;
            _bUnmageCreated = true;
        }

        /// <summary>
        /// Borrows the pointer without owning it, the same way as the group wrapper;
        /// setUnmanageCreated turns on deletion.
        /// </summary>
        unsafe internal VapiUserAcountInfo(UserAcountInfo* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void free()
        {
            freeUnamagePointer();
        }

        unsafe private void freeUnamagePointer()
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
        #endregion


        #region プロパティ


        /// <summary>
        /// ユーザーアカウントタイプ。値はVapiUserAcountType.xxを使用。
        /// </summary>
        unsafe public int accountType
        {
            get
            {
                // Stored as a raw Int32 with no range check, so any int is written as given.
                return *(Int32 *) _uthis;
            }
            set
            {
                *(Int32 *) _uthis = value;
            }
        }

        /// <summary>
        /// ユーザー名。32文字(\0) を取得
        /// </summary>
        unsafe public string name
        {
            get
            {
                // The name text starts 4 bytes in, right after accountType.
                return Marshal.PtrToStringAnsi((IntPtr) ((Byte*)_uthis + 4));
            }
            set
            {

                sbyte* p, q;
                IntPtr nptr = Marshal.StringToHGlobalAnsi(value);
                p = (sbyte*)nptr.ToPointer();
                //  ヌル文字までの文字列長を求める
                q = p;
                if (*p != '\0')
                {
                    do
                    {
                        ++q;
                    } while (*q != '\0');
                }

                var diff = q - p;

                // Same 32-byte limit as the group name; the copy writes into bytes 4 through 36 of
                // the record.
                if (diff < 33)
                {
                    Module1.strncpy_s((sbyte *) _uthis + 4, 33, p, 0xffffffff);
                }
                else
                {
                    throw new System.IndexOutOfRangeException();
                }

                Marshal.FreeHGlobal((IntPtr)p);
            }
        }


        /// <summary>
        /// パスワードが設定されているか <br />
        /// 0: 設定なし 1 : 設定あり
        /// </summary>
        unsafe public int passwordRegisterd
        {
            get
            {
                // Read and written as a raw Int32 at offset 44 without validation, so values other
                // than 0 and 1 pass through unchanged.
                return *(Int32*)((Byte*)_uthis + 44);
            }
            set
            {
                *(Int32*)((Byte*)_uthis + 44) = value;
            }
        }
        #endregion
        #region IDisposable の実装

        /// <summary>
        /// Dispose処理(本体)
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                free();
            }
            else
            {
                free();
            }
        }

        /// <summary>
        /// Dispose処理(実行処理)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }

    #endregion

    #region グローバル環境情報

    /// <summary>
    /// Owns a 0x118-byte (280-byte) native block whose first part is treated as consecutive 64-byte
    /// account records.
    /// </summary>
    public class VapiGlobalEnvUserAccountParamBody : IDisposable
    {
        #region UnmanagePointer取得
        //==================================================================
        // Unmanaged　pointer取得                                                     
        //==================================================================
        unsafe internal AppGlobalEnvUserAccountParamBody* getPtr()
        {
            return _uthis;
        }

        unsafe private AppGlobalEnvUserAccountParamBody* _uthis;
        private bool _bUnmageCreated;

        unsafe public VapiGlobalEnvUserAccountParamBody()
        {
            AppGlobalEnvUserAccountParamBody* pBand = (AppGlobalEnvUserAccountParamBody*) Module1.@new(0x118u);
            try
            {
                if (pBand != null)
                {
                    // Walks the block as UserAcountInfo records: userCnt counts 2, 1, 0, so rl
                    // runs three times, at offsets 0, 0x40 and 0x80, covering the first 192 bytes.
                    UserAcountInfo* pAcount = (UserAcountInfo*)pBand;
                    int userCnt = 2;
                    do
                    {
                        // The return value of rl is ignored here; unlike VapiUserAcountInfo, this
                        // wrapper keeps pBand itself.
                        Module1.rl(pAcount);
                        pAcount = (UserAcountInfo *)((Byte *)pAcount + 0x40);                    
                    }while (--userCnt >= 0);
                }
            }
            catch
            {
                // A throw from any of the three calls deletes the whole block before rethrowing.
                Module1.delete(pBand);
                throw;
            }
            _uthis = pBand;
            _bUnmageCreated = true;
        }
        /// <summary>
        /// Borrows an existing block without owning it; only a later setUnmanageCreated makes
        /// Dispose delete it.
        /// </summary>
        unsafe internal VapiGlobalEnvUserAccountParamBody(AppGlobalEnvUserAccountParamBody* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void free()
        {
            freeUnamagePointer();
        }

        unsafe private void freeUnamagePointer()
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
        #endregion


        #region IDisposable の実装

        /// <summary>
        /// Dispose処理(本体)
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                free();
            }
            else
            {
                free();
            }
        }

        /// <summary>
        /// Dispose処理(実行処理)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }

    /// <summary>
    /// Wraps a native key-customize block. It has no public constructor, so instances come only
    /// from internal code that passes a pointer.
    /// </summary>
    public class VapiGlobalEnvKeyCustomizeParamBody : IDisposable
    {

        /// <summary>
        /// カスタマイズ時の最大文字数
        /// </summary>
        public enum CommandStringMaxLenOnKeyCustomize
        {
            COMMAND_STR_MAX = 256                  // カスタマイズ時の最大文字数
        };

        /// <summary>
        /// 単一押下動作デフォルト値
        /// </summary>
        public enum DefaultValeSimplePress
        {

            /// <summary>
            /// Values are listed per key 0 to 8. KEY_1 and KEY_7 both equal 3, so mapping 3 back to
            /// a member name cannot tell which key it came from.
            /// </summary>
            DEFAULT_SPL_KEY_0 = 0,                 // 単一押下動作デフォルト値 キー0：[@C0]
            DEFAULT_SPL_KEY_1 = 3,                 // 単一押下動作デフォルト値 キー1：[@C3]
            DEFAULT_SPL_KEY_2 = 1,                 // 単一押下動作デフォルト値 キー2：[@C1]
            DEFAULT_SPL_KEY_3 = 8,                 // 単一押下動作デフォルト値 キー3：[@C8]
            DEFAULT_SPL_KEY_4 = 4,                 // 単一押下動作デフォルト値 キー4：[@C4]
            DEFAULT_SPL_KEY_5 = 2,                 // 単一押下動作デフォルト値 キー5：[@C2]
            DEFAULT_SPL_KEY_6 = 16,                // 単一押下動作デフォルト値 キー6：[@C16]
            DEFAULT_SPL_KEY_7 = 3,                 // 単一押下動作デフォルト値 キー7：[@C3]
            DEFAULT_SPL_KEY_8 = 15,                // 単一押下動作デフォルト値 キー8：[@C15]
        };

        /// <summary>
        /// 同時押下１_動作デフォルト値
        /// </summary>
        public enum DefaultValeSimultaneous1Press
        {
            /// <summary>
            /// Several members share the value -1, so converting a value back to a member name does
            /// not identify the key.
            /// </summary>
            DEFAULT_SML1_KEY_0 = -1,               // 同時押下１ デフォルト値 キー0：[ - ]
            DEFAULT_SML1_KEY_1 = -1,               // 同時押下１ デフォルト値 キー1：[ - ]
            DEFAULT_SML1_KEY_2 = 10,               // 同時押下１ デフォルト値 キー2：[@C10]
            DEFAULT_SML1_KEY_3 = -1,               // 同時押下１ デフォルト値 キー3：[ - ]
            DEFAULT_SML1_KEY_4 = 13,               // 同時押下１ デフォルト値 キー4：[@C13]
            DEFAULT_SML1_KEY_5 = 11,               // 同時押下１ デフォルト値 キー5：[@C11]
            DEFAULT_SML1_KEY_6 = 6,                // 同時押下１ デフォルト値 キー6：[@C6]
            DEFAULT_SML1_KEY_7 = -1,               // 同時押下１ デフォルト値 キー7：[ - ]
            DEFAULT_SML1_KEY_8 = -1,               // 同時押下１ デフォルト値 キー8：[ - ]
        };

        /// <summary>
        ///  同時押下２_動作デフォルト値 
        /// </summary>
        public enum DefaultValeSimultaneous2Press
        {
            /// <summary>
            /// Holds the same values, key by key, as DefaultValeSimultaneous1Press.
            /// </summary>
            DEFAULT_SML2_KEY_0 = -1,               // 同時押下２ デフォルト値 キー0：[ - ]
            DEFAULT_SML2_KEY_1 = -1,               // 同時押下２ デフォルト値 キー1：[ - ]
            DEFAULT_SML2_KEY_2 = 10,               // 同時押下２ デフォルト値 キー2：[@C10]
            DEFAULT_SML2_KEY_3 = -1,               // 同時押下２ デフォルト値 キー3：[ - ]
            DEFAULT_SML2_KEY_4 = 13,               // 同時押下２ デフォルト値 キー4：[@C13]
            DEFAULT_SML2_KEY_5 = 11,               // 同時押下２ デフォルト値 キー5：[@C11]
            DEFAULT_SML2_KEY_6 = 6,                // 同時押下２ デフォルト値 キー6：[@C6]
            DEFAULT_SML2_KEY_7 = -1,               // 同時押下２ デフォルト値 キー7：[ - ]
            DEFAULT_SML2_KEY_8 = -1,               // 同時押下２ デフォルト値 キー8：[ - ]
        };

        /// <summary>
        /// グループカスタマイズ時の単一押下動作デフォルト値
        /// </summary>
        public enum DefaultValeUGSimplePress
        {
            /// <summary>
            /// Matches DefaultValeSimplePress for keys 0 to 7 and differs only in key 8, which is
            /// -1 here instead of 15.
            /// </summary>
            DEFAULT_SPL_UG_KEY_0 = 0,              // グループカスタマイズ時の単一押下動作デフォルト値 キー0：[@C0]
            DEFAULT_SPL_UG_KEY_1 = 3,              // グループカスタマイズ時の単一押下動作デフォルト値 キー1：[@C3]
            DEFAULT_SPL_UG_KEY_2 = 1,              // グループカスタマイズ時の単一押下動作デフォルト値 キー2：[@C1]
            DEFAULT_SPL_UG_KEY_3 = 8,              // グループカスタマイズ時の単一押下動作デフォルト値 キー3：[@C8]
            DEFAULT_SPL_UG_KEY_4 = 4,              // グループカスタマイズ時の単一押下動作デフォルト値 キー4：[@C4]
            DEFAULT_SPL_UG_KEY_5 = 2,              // グループカスタマイズ時の単一押下動作デフォルト値 キー5：[@C2]
            DEFAULT_SPL_UG_KEY_6 = 16,             // グループカスタマイズ時の単一押下動作デフォルト値 キー6：[@C16]
            DEFAULT_SPL_UG_KEY_7 = 3,              // グループカスタマイズ時の単一押下動作デフォルト値 キー7：[@C3]
            DEFAULT_SPL_UG_KEY_8 = -1,             // グループカスタマイズ時の単一押下動作デフォルト値 キー8：[ - ]
        };

        #region UnmanagePointer取得
        //==================================================================
        // Unmanaged　pointer取得                                                     
        //==================================================================
        unsafe internal AppGlobalEnvKeyCustomizeParamBody* getPtr()
        {
            return _uthis;
        }

        unsafe private AppGlobalEnvKeyCustomizeParamBody* _uthis;
        private bool _bUnmageCreated;

        unsafe internal VapiGlobalEnvKeyCustomizeParamBody(AppGlobalEnvKeyCustomizeParamBody* uthis)
        {
            _uthis = uthis;
            _bUnmageCreated = false;
        }
        internal void setUnmanageCreated()
        {
            _bUnmageCreated = true;
        }

        private void free()
        {
            freeUnamagePointer();
        }

        unsafe private void freeUnamagePointer()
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
        #endregion

        #region メソッド
        //インスタンスのデフォルト値読み込み
        unsafe public void loadDefaultParams()
        {
            // Acts on the wrapped block in place through afb; calling it after Dispose passes a
            // null pointer.
            Module1.afb(_uthis);
        }

        /// <summary>
        /// 全てのキーの値を出荷時の状態に戻す
        /// </summary>
        unsafe public void loadUserDefaultParams()
        {
            // Same in-place pattern through afa, kept separate from loadDefaultParams.
            Module1.afa(_uthis);
        }


        /// <summary>
        /// コマンドキーのカスタマイズ機能を設定
        /// </summary>
        /// <param name="operationId">キー操作ID，VapiKeyOperation.xxを使用</param>
        /// <param name="keyNo">コードID，VapiConsoleKeyCode.xxを使用</param>
        /// <param name="functionNo">機能ID，VapiKeyFunction.xxを使用</param>
        /// <param name="string">コマンド文字列</param>
        /// <returns></returns>
        unsafe public VapiStatus setFunction(VapiKeyOperation operationId, VapiConsoleKeyCode keyNo, VapiKeyFunction functionNo, string @string)
        {
            VapiStatus ret;
            JalderiaStatus _ret;

            // The command text is copied to a temporary ANSI buffer that exists only for the
            // native call and is freed right after, so any use of that pointer must end before aez
            // returns.
            IntPtr nptr = Marshal.StringToHGlobalAnsi(@string);
            sbyte* p = (sbyte*)nptr.ToPointer();
            _ret = Module1.aez(_uthis, (Int32)operationId, (Int32)keyNo, (Int32)functionNo, p);
            Marshal.FreeHGlobal((IntPtr)p);

            // The native status code is cast directly to VapiStatus.Status, so both enums must
            // keep the same numeric values.
            ret.val = (VapiStatus.Status) _ret;
            return ret;
        }


        /// <summary>
        /// コマンドキーに割り当てたコマンド文字列を取得
        /// </summary>
        /// <param name="operationId">キー操作ID，VapiKeyOperation.xxを使用</param>
        /// <param name="keyNo">コードID，VapiConsoleKeyCode.xxを使用</param>
        /// <returns></returns>
        unsafe public string  getCommand(VapiKeyOperation operationId, VapiConsoleKeyCode   keyNo)
        {
            // The returned native pointer is only read as ANSI text and is not freed here; a null
            // pointer gives a null string.
            return Marshal.PtrToStringAnsi((IntPtr)Module1.aew(_uthis, (int)operationId, (int)keyNo));
        }

        /// <summary>
        /// The function assigned to a command key; functionNo is left as it is unless the status
        /// is SUCCESS.
        /// </summary>
        /// <param name="operationId">キー操作ID，VapiKeyOperation.xxを使用</param>
        /// <param name="keyNo">コードID，VapiConsoleKeyCode.xxを使用</param>
        /// <param name="functionNo">機能ID</param>
        /// <returns></returns>
        unsafe public VapiStatus getFunction(VapiKeyOperation operationId, VapiConsoleKeyCode keyNo, ref VapiKeyFunction functionNo)
        {
            VapiStatus ret;
            // Starts at 0 so the address passed to native code points at initialized storage.
            Int32 function = 0;
            ret.val = (VapiStatus.Status)Module1.AppGlobalEnvKeyCustomizeParamBody_getFunction(_uthis, (Int32)operationId, (Int32)keyNo, &function);
            if (ret.val == VapiStatus.Status.SUCCESS)
            {
                functionNo = (VapiKeyFunction)function;
            }
            return ret;
        }

        /// <summary>
        /// The name a function is shown under, in the current language.
        /// </summary>
        unsafe public static string getFunctionName(VapiKeyFunction functionNo)
        {
            // 257 bytes are requested, and the same size is passed to the native call as the
            // buffer limit.
            IntPtr name = Allocator.Instance.GetBufferPointer(257);
            Module1.AppGlobalEnvKeyCustomizeParamBody_getFunctionName((Int32)functionNo, (sbyte*)name.ToPointer(), 257);
            // The string is built from the buffer before the buffer is freed, so these two steps
            // must stay in this order.
            string ret = Module1.sj(Module1.si(), name);
            // The buffer obtained from Allocator.Instance is released here with
            // Marshal.FreeHGlobal.
            Marshal.FreeHGlobal(name);
            return ret;
        }
        #endregion

        #region IDisposable の実装

        /// <summary>
        /// Dispose処理(本体)
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                free();
            }
            else
            {
                free();
            }
        }

        /// <summary>
        /// Dispose処理(実行処理)
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


    }
    #endregion
}
