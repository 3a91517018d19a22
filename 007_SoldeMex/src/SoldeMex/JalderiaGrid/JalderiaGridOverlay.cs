/*
 * Base class for overlays attached to a grid. It holds a key, a visibility flag, a transform and
 * the parent grid, and raises update events when the public properties change. SetUp attaches the
 * overlay to one grid at a time, and TearDown detaches it so SetUp can run again. Draw does
 * nothing here and is meant to be overridden.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Custom Gridのオーバーレイの基底クラス
    /// </summary>
    public class JalderiaGridOverlay : JalderiaUpdate, IOverlay
    {
        #region フィールド
        /// <summary>
        /// ハッシュテーブルにアクセスするためのキー
        /// </summary>
        protected string _Key;
        /// <summary>
        /// オーバーレイを表示するか判断するフラグ
        /// </summary>
        protected bool _Visible;
        private JalderiaGrid _JalderiaGrid;
        #endregion
        #region 内部プロパティ
        /// <summary>
        /// 設定されている親のコントロール
        /// </summary>
        protected JalderiaGrid JalderiaGrid
        {
            get { return _JalderiaGrid; }
        }
        #endregion
        #region フィールド
        /// <summary>
        /// 描画の為の変換行列
        /// </summary>
        private Matrix _Matrix = new Matrix();
        #endregion
        #region コンストラクタ
        /// <summary>
        /// 指定のキーで新しいオーバーレイのインスタンスを初期化する
        /// </summary>
        /// <param name="key"></param>
        public JalderiaGridOverlay(string key)
        {
            // Assigned to the field directly, so no update event is raised during construction.
            _Key = key;

            // Virtual call from the constructor. An override runs before the derived constructor
            // body, while field initializers such as _Matrix are already set.
            InitializeMember();
        }
        #endregion
        #region 派生可能メソッド
        /// <summary>
        /// メンバを初期化する
        /// </summary>
        protected virtual void InitializeMember()
        {
            _Visible = Default.Visible;
            _Matrix.Reset();
            _JalderiaGrid = null;
        }
        #endregion
        #region IOverlayプロパティ
        public string Key
        {
            get { return _Key; }
            set
            {
                _Key = value;
                ThrowEvent(EventID.UpdateKey, value);
            }
        }
        public virtual bool Visible
        {
            get { return _Visible; }
            set
            {
                _Visible = value;
                ThrowEvent(EventID.UpdateVisible, value);
            }
        }
        #endregion
        #region IOverlayメソッド
        /// <summary>
        /// オーバーレイをセットアップする
        /// 派生クラスに設定を行う場合はオーバーライドしたメソッド内で最初に呼び出す
        /// </summary>
        /// <param name="parent">オーバーレイを設定するCustom Grid</param>
        public virtual void SetUp(object parent)
        {
            // A second SetUp without a TearDown in between throws.
            if (_JalderiaGrid != null)
            {
                throw new JalderiaException("Error JalderiaGridOverlay.SetUp");
            }

            //親コントロールをCustomGridに設定
            _JalderiaGrid = parent as JalderiaGrid;
            // Anything that is not an JalderiaGrid, including null, is rejected.
            if (_JalderiaGrid == null)
            {
                throw new JalderiaException("Falied to Set Up JalderiaGridOverlay!");
            }
        }
        /// <summary>
        /// オーバーレイをコントロールから外す
        /// 派生クラスに設定を行う場合はオーバーライドしたメソッド内で最後に呼び出す
        /// </summary>
        /// <param name="parent"></param>
        public virtual void TearDown(object parent)
        {
            // Clearing the reference is what allows SetUp to succeed again.
            _JalderiaGrid = null;
        }
        #endregion
        #region IDrawプロパティ
        public virtual Matrix Matrix
        {
            // Returns a clone so callers can't change the stored transform; the setter, by
            // contrast, stores the given instance itself.
            get { return _Matrix.Clone(); }
            set
            {
                _Matrix = value;
                ThrowEvent(EventID.UpdateMatrix, value);
            }
        }
        #endregion
        #region IDrawメソッド
        public virtual void Draw(Graphics g)
        {
        }
        #endregion
    }
}
