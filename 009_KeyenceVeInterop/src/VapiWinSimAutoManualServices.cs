/*
 * Wraps a native auto-manual services object in a managed class: each instance holds a pointer to
 * the native object and a flag saying whether it owns that object, and nearly every public method
 * passes that pointer and its arguments to a NativeMethods entry point, then casts the native
 * result to VapiStatus, Boolean, an enum or int. Managed strings go out as temporary ANSI copies
 * in unmanaged memory, freed after the call, and native strings come back through a shared
 * converter. Native events and system errors reach subscribers asynchronously through two static
 * delegates. Dispose releases the native object, and getInstance hands out one lazily created
 * shared instance.
 */
using System;
using System.Drawing;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Keyence.Ve.Interop
{
    public partial class VapiWinSimAutoManualServices:IDisposable
    {

        /// <summary>
        /// Native object that every instance call passes to NativeMethods; it becomes null once the
        /// wrapper is released.
        /// </summary>
        private unsafe AppWinSimAutoManualServices *_uthis;
        /// <summary>
        /// Ownership flag: true when this wrapper allocated the native object or was given
        /// ownership through setUnmanageCreated, so release deletes it; false when the pointer is
        /// borrowed, so release only drops the reference.
        /// </summary>
        private bool    _bUnmageCreated;
        /// <summary>
        /// Holds the instance created by getInstance; it is static, so every caller of getInstance
        /// shares one native object.
        /// </summary>
        private static VapiWinSimAutoManualServices _it = null;

        /// <summary>
        /// Event subscriber shared by all instances because it is static; callbackEventHandler
        /// reads it, so assigning it affects every wrapper. While it is null, native events are
        /// dropped.
        /// </summary>
        public static    VapiWinSimAutoManualServicesDelegate _func;
        /// <summary>
        /// Static subscriber for system error ids, read by callbackErrorHandler; while it is null,
        /// errors are not forwarded.
        /// </summary>
        public static    VapiSystemErrorHandlerDelegate          _errorFunc;


        /// <summary>
        /// Hands the raw pointer to other wrappers in the assembly so they can pass it to native
        /// code; after release it returns null.
        /// </summary>
        internal unsafe AppWinSimAutoManualServices *getPtr(){
          return _uthis;
        }

        /// <summary>
        /// Allocates a new native object and takes ownership of it, so release will delete it.
        /// </summary>
        public unsafe VapiWinSimAutoManualServices() {
            _uthis = NativeMethods.apputAWVAllocate();
            _bUnmageCreated = true;
        }

        /// <summary>
        /// Wraps a native object owned elsewhere; release only clears the pointer unless
        /// setUnmanageCreated is called afterwards.
        /// </summary>
        internal unsafe VapiWinSimAutoManualServices(AppWinSimAutoManualServices *uthis) {
            _uthis = uthis;
            _bUnmageCreated = false;
        }

        // 内部利用専用
        internal void setUnmanageCreated() {
            // Moves ownership to this wrapper, so a wrapper built from a borrowed pointer will
            // delete the native object when released.
            _bUnmageCreated = true;
        }

        /// <summary>
        /// Releases the native object the same way Dispose does, through clone_unsafe.
        /// </summary>
        private void clone()
        {
            clone_unsafe();
        }

        /// <summary>
        /// An owned native object is deleted; a borrowed one is only let go. Either way the pointer
        /// is cleared, and every later call passes null to native code.
        /// </summary>
        private unsafe void clone_unsafe() {
            if( _bUnmageCreated ){
                Module1.delete(_uthis);
                _uthis = null;
            }else{
                _uthis = null;
            }
        }

        /// <summary>
        /// Creates the shared instance on the first call, using the public constructor, so that
        /// instance owns its native object; every later call returns the same wrapper.
        /// </summary>
        public static VapiWinSimAutoManualServices getInstance ()
        {
            if(_it == null){
                _it = new VapiWinSimAutoManualServices();
            }
            return _it;
        }

        /// <summary>
        /// The native function takes a char pointer, so mnemonicKey is copied into unmanaged ANSI
        /// memory, passed with the two tool types, and freed right after the call; native code must
        /// not keep the pointer. A null key becomes a zero pointer, and freeing a zero pointer does
        /// nothing.
        /// </summary>
        public  unsafe int findGuideIdFromMnemonic ( int mainToolType, int subToolType, String mnemonicKey )
        {
            // String型変数をU文字列ポインタに変換
            sbyte *arg_p2;
            IntPtr arg_p2_IP = Marshal.StringToHGlobalAnsi(mnemonicKey);
            arg_p2 = (sbyte *) arg_p2_IP.ToPointer();

            // The call must run while the ANSI copy is still allocated; the free below has to stay
            // after it.
            int result = (int)NativeMethods.appvapiAWVFindGuideIdFromMnemonic(_uthis, mainToolType, subToolType, arg_p2);

            // String用に確保したU文字列ポインタ用領域を解放
            Marshal.FreeHGlobal(arg_p2_IP);
            return  result;
        }

        /// <summary>
        /// Translates a VapiGuideId value into the numeric guide id used by the guide getters
        /// below, using a fixed table. Example: VAPI_GUIDE_ID_OCR_JUDGE (2) gives 344. Any value
        /// outside the table, including 0 or a negative number, leaves guideId at 0, which is
        /// distinct from AppGuideId.GUIDE_ID_INVALID (-1).
        /// </summary>
        public    int findGuideIdFromAMGuideId ( int amGuideId )
        {
            // Returned unchanged when no case matches.
            int    guideId = (int)0;

            switch( amGuideId ){
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_OCR_DICTIONARY_TOP:
                guideId = 330;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_OCR_JUDGE:
                guideId = 344;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_ST2_EXTRACT:
                guideId = 554;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_PATTERN_TRAX_EXTRACT:
                guideId = 2067;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_1DCODE_DETECT:
                guideId = 987;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_1DCODE_READOUT:
                guideId = 988;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_1DCODE_JUDGE:
                guideId = 989;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_1DCODE_VERIFICATION:
                guideId = 2053;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_2DCODE_DETECT:
                guideId = 1030;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_2DCODE_READOUT:
                guideId = 1031;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_2DCODE_JUDGE:
                guideId = 1032;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_2DCODE_VERIFICATION:
                guideId = 1444;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_CAMERA_SETTING:
                guideId = 2521;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_RAYTRAX_CAPTURE:
                guideId = 3111;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_RAYTRAX_IMAGE:
                guideId = 3112;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_RAYTRAX_OPTION:
                guideId = 3113;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_SAMPLING:
                guideId = 2961;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_SCAN:
                guideId = 2962;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_IMAGE:
                guideId = 2969;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_CORRECT:
                guideId = 2971;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_XY_ADJUST_NAVI:
                guideId = 2896;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_LJV_IMAGE_NAVI:
                guideId = 2897;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_GRAY_BLOB_THRESHOLD:
                guideId = 1851;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_IMAGE_REGION_GENERATION_ERODE:
                guideId = 1700;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_IMAGE_REGION_GENERATION_DILATE:
                guideId = 1701;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_ST3_EXTRACT:
                guideId = 2212;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_PROF_MSR_PROFILE_LINE_SETTING:
                guideId = 2249;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLOR_CLASS_GROUP_EDIT:
                guideId = 2402;
                break;
            // Gives the same 2402 as the group-edit case above, so the result alone cannot tell
            // these two inputs apart.
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLOR_CLASS_REGISTER_GROUP:
                guideId = 2402;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLOR_TRAX_REGISTER_COLOR:
                guideId = 2291;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLOR_TRAX_FOREGROUND_COLOR_EXTRACT:
                guideId = 2298;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLOR_TRAX_BACKGROUND_COLOR_EXTRACT:
                guideId = 2300;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLORTRAX_CAPTURE:
                guideId = 3267;
                break;
            case (int) VapiWinSimAutoManualServices.VapiGuideId.VAPI_GUIDE_ID_COLORTRAX_OPTION:
                guideId = 3274;
                break;
            }
            return guideId;
        }

        /// <summary>
        /// Returns null through guideStr when native code returns a null pointer. Otherwise the
        /// native text is first copied into a managed string through the shared converter and only
        /// then freed with appvapiAWVFreeString; swapping those two calls would read freed memory.
        /// </summary>
        public    unsafe void getGuideStr ( int guideId, out String guideStr )
        {
            sbyte *nativeStr = NativeMethods.appvapiAWVGetGuideStr(_uthis, guideId);
            // ネイティブ側文字列がNULLの場合はNULLを返す
            if ( null == nativeStr) {
                guideStr = null;
            } else {
                // String型に文字列を詰め直して、ネイティブ側のメモリは解放してしまう
                stringConvertController *converter = NativeMethods.getStringConvertController();
                guideStr = NativeMethods.convertNativeString( converter, (IntPtr) nativeStr );
                NativeMethods.appvapiAWVFreeString(_uthis, nativeStr);
            }
        }

        /// <summary>
        /// Like the other page getters below, it passes guideId through unchanged and returns the
        /// native value cast to int.
        /// </summary>
        public    unsafe int getGuideMaxPageNum ( int guideId )
        {
            return (int) NativeMethods.appvapiAWVGetGuideMaxPageNum(_uthis, guideId);
        }

        public    unsafe int getGuideCurrentPageNum ( int guideId )
        {
            return (int) NativeMethods.appvapiAWVGetGuideCurrentPageNum(_uthis, guideId);
        }

        public    unsafe int getGuideNextPageId ( int guideId )
        {
            return (int) NativeMethods.appvapiAWVGetGuideNextPageId(_uthis, guideId);
        }

        public    unsafe int getGuidePrevPageId ( int guideId )
        {
            return (int) NativeMethods.appvapiAWVGetGuidePrevPageId(_uthis, guideId);
        }

        /// <summary>
        /// Each status-returning wrapper builds a fresh VapiStatus and stores the native code in
        /// val by numeric cast, so the native codes must match VapiStatus.Status; a failing code is
        /// reported only through val, not by an exception raised here.
        /// </summary>
        public    unsafe VapiStatus inputMouseEvent ( int eventId, int x, int y )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVInputMouseEvent(_uthis, eventId, x, y);
            return result;
        }

        /// <summary>
        /// Locks the whole bitmap as 24-bit RGB and passes the address of its pixel buffer to the
        /// native capture call. The buffer is valid only while locked, so the native call must
        /// finish before UnlockBits; finally makes sure the unlock runs even if that call throws.
        /// GDI+ pads each row to a multiple of four bytes, so a 10-pixel-wide image has a stride of
        /// 32 bytes, not 30.
        /// </summary>
        public    unsafe VapiStatus captureCompositeLayer ( Bitmap bmp )
        {
            System.Drawing.Imaging.BitmapData    bmpData = null;
            VapiStatus    result;
            JalderiaStatus        nativeResult;
            sbyte   *bmpPtr;

            try{
                // 本システムでサポートしているビット深度は３２ビットと24ビットの二つだが
                // 画像作成時のリソース使用量等のファクターから24ビットを採用する。
                // ビットマップを制作
                System.Drawing.Rectangle    rect = new System.Drawing.Rectangle(0, 0, bmp.Width, bmp.Height);
                // With a fixed pixel format, a bitmap stored in another format is handed out as a
                // converted buffer, and under ReadWrite the changes are written back into the
                // bitmap on UnlockBits.
                bmpData = bmp.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
                IntPtr p = bmpData.Scan0;
                bmpPtr = (sbyte *) p.ToPointer();

                // キャプチャ
                nativeResult = NativeMethods.appvapiAWVCaptureCompositeLayer(_uthis, bmpPtr);
            }
            finally{
                // ビットマップデータにつけていたロックを解除
                bmp.UnlockBits(bmpData);
            }
            // Reached only when the try block completed, so nativeResult is always assigned here.
            result = new VapiStatus();
            result.val = (VapiStatus.Status) nativeResult;

            return    result;
        }

        /// <summary>
        /// The screen type is cast by number to the native enum, so both MainScreenType enums must
        /// keep the same values, 0 to 2.
        /// </summary>
        public    unsafe VapiStatus selectMainScreen ( VapiWinSimAutoManualServices.MainScreenType screenType, int id )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVSelectMainScreen(_uthis, (AppWinSimAutoManualServices.MainScreenType)screenType, id);

            return result;
        }

        /// <summary>
        /// formId is passed to native code as its int value.
        /// </summary>
        public    unsafe VapiStatus startToolEditing ( int toolId, VapiFormId formId )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVStartToolEditing(_uthis, toolId, (int) formId);
            return result;
        }

        public    unsafe VapiStatus endToolEditing (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVEndToolEditing(_uthis);

            return result;
        }

        /// <summary>
        /// Dialog calls pass the dialog id and every parameter through unchanged and cast the
        /// native code into VapiStatus.
        /// </summary>
        public    unsafe VapiStatus openDialog ( int dialogId, int param1, int param2, int param3 )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVOpenDialog(_uthis, dialogId, param1, param2, param3);

            return result;
        }

        public    unsafe VapiStatus closeDialog ( int dialogId, int param1 )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVCloseDialog(_uthis, dialogId, param1);

            return result;
        }

        public    unsafe VapiStatus openToleranceSettingDialog (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVOpenToleranceSettingDialog(_uthis);

            return result;
        }

        /// <summary>
        /// This and the other Boolean getters below treat any nonzero native value as true and zero
        /// as false.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isExistDialog ( int dialogId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsExistDialog(_uthis, dialogId)) ?  true : false;
            return result;
        }

        public    unsafe VapiStatus openConnectorNavi (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVOpenConnectorNavi(_uthis);

            return result;
        }

        public    unsafe VapiStatus closeConnectorNavi (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVCloseConnectorNavi(_uthis);

            return result;
        }

        public    unsafe int getCustomDispPatternNum (  )
        {
            return (int) NativeMethods.appvapiAWVGetCustomDispPatternNum(_uthis);
        }

        /// <summary>
        /// A null parameter body is sent to native code as a null pointer; otherwise the body's own
        /// native pointer is passed, so the body must stay alive until the call returns.
        /// </summary>
        public    unsafe VapiStatus startCustomMenuEditing ( VapiCustomMenuEntryParamBody pParamBody )
        {
            AppCustomMenuEntryParamBody*    uarg_p0 = null;
            if( null != pParamBody ){
                uarg_p0 = pParamBody.getPtr();
            }

            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVStartCustomMenuEditing(_uthis, uarg_p0);
            return result;
        }

        public    unsafe VapiStatus endCustomMenuEditing (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVEndCustomMenuEditing(_uthis);

            return result;
        }

        public    unsafe VapiStatus openCustomMenuList (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVOpenCustomMenuList(_uthis);

            return result;
        }

        public    unsafe VapiStatus closeCustomMenuList (  )
        {
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVCloseCustomMenuList(_uthis);

            return result;
        }

        /// <summary>
        /// Forwards to the five-argument overload, passing true and -1 as the two extra arguments.
        /// </summary>
        public void getToolParamList(int toolId, VapiMnemonicAccess.DataType dataType, out String[] pMnemonicParam )
        {
            getToolParamList(toolId, dataType, true, -1, out pMnemonicParam);
        }

        /// <summary>
        /// Forwards the same way, with PARAM_DETAIL as the data type.
        /// </summary>
        public  void getToolParamList(int toolId, out String[] pMnemonicParam )
        {
            getToolParamList(toolId, VapiMnemonicAccess.DataType.PARAM_DETAIL, true, -1, out pMnemonicParam);
        }

        /// <summary>
        /// Maps a capture number to a node id: 0 and 99999999 both give 1, and any other number is
        /// shifted by 15, so capture 3 gives 18. Negative numbers are shifted too, so -15 gives 0.
        /// </summary>
        public    int convertCaptureNoToolId ( int captureNo )
        {
            int    nodeId;
            // トータル画像の場合は変換しない
            if( 99999999 == captureNo ){
                nodeId = 1;
            }else if( 0 == captureNo ){
                nodeId = 1;
            }else{
                nodeId = captureNo + 15;
            }
            return nodeId;
        }

        /// <summary>
        /// Uses the same temporary ANSI copy as findGuideIdFromMnemonic and casts the native result
        /// to CategoryType with no range check, so an unknown native value comes back as an unnamed
        /// enum value.
        /// </summary>
        public    unsafe VapiWinSimAutoManualServices.CategoryType getUserCategory ( String mnemonicKey )
        {
            // String型変数をU文字列ポインタに変換
            sbyte *arg_p1;
            IntPtr arg_p1_IP = Marshal.StringToHGlobalAnsi(mnemonicKey);
            arg_p1 = (sbyte *) arg_p1_IP.ToPointer();

            VapiWinSimAutoManualServices.CategoryType result = (VapiWinSimAutoManualServices.CategoryType)NativeMethods.appvapiAWVGetUserCategory(_uthis, arg_p1);
            // String用に確保したU文字列ポインタ用領域を解放
            Marshal.FreeHGlobal(arg_p1_IP);
            return result;
        }

        /// <summary>
        /// Same string handling; the copy is freed before the result is returned, after the native
        /// call has finished with it.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isExistMnemonicEntryInCustomMenu ( int cameraId, String pMnemonicStr )
        {
            Boolean result;
            // String型変数をU文字列ポインタに変換
            sbyte *arg_p1;
            IntPtr arg_p1_IP = Marshal.StringToHGlobalAnsi(pMnemonicStr);
            arg_p1 = (sbyte *) arg_p1_IP.ToPointer();
            result = (0 != NativeMethods.appvapiAWVIsExistMnemonicEntryInCustomMenu(_uthis, cameraId, arg_p1)) ? true : false;
            // String用に確保したU文字列ポインタ用領域を解放
            Marshal.FreeHGlobal(arg_p1_IP);
            return result;
        }

        /// <summary>
        /// Creates the output object before the call and lets native code fill it through its
        /// pointer, so execCond is set even when the returned status reports failure.
        /// </summary>
        public    unsafe VapiStatus getExecCondition ( out VapiExecConditionParam execCond, int unitId )
        {
            execCond = new VapiExecConditionParam();
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVGetExecCondition(_uthis, execCond.getPtr(), unitId);

            return result;
        }

        /// <summary>
        /// Same pattern: unitUsage always holds a new object, filled by native code only as far as
        /// the status shows.
        /// </summary>
        public    unsafe VapiStatus getUnitUsage ( out VapiUnitUsage unitUsage, int unitId )
        {
            unitUsage = new VapiUnitUsage();
            VapiStatus result = new VapiStatus();
            result.val = (VapiStatus.Status) NativeMethods.appvapiAWVGetUnitUsage(_uthis, unitUsage.getPtr(), unitId);

            return result;
        }

        /// <summary>
        /// Same pattern, but the native result is not returned, so a caller cannot tell from here
        /// whether posAdjParam was filled.
        /// </summary>
        public    unsafe void getPosAdjParam ( int camId, int captureNo, out VapiPosAdjParamBody posAdjParam )
        {
            posAdjParam = new VapiPosAdjParamBody();
            NativeMethods.appvapiAWVGetPosAdjParam(_uthis, camId, captureNo, posAdjParam.getPtr());
        }

        /// <summary>
        /// Static and given no instance pointer, so it does not depend on getInstance or on any
        /// wrapper's native object.
        /// </summary>
        public static int getCameraRelatedEncoderId ( int cameraId )
        {
            return NativeMethods.appvapiAWVGetCameraRelatedEncoderId(cameraId);
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean getEditLockEnabled (  )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVGetEditLockEnabled(_uthis)) ?  true : false;
            return result;
        }

        /// <summary>
        /// A null property is sent as a null pointer; the native int is cast to DisplayImageType
        /// with no range check.
        /// </summary>
        public    unsafe VapiWinSimAutoManualServices.DisplayImageType getDisplayImageType ( VapiImageFrameProperty imageFrameProperty )
        {
            AppImageFrameProperty    *arg_p0 = null;
            if ( null != imageFrameProperty ) {
                arg_p0 = (AppImageFrameProperty *) imageFrameProperty.getPtr();
            }
            DisplayImageType   nativeResult = (DisplayImageType) NativeMethods.appvapiAWVGetDisplayImageType(_uthis, arg_p0);
            return (VapiWinSimAutoManualServices.DisplayImageType) nativeResult;
        }

        /// <summary>
        /// The cast keeps any native value, including -1 for VAPI_CON_LEAD_ID_NONE; because the
        /// enum reuses numbers, a result of 0 also equals VAPI_CON_LEAD_COL_1.
        /// </summary>
        public    unsafe VapiWinSimAutoManualServices.VapiConnectorLeadId getConnectorLeadId ( int subUnitId )
        {
            return (VapiConnectorLeadId) NativeMethods.appvapiAWVGetConnectorLeadId(_uthis, subUnitId);
        }

        public    unsafe int getCapturePos ( int unitId )
        {
            return (int) NativeMethods.appvapiAWVGetCapturePos(_uthis, unitId);
        }

        public    unsafe int getCaptureNumber ( int unitId )
        {
            return (int) NativeMethods.appvapiAWVGetCaptureNumber(_uthis, unitId);
        }

        public    unsafe int getCaptureComposition ( int cameraId )
        {
            return (int) NativeMethods.appvapiAWVGetCaptureComposition(_uthis, cameraId);
        }

        public    unsafe int getConnectedLeadIndex ( int subUnitId, int localIndex )
        {
            return (int) NativeMethods.appvapiAWVGetConnectedLeadIndex(_uthis, subUnitId, localIndex);

        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorInspectEnableCaptureRow ( int camId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorInspectEnableCaptureRow(_uthis, camId)) ?  true : false;
            return result;
        }

        /// <summary>
        /// Each connector predicate below asks native code about one sub-unit id and reduces the
        /// answer to true or false.
        /// </summary>
        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForImageIntegrate ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForImageIntegrate(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadDetect ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadDetect(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForEndDetect ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForEndDetect(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadSearch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadSearch(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForEndSearch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForEndSearch(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge1APitch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge1APitch(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge1AOffset ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge1AOffset(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge1BPitch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge1BPitch(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge1BOffset ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge1BOffset(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge2APitch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge2APitch(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge2AOffset ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge2AOffset(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge2BPitch ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge2BPitch(_uthis, subUnitId)) ? true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isConnectorSubUnitForLeadEdge2BOffset ( int subUnitId )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsConnectorSubUnitForLeadEdge2BOffset(_uthis, subUnitId)) ?  true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isCameraAllEnable (  )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsCameraAllEnable(_uthis)) ? true : false;
            return result;
        }

        [return: MarshalAs (UnmanagedType.U1)]
        public    unsafe Boolean isErrorInspect (  )
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsErrorInspect(_uthis)) ? true : false;
            return result;
        }

        /// <summary>
        /// The native pointer goes straight to the shared converter; there is no null check on it
        /// here.
        /// </summary>
        public unsafe String getResStrFromResId(int resId)
        {
            sbyte *nativePtr = NativeMethods.appvapiAWVGetResStrFromResId(_uthis, resId);
            stringConvertController *converter = NativeMethods.getStringConvertController();
            return NativeMethods.convertNativeString(converter, (IntPtr)nativePtr);
        }

        public unsafe int getCurrentExecCondNo()
        {
            return (int)NativeMethods.appvapiAWVGetCurrentExecCondNo(_uthis);
        }

        /// <summary>
        /// All three image getters share getBitmapData and differ only in the GetImageType they
        /// pass, which tells it how to read the first argument.
        /// </summary>
        public VapiStatus getBitmapImage(int idb, out int width, out int height, out Bitmap pBmp)
        {
            return getBitmapData(idb, out width, out height, out pBmp, GetImageType.IMAGE_TYPE_IDB);
        }

        public VapiStatus getLargeToolIcon(int toolId, out int width, out int height, out Bitmap pBmp)
        {
            return getBitmapData(toolId, out width, out height, out pBmp, GetImageType.IMAGE_TYPE_TOOL_BIG);
        }

        public VapiStatus getSmallToolIcon(int toolId, out int width, out int height, out Bitmap pBmp)
        {
            return getBitmapData(toolId, out width, out height, out pBmp, GetImageType.IMAGE_TYPE_TOOL_SMALL);
        }

        public unsafe int getCodeReaderMatchConditionNum(int toolId)
        {
            return NativeMethods.appvapiAWVAmGetCodeReaderMatchingConditionNum(_uthis, toolId);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean isEnabledRunningCurrentSetting()
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsEnabledRunningCurrentSetting(_uthis)) ? true : false;
            return result;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe Boolean isEditableOnRunningMode()
        {
            Boolean result = (0 != NativeMethods.appvapiAWVIsEditableOnRunningMode(_uthis)) ? true : false;
            return result;
        }

        public unsafe void switchSystemLanguage(int languageType)
        {
            NativeMethods.appvapiAWVSwitchSystemLanguage(_uthis, languageType);
        }

        /// <summary>
        /// Like getCameraRelatedEncoderId, this method and convertIdfToNormalIdb pass no instance
        /// pointer to native code, so they do not depend on this wrapper's native object.
        /// </summary>
        public int getOperandToolNum(int toolId)
        {
            return NativeMethods.appvapiAWVAmGetOperandToolNum(toolId);
        }

        public uint convertIdfToNormalIdb(uint idf)
        {
            return NativeMethods.appvapiAWVConvertIdfToNormalIdb(idf);
        }


        /// <summary>
        /// Passes a native event on without blocking: BeginInvoke runs the static subscriber on a
        /// thread pool thread, so this method returns at once and the handler runs concurrently
        /// with later calls. eventType is cast to DelegateId without a range check. BeginInvoke
        /// accepts only a single-target delegate, so combining two handlers into _func makes this
        /// call throw.
        /// </summary>
        public void callbackEventHandler(int eventType, int param1, int param2, int param3, int param4, int param5)
        {
            if (null != _func)
            {
                AsyncCallback cb = new AsyncCallback(callbackEventHandlerFinished);
                // No state object is passed; the completion callback finds the delegate through
                // the AsyncResult instead.
                _func.BeginInvoke((VapiWinSimAutoManualServices.DelegateId)eventType, param1, param2, param3, param4, param5, cb, null);
            }
        }

        /// <summary>
        /// Same asynchronous hand-off for system error ids, using _errorFunc.
        /// </summary>
        public void callbackErrorHandler(int systemErrorId)
        {
            if (null != _errorFunc)
            {
                AsyncCallback cb = new AsyncCallback(callbackErrorHandlerFinished);
                _errorFunc.BeginInvoke(systemErrorId, cb, null);
            }
        }

        /// <summary>
        /// Completion callback: the IAsyncResult from a delegate BeginInvoke is a remoting
        /// AsyncResult, which exposes the delegate; EndInvoke then releases the call's resources
        /// and rethrows, on this callback thread, any exception the handler raised.
        /// </summary>
        public static void callbackEventHandlerFinished(IAsyncResult ar) {
            VapiWinSimAutoManualServicesDelegate service = (VapiWinSimAutoManualServicesDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            service.EndInvoke(ar);
        }

        /// <summary>
        /// Same completion step for the error handler delegate.
        /// </summary>
        public static void callbackErrorHandlerFinished(IAsyncResult ar) {
            VapiSystemErrorHandlerDelegate service = (VapiSystemErrorHandlerDelegate)((System.Runtime.Remoting.Messaging.AsyncResult)ar).AsyncDelegate;
            service.EndInvoke(ar);
        }

        /**
         Dispose中にはDoubleDisposeを防ぐためのセーフ操作が入ってます。
         */
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose( [MarshalAs (UnmanagedType.U1)] Boolean disposing )
        {
            // The disposing flag only tells an explicit Dispose apart from other callers; both
            // branches call clone_unsafe, so the native object is released either way.
            if( disposing )
            {
                clone_unsafe();
            }
            else
            {
                clone_unsafe();
            }
        }

        //インスタンスを解放する。
        //本メソッドを直接呼び出しに来たら処理だけ他メソッドに投げるのみにしております。
        public void Dispose(){
            // Releases first, then tells the runtime not to run a finalizer for this object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public enum AppGuideId
        {
            GUIDE_ID_INVALID = -1,
        }

        // Vi内のVapiCategoryType = VapiWinSimAutoManualServicesCategoryType
        public enum CategoryType
        {
            /// <summary>
            /// Implicit values 0 to 4 in the listed order; getUserCategory casts native ints
            /// straight onto them, so reordering would change what each native value means.
            /// </summary>
            CATEGORY_TYPE_JUDGE,                                    // 判定
            CATEGORY_TYPE_DETECT,                                   // 検出
            CATEGORY_TYPE_FEATURE_EXTRACT,                  // 特徴抽出
            CATEGORY_TYPE_PREPROCESS_FILTER,                // 前処理フィルタ
            CATEGORY_TYPE_OTHER,                                    // その他
        }

        /// <summary>
        /// This and the other single-member enums hold limits; read them by casting to int.
        /// </summary>
        public enum CodeReaderPatternStringLength
        {
            CODR_READER_PATTERN_STRING_LENGTH_MAX = 1000,
        }

        // Vi内のVapiDelegateId = VapiWinSimAutoManualServicesDelegateId
        public enum DelegateId
        {
            /// <summary>
            /// callbackEventHandler casts the native event type onto these values; MAX_NUM_DELEGATE
            /// counts the two real events.
            /// </summary>
            NOTIFY_LOAD_INSPECTION_SETTING_FAILED = 0, // ロード時に不整合があったのでセーフガードが働いた時に発生するイベント
            NOTIFY_RELEASE_CONTROLER_ID_LOCK_FAILED = 1, // 設定操作リソースのロード失敗時に発生するイベント
            MAX_NUM_DELEGATE = 2,
        }

        // Vi内のVapiDisplayImageType = VapiWinSimAutoManualServicesDisplayImageType
        public enum DisplayImageType
        {
            /// <summary>
            /// DISPLAY_IMAGE_TYPE_COUNT is the number of types, not a type getDisplayImageType is
            /// meant to return.
            /// </summary>
            DISPLAY_UNIT_INPUT_IMAGE = 0, // 入力画像表示を表す
            DISPLAY_UNIT_REGIST_IMAGE = 1, // 基準画像表示を表す
            DISPLAY_UNIT_NG_HISTORY_IMAGE = 2, // NG履歴画像表示を表す
            DISPLAY_IMAGE_TYPE_COUNT = 3, // ユニット画像の種類の数
        }

        // Vi内のVapiGetImageType = VapiWinSimAutoManualServicesGetImageType
        public enum GetImageType
        {
             /// <summary>
             /// getBitmapData gets one of these from the three image getters; each getter is tied
             /// to one value.
             /// </summary>
             IMAGE_TYPE_IDB                  = 0,
             IMAGE_TYPE_TOOL_BIG           = 1,
             IMAGE_TYPE_TOOL_SMALL           = 2,
        }

        /// <summary>
        /// Values must line up with the native MainScreenType, because selectMainScreen converts by
        /// number.
        /// </summary>
        public enum MainScreenType
        {
            MAIN_SCREEN_TYPE_CAMERA = 0,
            MAIN_SCREEN_TYPE_ALL_CAMERAS = 1,
            MAIN_SCREEN_TYPE_DISP_PATTERN = 2,
        }

        public enum MaxCustomMenuItemNum
        {
            MAX_CUSTOM_MENU_ITEM_IN_CAMERA_NUM = 100,
        }

        public enum OcrJudgeStringLength
        {
            OCR_JUDGE_STRING_LENGTH_MAX = 100,
        }

        // Vi内のVapiVapiColorClassDefs = VapiWinSimAutoManualServicesColorClassDefs
        public enum VapiColorClassDefs
        {
            VAPI_MS_GROUP_MAX_NUM = 16,  // 最大グループ数
        }

        // Vi内のVapiVapiConnectorDatumLineId = VapiWinSimAutoManualServicesConnectorDatumLineId
        public enum VapiConnectorDatumLineId
        {
            /// <summary>
            /// The trailing VAPI_NUM member of this and the other connector enums equals the number
            /// of members before it, here 18 line ids numbered 0 to 17.
            /// </summary>
            VAPI_CON_DATUM_LINE_ID_NONE = 0,
            VAPI_CON_DATUM_LINE_ID_CAMERA = 1,
            VAPI_CON_DATUM_LINE_ID_REF_EXT_DTM_LINE = 2,
            VAPI_CON_DATUM_LINE_ID_REF_EXT_LINE = 3,
            VAPI_CON_DATUM_LINE_ID_REF_EXT_POINT = 4,
            VAPI_CON_DATUM_LINE_ID_FRAME_1 = 5,
            VAPI_CON_DATUM_LINE_ID_FRAME_2 = 6,
            VAPI_CON_DATUM_LINE_ID_HOUSING_1 = 7,
            VAPI_CON_DATUM_LINE_ID_HOUSING_2 = 8,
            VAPI_CON_DATUM_LINE_ID_OTHER_1 = 9,
            VAPI_CON_DATUM_LINE_ID_OTHER_2 = 10,
            VAPI_CON_DATUM_LINE_ID_LEAD_1A = 11,
            VAPI_CON_DATUM_LINE_ID_LEAD_1B = 12,
            VAPI_CON_DATUM_LINE_ID_LEAD_2A = 13,
            VAPI_CON_DATUM_LINE_ID_LEAD_2B = 14,
            VAPI_CON_DATUM_LINE_ID_MIDDLE_FRAME = 15,
            VAPI_CON_DATUM_LINE_ID_MIDDLE_HOUSING = 16,
            VAPI_CON_DATUM_LINE_ID_MIDDLE_OTHER = 17,
            VAPI_NUM_CON_DATUM_LINE_ID = 18,
        }

        // Vi内のVapiVapiConnectorDatumPointId = VapiWinSimAutoManualServicesConnectorDatumPointId
        public enum VapiConnectorDatumPointId
        {
            VAPI_CON_DATUM_POINT_ID_NONE = 0,
            VAPI_CON_DATUM_POINT_ID_CAMERA = 1,
            VAPI_CON_DATUM_POINT_ID_REF_EXT_POINT = 2,
            VAPI_CON_DATUM_POINT_ID_FRAME_1A = 3,
            VAPI_CON_DATUM_POINT_ID_FRAME_1B = 4,
            VAPI_CON_DATUM_POINT_ID_FRAME_1M = 5,
            VAPI_CON_DATUM_POINT_ID_FRAME_2A = 6,
            VAPI_CON_DATUM_POINT_ID_FRAME_2B = 7,
            VAPI_CON_DATUM_POINT_ID_FRAME_2M = 8,
            VAPI_CON_DATUM_POINT_ID_HOUSING_1A = 9,
            VAPI_CON_DATUM_POINT_ID_HOUSING_1B = 10,
            VAPI_CON_DATUM_POINT_ID_HOUSING_1M = 11,
            VAPI_CON_DATUM_POINT_ID_HOUSING_2A = 12,
            VAPI_CON_DATUM_POINT_ID_HOUSING_2B = 13,
            VAPI_CON_DATUM_POINT_ID_HOUSING_2M = 14,
            VAPI_CON_DATUM_POINT_ID_OTHER_1A = 15,
            VAPI_CON_DATUM_POINT_ID_OTHER_1B = 16,
            VAPI_CON_DATUM_POINT_ID_OTHER_1M = 17,
            VAPI_CON_DATUM_POINT_ID_OTHER_2A = 18,
            VAPI_CON_DATUM_POINT_ID_OTHER_2B = 19,
            VAPI_CON_DATUM_POINT_ID_OTHER_2M = 20,
            VAPI_CON_DATUM_POINT_ID_LEAD_MID_1A = 21,
            VAPI_CON_DATUM_POINT_ID_LEAD_MID_1B = 22,
            VAPI_CON_DATUM_POINT_ID_LEAD_MID_2A = 23,
            VAPI_CON_DATUM_POINT_ID_LEAD_MID_2B = 24,
            VAPI_CON_DATUM_POINT_ID_LEAD_CENTER_1A = 25,
            VAPI_CON_DATUM_POINT_ID_LEAD_CENTER_1B = 26,
            VAPI_CON_DATUM_POINT_ID_LEAD_CENTER_2A = 27,
            VAPI_CON_DATUM_POINT_ID_LEAD_CENTER_2B = 28,
            VAPI_CON_DATUM_POINT_ID_FIRST_LEAD_1A = 29,
            VAPI_CON_DATUM_POINT_ID_FIRST_LEAD_1B = 30,
            VAPI_CON_DATUM_POINT_ID_FIRST_LEAD_2A = 31,
            VAPI_CON_DATUM_POINT_ID_FIRST_LEAD_2B = 32,
            VAPI_CON_DATUM_POINT_ID_FRAME_INTERSECTION = 33,
            VAPI_CON_DATUM_POINT_ID_HOUSING_INTERSECTION = 34,
            VAPI_CON_DATUM_POINT_ID_OTHER_INTERSECTION = 35,
            VAPI_CON_DATUM_POINT_ID_REF_OTHER_CON_POINT = 36,
            VAPI_NUM_CON_DATUM_POINT_ID = 37,
        }

        // Vi内のVapiVapiConnectorEndPointMeasType = VapiWinSimAutoManualServicesConnectorEndPointMeasType
        public enum VapiConnectorEndPointMeasType
        {
            VAPI_CON_END_POINT_MEAS_TYPE_SEARCH = 0,
            VAPI_CON_END_POINT_MEAS_TYPE_EDGE = 1,
            VAPI_CON_END_POINT_MEAS_TYPE_SEARCH_AND_EDGE = 2,
            VAPI_NUM_CON_END_POINT_MEAS_TYPE = 3,
        }

        // Vi内のVapiVapiConnectorEndPointRefType = VapiWinSimAutoManualServicesConnectorEndPointRefType
        public enum VapiConnectorEndPointRefType
        {
            VAPI_CON_END_POINT_REF_TYPE_NONE = 0,
            VAPI_CON_END_POINT_REF_TYPE_EXT_CONNECTOR = 1,
            VAPI_CON_END_POINT_REF_TYPE_EXT_TOOL = 2,
            VAPI_NUM_CON_END_POINT_REF_TYPE = 3,
        }

        // Vi内のVapiVapiConnectorLeadId = VapiWinSimAutoManualServicesConnectorLeadId
        public enum VapiConnectorLeadId
        {
            /// <summary>
            /// Lead ids and lead columns share one enum, and COL_1 and COL_2 reuse 0 and 1, so
            /// ToString on 0 or 1 may return either name.
            /// </summary>
            VAPI_CON_LEAD_ID_NONE = -1,
            VAPI_CON_LEAD_ID_1A = 0,
            VAPI_CON_LEAD_ID_1B = 1,
            VAPI_CON_LEAD_ID_2A = 2,
            VAPI_CON_LEAD_ID_2B = 3,
            VAPI_NUM_CON_LEAD_ID = 4,
            VAPI_CON_LEAD_COL_1 = 0,
            VAPI_CON_LEAD_COL_2 = 1,
            VAPI_NUM_CON_LEAD_COL = 2,
        }

        // Vi内のVapiVapiConnectorLeadMeasType = VapiWinSimAutoManualServicesConnectorLeadMeasType
        public enum VapiConnectorLeadMeasType
        {
            VAPI_CON_LEAD_MEAS_TYPE_SEARCH = 0,
            VAPI_CON_LEAD_MEAS_TYPE_EDGE = 1,
            VAPI_CON_LEAD_MEAS_TYPE_SEARCH_AND_EDGE = 2,
            VAPI_NUM_CON_LEAD_MEAS_TYPE = 3,
        }

        // Vi内のVapiVapiConnectorShapeId = VapiWinSimAutoManualServicesConnectorShapeId
        public enum VapiConnectorShapeId
        {
            VAPI_CON_SHAPE_ID_NONE = 0,
            VAPI_CON_SHAPE_ID_COL1_TYPE1 = 1,
            VAPI_CON_SHAPE_ID_COL1_TYPE2 = 2,
            VAPI_CON_SHAPE_ID_COL2_TYPE1 = 3,
            VAPI_CON_SHAPE_ID_COL2_TYPE2 = 4,
            VAPI_NUM_CON_SHAPE_ID = 5,
        }

        //-------- ガイドID --------
        public enum VapiGuideId
        {
            /// <summary>
            /// Numbered from 1, so 0 is not a guide id here; findGuideIdFromAMGuideId translates
            /// these into the native ids.
            /// </summary>
            VAPI_GUIDE_ID_OCR_DICTIONARY_TOP = 1,             // OCR外部辞書設定ガイドID
            VAPI_GUIDE_ID_OCR_JUDGE = 2,
            VAPI_GUIDE_ID_ST2_EXTRACT = 3,               // ST2特徴抽出ガイドID
            VAPI_GUIDE_ID_PATTERN_TRAX_EXTRACT = 4,       // パターントラックス下地位置検出
            VAPI_GUIDE_ID_1DCODE_DETECT = 5,              // 1次元コードリーダ ガイド ID
            VAPI_GUIDE_ID_1DCODE_READOUT = 6,              // 1次元コードリーダ 読み取り ガイド ID
            VAPI_GUIDE_ID_1DCODE_JUDGE = 7,                   // 1次元コードリーダ 判定位置画像抽出 ガイド ID
            VAPI_GUIDE_ID_1DCODE_VERIFICATION = 8,            // 1次元コードリーダ 検定レベル判定 ガイド ID
            VAPI_GUIDE_ID_2DCODE_DETECT = 9,              // 2次元コードリーダ ガイド ID
            VAPI_GUIDE_ID_2DCODE_READOUT = 10,             // 2次元コードリーダ 読み取り ガイド ID
            VAPI_GUIDE_ID_2DCODE_JUDGE = 11,             // 2次元コードリーダ 判定位置画像抽出 ガイド ID
            VAPI_GUIDE_ID_2DCODE_VERIFICATION = 12,        // 2次元コードリーダ 検定レベル判定 ガイド ID
            VAPI_GUIDE_ID_CAMERA_SETTING = 13,                // カメラ設定ガイドID
            VAPI_GUIDE_ID_RAYTRAX_CAPTURE = 14,         // レイトラックス 入力画像 ガイドID
            VAPI_GUIDE_ID_RAYTRAX_IMAGE = 15,         // レイトラックス(レイ加算) 基本ガイドID	非全瞬間系
            VAPI_GUIDE_ID_RAYTRAX_OPTION = 16,            // レイトラックス(レイ加算) 特殊ガイドID	x方向加算モード
            VAPI_GUIDE_ID_LJV_SAMPLING = 17,            // プロファイル計測サンプリング時間ガイドID
            VAPI_GUIDE_ID_LJV_SCAN = 18,            // プロファイル計測スキャン速度ガイドID
            VAPI_GUIDE_ID_LJV_IMAGE = 19,          // プロファイル計測非全瞬間系プロファイルガイドID
            VAPI_GUIDE_ID_LJV_CORRECT = 20,            // プロファイル計測プロファイル補正ガイドID
            VAPI_GUIDE_ID_LJV_XY_ADJUST_NAVI = 21,           // プロファイル計測XY原点調整ガイドID
            VAPI_GUIDE_ID_LJV_IMAGE_NAVI = 22,           // プロファイル計測同期撮像ガイドID
            VAPI_GUIDE_ID_GRAY_BLOB_THRESHOLD = 23,        // 画像エリア抽出 色判断（輝度）画像抽出 ガイド ID
            VAPI_GUIDE_ID_IMAGE_REGION_GENERATION_ERODE = 24,  // 画像エリア抽出 画像選択 ガイド ID
            VAPI_GUIDE_ID_IMAGE_REGION_GENERATION_DILATE = 25, // 画像エリア抽出 領域選択 ガイド ID
            VAPI_GUIDE_ID_ST3_EXTRACT = 26,              //CFマージ特徴抽出線幅ガイドID
            VAPI_GUIDE_ID_PROF_MSR_PROFILE_LINE_SETTING = 27,  //CFマージ目標設定
            VAPI_GUIDE_ID_COLOR_CLASS_GROUP_EDIT = 28,       // カラー判定グループ微調整 ガイド ID
            VAPI_GUIDE_ID_COLOR_CLASS_REGISTER_GROUP = 29,       // カラー判定グループ登録 ガイド ID
            VAPI_GUIDE_ID_COLOR_TRAX_REGISTER_COLOR = 30,       // 検査色登録 ガイド ID
            VAPI_GUIDE_ID_COLOR_TRAX_FOREGROUND_COLOR_EXTRACT = 31,    // 対象色登録 色抽出 ガイド ID
            VAPI_GUIDE_ID_COLOR_TRAX_BACKGROUND_COLOR_EXTRACT = 32,    // 下地色登録 色抽出 ガイド ID
            VAPI_GUIDE_ID_COLORTRAX_CAPTURE = 33,         // カラートラックス入力画像 ガイドID
            VAPI_GUIDE_ID_COLORTRAX_OPTION = 34,         // カラートラックス(カラー抽出) 基本ガイドID	非全瞬間系
        }

        // Vi内のVapiPpPinpointEdgeDetectModeEnum = VapiWinSimAutoManualServicesPinpointEdgeDetectModeEnum
        public enum VapiPinpointEdgeDetectModeEnum
        {
            /// <summary>
            /// VAPI_PPE_DETECT_MODE_NUM (6) counts the six modes before it.
            /// </summary>
            VAPI_PPE_DETECT_MODE_POS = 0,
            VAPI_PPE_DETECT_MODE_WIDTH = 1,
            VAPI_PPE_DETECT_MODE_DUAL = 2,
            VAPI_PPE_DETECT_MODE_TREND_POS = 3,
            VAPI_PPE_DETECT_MODE_TREND_WIDTH = 4,
            VAPI_PPE_DETECT_MODE_TREND_DUAL = 5,
            VAPI_PPE_DETECT_MODE_NUM = 6,
        }

        // Vi内のVapiVapiProfMsrDefs = VapiWinSimAutoManualServicesProfMsrDefs
        public enum VapiProfMsrDefs
        {
            VAPI_PM_ITEM_MAX_NUM = 32,	//レポート項目最大数
            VAPI_PM_TGT_MAX_NUM = 4,		//目標点最大数
            VAPI_PM_SEC_MAX_NUM = 2,		//評価区間最大数
        }

        // Vi内のVapiVapiProfMsrTgtType = VapiWinSimAutoManualServicesProfMsrTgtType
        public enum VapiProfMsrTgtType
        {
            /// <summary>
            /// Only the first member has an explicit value, so the rest count up by one:
            /// VAPI_PMTT_AVE is 1 and VAPI_PMTT_NUM is 13.
            /// </summary>
            VAPI_PMTT_NONE = 0,	//目標点計算方法	なし
            VAPI_PMTT_AVE,		//目標点計算方法	平均値
            VAPI_PMTT_PEAK,		//目標点計算方法	ピークｙ座標
            VAPI_PMTT_BOTTOM,	//目標点計算方法	ボトムｙ座標
            VAPI_PMTT_EDGE,		//目標点計算方法	エッジ
            VAPI_PMTT_INFLECT,			//目標点計算方法 変曲点
            VAPI_PMTT_CROSS_LL,		//目標点計算方法 直線交点
            VAPI_PMTT_CROSS_LC,			//目標点計算方法 直線円交点
            VAPI_PMTT_CIRCLE,			//目標点計算方法 近似円
            VAPI_PMTT_LINE,				//目標点計算方法 近似直線
            VAPI_PMTT_DIM,				//目標点計算方法 寸法2輪郭"一致で寸法交点"
            VAPI_PMTT_CIR_CTR,			//目標点計算方法 円近似中心
            VAPI_PMTT_STAIN,			//目標点計算方法 ｽﾃｲﾝｳｪｲﾌﾞｲﾝﾀｰﾌｪｲｽ計測
            VAPI_PMTT_NUM,
        }

        // Vi内のVapiVapiProfMsrType = VapiWinSimAutoManualServicesProfMsrType
        public enum VapiProfMsrType
        {
            /// <summary>
            /// Same implicit numbering: VAPI_PMT_LEVEL is 1, VAPI_PMT_STAIN is 16 and VAPI_PMT_NUM
            /// is 17; inserting a member shifts every later value.
            /// </summary>
            VAPI_PMT_NONE = 0,			//レポート項目	無指定
            VAPI_PMT_LEVEL,	//レポート項目	ｙ座標
            VAPI_PMT_DIFF,		//レポート項目	差分
            VAPI_PMT_POS,		//レポート項目	距離
            VAPI_PMT_CENTER,	//レポート項目	中心
            VAPI_PMT_WIDTH,		//レポート項目	幅
            VAPI_PMT_ANG_HL,	//レポート項目	ノズルθ角度
            VAPI_PMT_ANG_LL,	//レポート項目	直線任意角度
            VAPI_PMT_RAD,		//レポート項目	円半径
            VAPI_PMT_DIM_L,		//レポート項目	寸法L幅
            VAPI_PMT_DIM_LL,	//レポート項目	寸法線距離
            VAPI_PMT_DIST_PP,	//レポート項目	2点間距離
            VAPI_PMT_DIST_LP,	//レポート項目	直線・点間距離
            VAPI_PMT_COUNT,		//レポート項目	点数
            VAPI_PMT_2POINT,	//レポート項目	2本直線成す角
            VAPI_PMT_DIM_ZERO,	//レポート項目	ゼロ点設定モード時の寸法基準輪郭
            VAPI_PMT_STAIN,		//レポート項目	ステインウェイブインターフェイス計測
            VAPI_PMT_NUM,
        }

        /// <summary>
        /// Signature of the static event subscriber; callbackEventHandler passes its five int
        /// parameters through unchanged.
        /// </summary>
        public delegate void VapiWinSimAutoManualServicesDelegate(VapiWinSimAutoManualServices.DelegateId eventType, int param1, int param2, int param3, int param4, int param5);

        /// <summary>
        /// Signature of the static error subscriber, called with the native system error id.
        /// </summary>
        public delegate void VapiSystemErrorHandlerDelegate(int systemErrorId);
    }
}
