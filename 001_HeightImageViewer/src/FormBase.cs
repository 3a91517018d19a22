/*
 * Base form that localizes control texts at run time from the project's string resources. A
 * control's Tag holds comma-separated tokens; the first token starting with ID_ names a resource
 * property whose string replaces the control's Text. OnLoad applies this to the whole control tree
 * before the Load event fires, OnControlAdded applies it to controls added to the form later, and
 * panels found on the walk get a handler doing the same for their new children. GetControlAtPoint
 * separately finds the deepest control under a screen point.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Drawing;

namespace HeightImageViewer
{
    /// <summary>
    /// フォームのデフォルト処理を行うフォーム。これを継承して各フォームが実装される
    /// </summary>
    public class FormBase : Form
    {

        public FormBase()
            : base()
        {
        }

        #region オーバーライド

        /// <summary>
        /// フォーム表示
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            InitMultiLangText(this);
            base.OnLoad(e);
        }

        /// <summary>
        /// フォームクローズ
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
        }

        #region 仮想デスクトップ対応

        /// <summary>
        /// location is in screen coordinates; returns the deepest visible, enabled, non-transparent
        /// descendant under it, control itself when no child is there, and null when control is
        /// null, disposed, hidden or does not contain the point.
        /// </summary>
        public static Control GetControlAtPoint(Control control, Point location)
        {
            if ((control == null) || control.IsDisposed || !control.Visible)
            {
                return null;
            }

            Point ptClient = control.PointToClient(location);
            Rectangle rcClient =
                new Rectangle(0, 0, control.Width, control.Height);
            if (!rcClient.Contains(ptClient))
            {
                return null;
            }

            Control ret = control;
            do
            {
                // Each level converts the screen point again, because GetChildAtPoint takes the
                // client coordinates of the control it is called on.
                Point ptClient2 = control.PointToClient(location);
                control = control.GetChildAtPoint(ptClient2,
                    GetChildAtPointSkip.Disabled |
                    GetChildAtPointSkip.Invisible |
                    GetChildAtPointSkip.Transparent);
                if (control != null)
                {
                    ret = control;
                }
            } while (control != null);

            return ret;
        }

        #endregion

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);

            // The added control is converted together with its whole subtree.
            InitMultiLangText(e.Control);

        }

        #region 多言語対応

        /// <summary>
        /// コンストラクタからの呼び出し用。Designでは動かさない
        /// </summary>
        /// <param name="c"></param>
        protected void InitMultiLangText(Control c)
        {
            if (this.DesignMode)
            {
                return;
            }
            ConvMultiLangText(c);
        }


        /// <summary>
        /// Controlイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnControlAdded(Object sender, ControlEventArgs e)
        {
            // Converts the added control and its children; the sender panel itself is not touched.
            ConvMultiLangText(e.Control);
        }

        /// <summary>
        /// 多言語対応メソッド
        /// </summary>
        /// <param name="c"></param>
        public static void ConvMultiLangText(Control c)
        {
            if (c.Controls.Count > 0)
            {
                foreach (Control cf in c.Controls)
                {
                    ConvMultiLangText(cf);
                    if (cf is Panel)
                    {
                        Panel pn = cf as Panel;

                        //パネルにはAddイベントを付加する
                        pn.ControlAdded -= new ControlEventHandler(OnControlAdded);
                        // Children are converted depth-first before the parent's own Tag; removing
                        // before adding keeps one subscription per panel on repeated walks, since
                        // delegates to the same static method compare equal.
                        pn.ControlAdded += new ControlEventHandler(OnControlAdded);

                    }
                }
            }

            // Controls whose Tag is not a string keep their Text; a Tag of note,ID_Title skips
            // note and looks up ID_Title.
            if (!(c.Tag is String))
            {
                return;
            }

            String[] tags = (c.Tag as String).Split(new char[] { ',' });

            foreach (String t in tags)
            {
                // Only the first ID_ token counts: a hit sets Text and returns, while a missing or
                // non-string resource breaks out, leaving Text unchanged.
                if (t.StartsWith("ID_"))
                {
                    //対応する文言を探す
                    Type type = typeof(global::HeightImageViewer.Properties.Resources);

                    // Generated resource properties are internal static, hence NonPublic | Static;
                    // the name must match exactly.
                    PropertyInfo prop = type.GetProperty(t, BindingFlags.NonPublic | BindingFlags.Static);
                    if (prop == null)
                    {
                        break;
                    }

                    String text = prop.GetValue(null, null) as String;
                    if (text == null)
                    {
                        break;
                    }
                    c.Text = text;
                    return;
                }
            }
        }

        /// <summary>
        /// Applies the same Tag rule to a tool strip's top-level items only; drop-down items are
        /// not visited, and each item stops at its first ID_ token.
        /// </summary>
        public static void ConvMultiLangTextToToolStrip(ToolStrip c)
        {
            foreach (ToolStripItem ctl in c.Items)
            {
                if (ctl.Tag is String)
                {
                    String[] tags = (ctl.Tag as String).Split(new char[] { ',' });
                    foreach (String t in tags)
                    {
                        if (t.StartsWith("ID_"))
                        {
                            //対応する文言を探す
                            Type type = typeof(global::HeightImageViewer.Properties.Resources);

                            PropertyInfo prop = type.GetProperty(t, BindingFlags.NonPublic | BindingFlags.Static);
                            if (prop == null)
                            {
                                break;
                            }

                            String text = prop.GetValue(null, null) as String;
                            if (text == null)
                            {
                                break;
                            }
                            ctl.Text = text;
                            break;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// IDから文言のテキストを取得する
        /// </summary>
        /// <param name="stringId"></param>
        public String GetConvertedMultiLangString(String stringId)
        {
            // Returns the resource string, or an empty string when the prefix is missing or the
            // resource is absent or not a string; a null stringId throws on StartsWith.
            String ret = String.Empty;
            if (stringId.StartsWith("ID_"))
            {
                //対応する文言を探す
                Type type = typeof(global::HeightImageViewer.Properties.Resources);

                PropertyInfo prop = type.GetProperty(stringId, BindingFlags.NonPublic | BindingFlags.Static);
                if (prop != null)
                {
                    String text = prop.GetValue(null, null) as String;
                    if (text != null)
                    {
                        ret = text;
                    }
                }
            }
            return ret;
        }

        #endregion

        #endregion
    }
}
