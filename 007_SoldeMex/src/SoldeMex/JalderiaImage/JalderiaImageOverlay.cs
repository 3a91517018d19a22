using System.Drawing.Drawing2D;
using System.Drawing;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaImage
{
	/// <summary>
	/// Every property change raises an update event, letting listeners redraw or resync.
	/// </summary>
	public abstract class JalderiaImageOverlay : JalderiaUpdate, IOverlay
	{
		//骨格変数
		protected JalderiaImage _JalderiaImage;

		//共通変数
		protected bool _Visible;
		protected Matrix _Matrix;
		protected string _Key;

		protected JalderiaImage JalderiaImage
		{
			get{ return _JalderiaImage; }
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="key">キー</param>
		public JalderiaImageOverlay(string key)
		{
			_Key = key;
			InitializeMember();
		}

		/// <summary>
		/// メンバの初期化を行う
		/// </summary>
		protected virtual void InitializeMember()
		{
			_Visible = Default.Visible;
			_Matrix = new Matrix();
		}

		#region プロパティ

		/// <summary>
		/// キー
		/// </summary>
		public string Key
		{
			get{ return _Key; }
			set
			{
				_Key = value;
				// The event fires even when the new key equals the old one.
				ThrowEvent(EventID.UpdateKey, (object)value);
			}
		}

		/// <summary>
		/// 可視性
		/// </summary>
		public virtual bool Visible
		{
			get{ return _Visible; }
			set
			{
				_Visible = value;
				ThrowEvent(EventID.UpdateVisible, value);
			}
		}

		#endregion

		#region 制御

		/// <summary>
		/// 上の階層へつなげる
		/// </summary>
		public virtual void SetUp(object parent)
		{
			// The parent must be an JalderiaImage; any other object, or null, throws and leaves
			// _JalderiaImage null.
			_JalderiaImage = parent as JalderiaImage;
			//親が設定されないと落とす
			if (_JalderiaImage == null)
				throw new JalderiaException(JalderiaLibrary.ErrorInformation.OverlaySetUp);
		}

		/// <summary>
		/// 上の階層からはずす
		/// </summary>
		public virtual void TearDown(object parent)
		{
		}

		/// <summary>
		/// 位置
		/// </summary>
		public virtual Matrix Matrix
		{
			// Callers get a copy, so changing it does not move the overlay without going through
			// the setter.
			get{ return _Matrix.Clone(); }
			set
			{
				// The matrix passed in is stored as given, so the caller shares it with this
				// overlay.
				_Matrix = value;
				ThrowEvent(EventID.UpdateMatrix, (object)value);
			}
		}

		#endregion

		#region 描画

		/// <summary>
		/// 描画
		/// </summary>
		/// <param name="g">Graphics</param>
		public virtual void Draw(Graphics g)
		{
		}

		#endregion

	}
}
