/*
 * Gives managed code access to a native software keyboard parameter block by reading and writing
 * fixed byte offsets behind one unmanaged pointer. Integer and flag properties read four-byte ints
 * directly, and flags are stored as 0 or 1. Each per-language string property goes through the
 * shared string convert controller: it switches the controller to the language the property names,
 * converts, then switches back to the saved language. The block holds thirteen 5120-byte
 * default-text slots, a 256-byte title, a request/show flag pair, thirteen 5120-byte edited-text
 * slots and two trailing ints, laid out back to back. A lazily created shared instance backs the
 * static show, hide and clear request helpers, which touch only the two flag words.
 */
namespace Keyence.Ve.Interop
{
    using System;
    using System.Windows.Forms;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;

    using Keyence.Ve.Interop.Resource;



    /// <summary>
    /// Each instance holds one pointer, _uthis, to the native block, and every property
    /// dereferences it at a constant byte offset. The offsets here must therefore match the native
    /// layout exactly, and _uthis must point at a live block before any property or static helper
    /// runs. Moving one field means recomputing every offset after it, since the slots are packed
    /// end to end.
    /// </summary>
    public class VapiSoftwareKeyboardParam : IDisposable
    {
        /// <summary>
        /// Values are implicit and start at zero in declaration order, so INPUT_DRIVE_AND_PATH is
        /// 0, INPUT_NUMBER is 3 and INPUT_MATH is 7. The inputType property is a plain int, so
        /// callers cast to and from this enum, and nothing in this class checks that a stored value
        /// lies in 0 to 7.
        /// </summary>
        public enum InputType
        {
            INPUT_DRIVE_AND_PATH,
            INPUT_DIR,
            INPUT_FILE,
            INPUT_NUMBER,
            INPUT_PROFINET_DEVICE_NAME,
            /// <summary>
            /// ENABLE_PTN_MAX has value 5, with INPUT_ALL and INPUT_MATH following as 6 and 7.
            /// Inserting a member above them would shift their numbers and change the meaning of
            /// ints already written into the native block.
            /// </summary>
            ENABLE_PTN_MAX,
            INPUT_ALL,
            INPUT_MATH,
        }

        /// <summary>
        /// This is the byte capacity of every default and edited string slot, terminator included,
        /// so at most 5119 content bytes fit. It is also the stride between neighbouring language
        /// slots: 32 + 5120 = 5152 is where the APP_EN default slot begins.
        /// </summary>
        private const int NATIVE_DEFAULT_STR_LEN = 5120;
        /// <summary>
        /// This is the byte capacity of the title slot at offset 66592, terminator included. Since
        /// 66592 + 256 = 66848 is where the request flag starts, the title cannot grow without
        /// moving every later offset.
        /// </summary>
        private const int TITLE_NAME_MAX = 256;

        /// <summary>
        /// Returns the same address the properties write through, so other code in this assembly
        /// and these accessors see each other's changes. After Dispose it returns null.
        /// </summary>
        unsafe internal AppSoftwareKeyboardParam* getPtr() { return _uthis; }
        /// <summary>
        /// Holds the base address of the native block. It is null until a constructor assigns it
        /// and becomes null again in disposeUnmanagedResource.
        /// </summary>
        unsafe private AppSoftwareKeyboardParam* _uthis = null;

        /// <summary>
        /// True when the public constructor obtained the block from AppSoftwareKeyboardParam_new or
        /// after setUnmanageCreated is called. False for a pointer wrapped by the internal
        /// constructor.
        /// </summary>
        private bool _bUnmageCreated = false;
        /// <summary>
        /// Backing field for getInstance; every static request helper reaches the native flags
        /// through the object stored here.
        /// </summary>
        private static VapiSoftwareKeyboardParam _it = null;

        
        /// <summary>
        /// Requests a fresh parameter block from the native side and marks it as created by this
        /// wrapper.
        /// </summary>
        unsafe public VapiSoftwareKeyboardParam()
        {
            this._uthis = Module1.AppSoftwareKeyboardParam_new();
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Wraps a pointer supplied by other code in this assembly, storing it as given and leaving
        /// the created flag false. The flag changes only if setUnmanageCreated is called later.
        /// </summary>
        unsafe internal VapiSoftwareKeyboardParam(AppSoftwareKeyboardParam* uthis)
        {
            this._uthis = uthis;
            this._bUnmageCreated = false;
        }

        /// <summary>
        /// Marks a wrapped block as created on this side after construction. Only the flag changes;
        /// the pointer is untouched.
        /// </summary>
        unsafe internal void setUnmanageCreated()
        {
            this._bUnmageCreated = true;
        }

        /// <summary>
        /// Runs the virtual Dispose(true) and then tells the garbage collector not to finalize this
        /// object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }


        /// <summary>
        /// Reached from Dispose(bool) for either value of disposing, and forwards to
        /// disposeUnmanagedResource.
        /// </summary>
        private void Dispose_managed()
        {
            disposeUnmanagedResource();
        }

        /// <summary>
        /// Releases the wrapper by clearing _uthis only. No native release call is made in this
        /// method, so the block itself is left as it is.
        /// </summary>
        unsafe private void disposeUnmanagedResource()
        {
            _uthis = null;
        }

        /// <summary>
        /// Reads and writes the first four bytes of the block as an int. Values of InputType fit
        /// after a cast; for example, (int)InputType.INPUT_FILE stores 2.
        /// </summary>
        unsafe public int inputType
        {
            get
            {
                // Offset 0 needs no byte arithmetic: the base pointer itself is reinterpreted as
                // an int pointer.
                return *(int*)this._uthis;
            }

            set
            {
                *(int*)this._uthis = value;
            }

        }

        /// <summary>
        /// A four-byte int at offset 4, passed through with no conversion or range check.
        /// </summary>
        unsafe public int checkType
        {
            get
            {
                // The cast to byte* makes +4 a byte offset. Adding 4 to an int* instead would move
                // 16 bytes and land on maxLength.
                return *(int*)((byte*)this._uthis + 4);
            }

            set
            {
                *(int*)((byte*)this._uthis + 4) = value;
            }

        }

        /// <summary>
        /// An int at offset 12. Bytes 8 to 11 are not exposed by any property of this class.
        /// </summary>
        unsafe public int lineNum
        {
            get
            {
                return *(int*)((byte*)this._uthis + 12);
            }

            set
            {
                *(int*)((byte*)this._uthis + 12) = value;
            }

        }

        /// <summary>
        /// An int at offset 16, stored independently. The string setters enforce their own
        /// 5120-byte or 256-byte limits and never read this value.
        /// </summary>
        unsafe public int maxLength
        {
            get
            {
                return *(int*)((byte*)this._uthis + 16);
            }

            set
            {
                *(int*)((byte*)this._uthis + 16) = value;
            }

        }

        /// <summary>
        /// A flag kept as a four-byte int at offset 20. Any nonzero word reads as true, so a native
        /// value of 2 also yields true, and a write always stores exactly 0 or 1.
        /// </summary>
        unsafe public bool bMultiLang
        {
            // The U1 attribute only shapes how the bool crosses an interop boundary. The native
            // storage stays a four-byte int, which is why the accessor converts explicitly.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Compares the whole int with zero, so stray high bytes still count as true.
                return *(int*)((byte*)this._uthis + 20) == 0 ? false : true;
            }

            // Normalises the bool to 0 or 1 before writing, so native code comparing the word with
            // 1 sees a consistent value.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 20) = value == false ? 0 : 1;
            }

        }

        /// <summary>
        /// An int at offset 24. Writing it does not switch the string convert controller, because
        /// each string property picks its language by its own fixed APP_ value, not from this
        /// field.
        /// </summary>
        unsafe public int mainLangID
        {
            get
            {
                return *(int*)((byte*)this._uthis + 24);
            }

            set
            {
                *(int*)((byte*)this._uthis + 24) = value;
            }

        }

        /// <summary>
        /// A 0/1 flag word at offset 28, stored like bMultiLang. It fills the last four bytes
        /// before the string area that begins at 32.
        /// </summary>
        unsafe public bool bHidePassword
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(int*)((byte*)this._uthis + 28) == 0 ? false : true;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 28) = value == false ? 0 : 1;
            }

        }

        /// <summary>
        /// APP_JP default text in the 5120-byte slot at offset 32, the first of thirteen
        /// consecutive default slots. Both accessors set the shared controller to APP_JP so the
        /// bytes are encoded and decoded for that language, and switch it back to the saved
        /// language before returning.
        /// </summary>
        unsafe public string defaultStrJP
        {
            get
            {
                string result;
                // The controller comes from a shared accessor rather than from this object, so the
                // switch below is visible to any other user of that controller until the saved
                // language is put back.
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                // Saving the current language first is what lets the getter leave the controller
                // in the language it found.
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_JP);
                // Decodes the bytes at offset 32 under the APP_JP setting applied just above.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 32));
                // The switch back comes after the conversion and before the return. Moving it
                // earlier would decode the slot in the caller's language instead of APP_JP.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            // Encodes value under APP_JP and measures the encoded bytes. It copies them into the
            // slot when they fit, or when the controller reports language code 3 or 4; otherwise
            // it throws. Each of the three exits frees the encoded buffer and switches the
            // controller back.
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_JP);
                // getUnmanageStrPtr returns a native byte buffer for value in the language just
                // selected. The setter releases it with Marshal.FreeHGlobal on its exits below, so
                // it must not be kept after the copy.
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                // A hand-written strlen: p starts at v and advances to the first zero byte.
                sbyte* p = ((sbyte*)(v));
                // An empty encoding has a zero first byte, so the loop is skipped and p stays
                // equal to v, giving length 0.
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                // vLen counts content bytes without the terminator; a three-byte encoding gives 3.
                // The pointer difference is taken as long and narrowed to int.
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // A 5120-byte slot holds 5119 content bytes plus the terminator. So vLen 5119
                // takes the else branch, while 5120 or more enters this one.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    // Oversized input is rejected unless the controller, now switched to APP_JP,
                    // reports language code 3 or 4. getLanguage is called once for each
                    // comparison.
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        // Cleanup runs before the throw, so the buffer is freed and the saved
                        // language restored even though the assignment fails. The slot keeps its
                        // previous contents because no copy happened.
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        // Callers see an IndexOutOfRangeException for an encoded value of 5120
                        // bytes or more under other language codes.
                        throw new System.IndexOutOfRangeException();
                    }
                    // For language codes 3 and 4 an oversized value still goes through strncpy_s.
                    // Its destination size of 5120 bounds what is written at offset 32, so the
                    // copy stays inside this slot; UInt32.MaxValue is passed as the count.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 32), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // A fitting value is copied together with its terminator; for example, vLen 10
                    // writes 11 bytes starting at offset 32.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 32), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    // The buffer is freed only after strncpy_s has copied out of it; freeing first
                    // would copy from released memory.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_EN default text at 5152 = 32 + 1 × 5120, the second default slot. Both accessors
        /// follow the defaultStrJP sequence with APP_EN as the target language.
        /// </summary>
        unsafe public string defaultStrEN
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // The language must be switched before getStringFromStrPtr runs, otherwise the
                // slot would be decoded in whatever language the caller had active.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_EN);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 5152));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_EN);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Example: an APP_EN encoding of 5200 bytes gives vLen 5200, which is not below
                // 5120. The language-code test then decides between throwing and a bounded copy.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // The bounded copy stays within bytes 5152 to 10271, so it never reaches the
                    // APP_GE slot that starts at 10272.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 5152), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 5152), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_GE default text at 10272 = 32 + 2 × 5120, occupying bytes 10272 to 15391.
        /// </summary>
        unsafe public string defaultStrGE
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_GE);
                // Decoding happens here while APP_GE is active; the next line switches back to the
                // language saved before the switch.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 10272));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_GE);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The APP_GE encoding is measured in bytes, not characters, so a value shorter
                // than 5120 characters can still reach this branch if its encoding uses several
                // bytes per character.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 10272), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // For a fitting value of vLen bytes, offsets 10272 through 10272 + vLen are
                    // written, the last of them being the terminator.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 10272), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_TC default text at 15392 = 32 + 3 × 5120, the fourth default slot.
        /// </summary>
        unsafe public string defaultStrTC
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // The controller switches to APP_TC for the conversion; the saved language goes
                // back immediately after.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TC);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 15392));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TC);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The same 5120-byte rule applies: vLen 5119 fits at offset 15392, and vLen 5120
                // falls into the language-code test.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    // The comparison uses the language code read after the APP_TC switch, not the
                    // saved one.
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 15392), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 15392), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_SC default text at 20512 = 32 + 4 × 5120, ending just before the APP_KR slot at
        /// 25632.
        /// </summary>
        unsafe public string defaultStrSC
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_SC);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 20512));
                // Switching back only after conversion keeps the read side-effect free for the
                // controller's observers.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_SC);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Any APP_SC encoding of 5120 bytes or more reaches this branch, whatever the
                // character count.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 20512), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // The copy targets offset 20512 with capacity 5120; the buffer is released
                    // right after.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 20512), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_KR default text at 25632 = 32 + 5 × 5120.
        /// </summary>
        unsafe public string defaultStrKR
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // The saved language is captured one line earlier so this switch to APP_KR can be
                // undone after decoding.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_KR);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 25632));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_KR);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Example: 5119 bytes fit exactly, leaving the last byte of the slot, offset
                // 30751, for the terminator.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // For codes 3 and 4, strncpy_s with a destination size of 5120 keeps the
                    // oversized copy inside offsets 25632 to 30751.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 25632), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 25632), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_TH default text at 30752 = 32 + 6 × 5120, the seventh default slot.
        /// </summary>
        unsafe public string defaultStrTH
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TH);
                // Decodes from offset 30752 while the controller is set to APP_TH.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 30752));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TH);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                // Counts encoded bytes up to the first zero; an empty value gives 0 and is copied
                // as a lone terminator.
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        // Frees the encoded buffer and switches the controller back before
                        // throwing, so a rejected APP_TH value leaves no language change behind.
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 30752), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 30752), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_FR default text at 35872 = 32 + 7 × 5120.
        /// </summary>
        unsafe public string defaultStrFR
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // The switch to APP_FR is paired with the switch back two lines below; both must
                // stay around the conversion.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_FR);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 35872));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_FR);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // An encoding of exactly 5120 bytes is already too long here, because the
                // terminator would need a 5121st byte.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 35872), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // Fitting APP_FR text is written from offset 35872, then the encoded buffer is
                    // freed and the language switched back.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 35872), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_IT default text at 40992 = 32 + 8 × 5120.
        /// </summary>
        unsafe public string defaultStrIT
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_IT);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 40992));
                // The switch back after reading the APP_IT slot uses the value captured before the
                // switch, not a fixed default.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_IT);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The length check runs after encoding under APP_IT, so the limit applies to the
                // encoded byte count.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // For codes 3 and 4 the oversized copy is still bounded by 5120 bytes from
                    // offset 40992.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 40992), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 40992), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_ES default text at 46112 = 32 + 9 × 5120, the tenth default slot.
        /// </summary>
        unsafe public string defaultStrES
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // Selects APP_ES before decoding the slot at 46112.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ES);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 46112));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ES);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // vLen 6000 here would throw under most language codes; under codes 3 and 4 it
                // goes to the bounded copy instead.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 46112), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 46112), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    // The encoded buffer is released only after the copy into offset 46112 has
                    // finished.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_ID default text at 51232 = 32 + 10 × 5120.
        /// </summary>
        unsafe public string defaultStrID
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ID);
                // Decodes the APP_ID slot, then the next line switches back to the saved language.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 51232));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ID);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Same boundary as every default slot: 5119 bytes fit, 5120 or more do not.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 51232), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // A fitting value plus terminator lands inside offsets 51232 to 56351.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 51232), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_PT default text at 56352 = 32 + 11 × 5120.
        /// </summary>
        unsafe public string defaultStrPT
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_PT);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 56352));
                // Switches back to the saved language once the APP_PT string has been produced.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_PT);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The measured length excludes the terminator, hence the comparison with <= rather
                // than <.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // The tolerated oversized APP_PT copy is held within the 5120 bytes that start
                    // at 56352.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 56352), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 56352), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_VI default text at 61472 = 32 + 12 × 5120. It is the last default slot, ending at
        /// 66591 just before the title.
        /// </summary>
        unsafe public string defaultStrVI
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_VI);
                // Decodes the APP_VI slot at 61472 under the language just selected.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 61472));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_VI);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // An oversized APP_VI value reaches this branch; the title slot begins right after
                // offset 66591.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 61472), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // The copy into 61472 is bounded by 5120 bytes, so the title at 66592 is not
                    // touched.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 61472), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// Title text in a 256-byte slot at offset 66592, right after the last default slot.
        /// Neither accessor changes the controller language, so the bytes are encoded and decoded
        /// in whatever language the controller currently has.
        /// </summary>
        unsafe public string titleStr
        {
            get
            {
                // Fetches the controller only for conversion; its current language is used as is.
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                return Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 66592));
            }
            set
            {
                // The controller is fetched afresh for each call here rather than held in a local,
                // and value is encoded in its current language.
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(Module1.vapiStringConvertController(), value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                // Same byte count as in the language setters: the number of bytes before the first
                // zero.
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The limit is TITLE_NAME_MAX, so 255 content bytes fit and 256 or more enter this
                // branch.
                if (TITLE_NAME_MAX <= vLen)
                {
                    // An oversized title is rejected unless the current language code is 3 or 4.
                    // No language switch was made, so there is none to undo before the throw.
                    if (3 != Module1.stringConvertController_getLanguage(Module1.vapiStringConvertController()) && 4 != Module1.stringConvertController_getLanguage(Module1.vapiStringConvertController()))
                    {
                        throw new System.IndexOutOfRangeException();
                    }
                    // Tolerated oversized titles go through strncpy_s bounded by the 256-byte
                    // destination, so the copy stays below the flag word at 66848.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 66592), TITLE_NAME_MAX, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                }
                else
                {
                    // A fitting title is copied with its terminator; 255 content bytes fill the
                    // slot exactly.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 66592), TITLE_NAME_MAX, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                }
            }

        }

        /// <summary>
        /// A flag word at offset 66848, the same word the static setShowRequest, setHideRequest,
        /// isRequestOccurred and clearRequest helpers use on the shared instance. On that instance,
        /// this property and those helpers see each other's writes.
        /// </summary>
        unsafe public bool bRequested
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Any nonzero word reads as a raised request.
                return *(int*)((byte*)this._uthis + 66848) == 0 ? false : true;
            }

            // Writing true stores 1, matching what setShowRequest and setHideRequest write.
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 66848) = value == false ? 0 : 1;
            }

        }

        /// <summary>
        /// A flag word at offset 66852, shared with setShowRequest, setHideRequest and
        /// isShowRequest; 66852 + 4 = 66856 is where the edited text begins.
        /// </summary>
        unsafe public bool bShow
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(int*)((byte*)this._uthis + 66852) == 0 ? false : true;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 66852) = value == false ? 0 : 1;
            }

        }

        /// <summary>
        /// Start of the second string block: thirteen 5120-byte edited-text slots from offset
        /// 66856, the first byte after bShow. The language switching and length rules are the same
        /// as for the default slots, here targeting APP_JP.
        /// </summary>
        unsafe public string editedStrJP
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // As with the default slots, APP_JP must be active while decoding, and the saved
                // language goes back right after.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_JP);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 66856));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_JP);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // vLen 5119 fits in the slot at 66856, while 5120 or more enters the language-code
                // test.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 66856), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // A fitting value plus terminator lands between 66856 and 71975.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 66856), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_EN edited text at 71976 = 66856 + 1 × 5120.
        /// </summary>
        unsafe public string editedStrEN
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_EN);
                // Decodes offset 71976 under APP_EN.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 71976));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_EN);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The limit counts encoded APP_EN bytes, excluding the terminator.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 71976), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // The copy stays within 71976 to 77095, ahead of the APP_GE edited slot.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 71976), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_GE edited text at 77096 = 66856 + 2 × 5120.
        /// </summary>
        unsafe public string editedStrGE
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // Switches to APP_GE after saving the current language, so the getter can switch
                // back after decoding.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_GE);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 77096));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_GE);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Example: vLen 5120 enters this branch; under codes other than 3 or 4 the setter
                // throws and the slot at 77096 keeps its previous contents.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // Under codes 3 and 4, strncpy_s bounds the oversized copy to the 5120 bytes
                    // at 77096.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 77096), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 77096), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_TC edited text at 82216 = 66856 + 3 × 5120.
        /// </summary>
        unsafe public string editedStrTC
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TC);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 82216));
                // Switches back to the saved language only after the APP_TC conversion.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TC);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // An empty value skips the measuring loop, gives vLen 0 and takes the else branch.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        // The encoded buffer is freed and the language switched back before the
                        // exception leaves the setter.
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 82216), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 82216), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_SC edited text at 87336 = 66856 + 4 × 5120.
        /// </summary>
        unsafe public string editedStrSC
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_SC);
                // Decodes the APP_SC edited slot from offset 87336.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 87336));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_SC);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The comparison runs with APP_SC still active, because the switch back happens
                // only on the exit paths.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 87336), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // A fitting value is written from 87336, then the encoded buffer is freed.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 87336), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_KR edited text at 92456 = 66856 + 5 × 5120.
        /// </summary>
        unsafe public string editedStrKR
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // Selects APP_KR before reading, so the slot is decoded in that language.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_KR);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 92456));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_KR);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // As elsewhere, 5120 encoded bytes leave no room for the terminator and so count
                // as too long.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // Oversized APP_KR text under codes 3 and 4 is bounded to the slot at 92456.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 92456), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 92456), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_TH edited text at 97576 = 66856 + 6 × 5120.
        /// </summary>
        unsafe public string editedStrTH
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TH);
                // Switches back to the saved language once the APP_TH text has been decoded.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 97576));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_TH);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The byte-based limit means multi-byte encodings reach it with fewer characters.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 97576), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // The copy into 97576 includes the terminator.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 97576), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_FR edited text at 102696 = 66856 + 7 × 5120.
        /// </summary>
        unsafe public string editedStrFR
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_FR);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 102696));
                // The switch back follows decoding, so the caller's language is active again when
                // the string is returned.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_FR);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // A length of 5119 or less skips this branch and the language-code test.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 102696), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // Writes the APP_FR text from 102696 and then releases the encoded buffer.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 102696), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_IT edited text at 107816 = 66856 + 8 × 5120.
        /// </summary>
        unsafe public string editedStrIT
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // Selects APP_IT for decoding the slot at 107816.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_IT);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 107816));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_IT);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // Oversized APP_IT input is tested against language codes 3 and 4 next.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // Under those codes, strncpy_s keeps the copy inside the 5120 bytes from
                    // 107816.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 107816), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 107816), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_ES edited text at 112936 = 66856 + 9 × 5120.
        /// </summary>
        unsafe public string editedStrES
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ES);
                // Decodes from 112936 while APP_ES is active.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 112936));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ES);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // vLen is computed from the APP_ES encoding, not from value.Length.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 112936), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // A fitting value lands between 112936 and 118055.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 112936), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_ID edited text at 118056 = 66856 + 10 × 5120.
        /// </summary>
        unsafe public string editedStrID
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                // Switches to APP_ID, saving the previous language one line earlier for the switch
                // back.
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ID);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 118056));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_ID);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // The same 5120-byte boundary applies to the APP_ID edited slot.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 118056), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 118056), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    // Frees the encoded buffer only after the copy into 118056.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_PT edited text at 123176 = 66856 + 11 × 5120.
        /// </summary>
        unsafe public string editedStrPT
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_PT);
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 123176));
                // Switches back to the saved language after decoding the APP_PT slot.
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_PT);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // 5119 bytes still fit; one more byte sends the value into the language-code test.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    // Under codes 3 and 4 the oversized copy is held within 123176 to 128295.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 123176), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 123176), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// APP_VI edited text at 128296 = 66856 + 12 × 5120, the last edited slot, ending at
        /// 133415.
        /// </summary>
        unsafe public string editedStrVI
        {
            get
            {
                string result;
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_VI);
                // Decodes the APP_VI edited slot under APP_VI.
                result = Module1.getStringFromStrPtr(convCtrl, (System.IntPtr)(void*)((byte*)this._uthis + 128296));
                Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                return result;
            }
            set
            {
                stringConvertController* convCtrl = Module1.vapiStringConvertController();
                AppLanguageType currentLang = (AppLanguageType)Module1.stringConvertController_getLanguage(convCtrl);
                Module1.stringConvertController_changeLanguage(convCtrl, AppLanguageType.APP_VI);
                sbyte* v = ((sbyte*)((System.IntPtr)Module1.getUnmanageStrPtr(convCtrl, value).ToPointer()));
                sbyte* p = ((sbyte*)(v));
                if (*(v) != 0)
                {
                    do
                    {
                        p = ((sbyte*)(p) + 1);
                    }
                    while (*(p) != 0);
                }
                int vLen = ((int)((long)(((sbyte*)(p)) - ((sbyte*)(v)))));
                // An oversized APP_VI value enters here; bTabEnable starts right after this slot
                // at 133416.
                if (NATIVE_DEFAULT_STR_LEN <= vLen)
                {
                    if (3 != Module1.stringConvertController_getLanguage(convCtrl) && 4 != Module1.stringConvertController_getLanguage(convCtrl))
                    {
                        System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                        Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                        throw new System.IndexOutOfRangeException();
                    }
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 128296), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)(void*)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
                else
                {
                    // The copy is bounded by 5120 bytes, so the flag word at 133416 is not
                    // overwritten.
                    Module1.strncpy_s((sbyte*)((byte*)this._uthis + 128296), NATIVE_DEFAULT_STR_LEN, v, System.UInt32.MaxValue);
                    System.Runtime.InteropServices.Marshal.FreeHGlobal((System.IntPtr)v);
                    Module1.stringConvertController_changeLanguage(convCtrl, currentLang);
                }
            }

        }

        /// <summary>
        /// A flag word at offset 133416, immediately after the APP_VI edited slot (128296 + 5120).
        /// </summary>
        unsafe public bool bTabEnable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return *(int*)((byte*)this._uthis + 133416) == 0 ? false : true;
            }

            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                *(int*)((byte*)this._uthis + 133416) = value == false ? 0 : 1;
            }

        }

        /// <summary>
        /// An int at offset 133420, the highest offset this class touches. The native block must be
        /// at least 133424 bytes for every property to stay inside it.
        /// </summary>
        unsafe public int inspectVersion
        {
            get
            {
                return *(int*)((byte*)this._uthis + 133420);
            }

            set
            {
                *(int*)((byte*)this._uthis + 133420) = value;
            }

        }

        /// <summary>
        /// On the first call, creates one shared instance through the public constructor, so that
        /// instance owns a block from AppSoftwareKeyboardParam_new. Later calls return the same
        /// object.
        /// </summary>
        public static VapiSoftwareKeyboardParam getInstance()
        {
            // Creation happens only when the field is still null; every static helper below relies
            // on this to reach a block.
            if (_it == null)
            {
                _it = new VapiSoftwareKeyboardParam();
            }

            return _it;
        }

        /// <summary>
        /// Raises the request flag and sets the show flag on the shared instance by writing 1 to
        /// offsets 66848 and 66852. This matches setting bRequested and bShow to true on that
        /// object.
        /// </summary>
        unsafe public static void setShowRequest()
        {
            *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66848) = 1;
            *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66852) = 1;
        }

        /// <summary>
        /// Raises the request flag but writes 0 to the show flag, so afterwards isRequestOccurred
        /// returns true and isShowRequest returns false.
        /// </summary>
        unsafe public static void setHideRequest()
        {
            *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66848) = 1;
            *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66852) = 0;
        }

        /// <summary>
        /// Reports whether a show or hide request is pending by reading the word at 66848 of the
        /// shared instance; any nonzero value counts.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isRequestOccurred()
        {
            return *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66848) == 0 ? false : true;
        }

        /// <summary>
        /// Reads the show flag at 66852. It keeps reporting the last direction set, because
        /// clearRequest does not change this word.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isShowRequest()
        {
            return *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66852) == 0 ? false : true;
        }

        /// <summary>
        /// Resets only the request flag at 66848. For example, after setShowRequest then
        /// clearRequest, isRequestOccurred is false while isShowRequest is still true.
        /// </summary>
        unsafe public static void clearRequest()
        {
            *(int*)((byte*)VapiSoftwareKeyboardParam.getInstance()._uthis + 66848) = 0;
        }

        /// <summary>
        /// Passes one signed byte to the native IsPermitChar and maps any nonzero result to true.
        /// Bytes above 127 arrive as negative sbyte values; for example, 0xE0 is passed as -32.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isPermit(sbyte c)
        {
            return Module1.IsPermitChar(c) == 0 ? false : true;
        }

        /// <summary>
        /// Bridges to IsInvalidChar in the same way: zero maps to false, anything else to true.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isInvalidCode(sbyte c)
        {
            return Module1.IsInvalidChar(c) == 0 ? false : true;
        }

        /// <summary>
        /// Delegates to IsValidFileNameChar with the same zero/nonzero mapping. The result depends
        /// entirely on the native function.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        unsafe public static bool isValidFileNameChar(sbyte c)
        {
            return Module1.IsValidFileNameChar(c) == 0 ? false : true;
        }


        /// <summary>
        /// A virtual hook reached from Dispose(). The disposing argument is not consulted, so true
        /// and false both clear the pointer through Dispose_managed. A subclass overriding it must
        /// call this base version for the pointer to be cleared.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            Dispose_managed();
        }
    }
}
