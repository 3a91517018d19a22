/*
 * A tree view that, when its window handle is created, turns on the WS_EX_COMPOSITED extended
 * style only on NT 5.1 and 5.2-or-3-numbered systems matched below, so the control and its
 * children are painted double-buffered there. On every other platform and version, the base
 * creation parameters are returned unchanged. The only state it adds is the style constant held in
 * a field.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VisionRemocon
{
    /// <summary>
    /// システムビュー
    /// </summary>
    class SystemView : TreeView
    {
        #region プロパティ

        /// <summary>コントロールの作成パラメータを取得します。</summary>
        /// <value>作成パラメータ</value>
        /// <returns>作成パラメータ</returns>
        protected override CreateParams CreateParams
        {
            get
            {
                // Starts false, so any platform or version not matched below falls back to normal
                // painting.
                bool isDoublieBufferDrawingEnable = false;
                OperatingSystem objOsInfo = Environment.OSVersion;
                switch (objOsInfo.Platform)
                {
                    // On the Win32Windows platform, every listed minor version leaves the flag
                    // false, so these systems always get normal painting.
                    case PlatformID.Win32Windows:
                        #region Win9x対策
                        if (objOsInfo.Version.Major == 4)
                        {
                            switch (objOsInfo.Version.Minor)
                            {
                                case (0):
                                    {
                                        // Windows 95
                                    }
                                    break;

                                case (10):
                                    {
                                        // windows 98
                                    }
                                    break;

                                case (90):
                                    {
                                        // Windows Me
                                    }
                                    break;
                            }
                        }
                        #endregion
                        break;

                    case PlatformID.Win32NT:
                        #region WinNT対策
                        // NT 4 and earlier leave the flag false, and major 6 and above match no
                        // branch, so they are also painted normally.
                        if (objOsInfo.Version.Major <= 4)
                        {
                            // 分岐を作っておくと指摘された場合の説明が簡単です。
                            // Windows 4, or Nt3.51
                        }
                        else if (objOsInfo.Version.Major == 5)
                        {
                            // Only minor 1 and 3 set the flag, and minor 0 or any other minor
                            // leaves it false. For example, OSVersion 5.1 selects double buffering
                            // and 5.0 does not.
                            switch (objOsInfo.Version.Minor)
                            {
                                case (0):
                                    {
                                        break;
                                    }
                                case (1):
                                    {
                                        isDoublieBufferDrawingEnable = true;
                                        // XP
                                        break;
                                    }
                                case (3):
                                    {
                                        // 2003
                                        isDoublieBufferDrawingEnable = true;
                                        break;
                                    }
                            }
                        }
                        #endregion
                        break;
                }

                // WS_EX_COMPOSITEDで描画するかどうか
                if (!isDoublieBufferDrawingEnable)
                {
                    // 通常の描画の場合
                    return base.CreateParams;
                }
                else
                {
                    // ダブルバッファで描画する場合
                    CreateParams cp = base.CreateParams;
                    // OR-ing adds the composited bit while keeping whatever extended styles the
                    // base class already set.
                    cp.ExStyle |= WS_EX_COMPOSITED;
                    return cp;
                }
            }
        }
        #endregion

        /// <summary>
        /// Win32 extended window style that makes the system paint the window and all its
        /// descendants bottom-to-top with double buffering.
        /// </summary>
        private int WS_EX_COMPOSITED = 0x02000000;
    }
}
