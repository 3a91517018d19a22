using System;
using System.Windows.Forms;
using System.Drawing;
using SoldeMex.JalderiaChart;
using SoldeMex.JalderiaLibrary;

namespace SoldeMex.JalderiaOverlay
{
	/// <summary>
	/// 半径を測定する
	/// </summary>
	public class MeasureRadius : JalderiaChartOverlay
	{
		#region フィールド

		/// <summary>
		/// オーバーレイが有効な状態の時に使用するペン
		/// </summary>
		private Pen _EnabledLinePen;

		/// <summary>
		/// オーバーレイが無効な状態の時に使用するペン
		/// </summary>
		private Pen _UnenabledLinePen;

		/// <summary>
		/// 1点目の座標
		/// </summary>
		private double _FirstPoint;

		/// <summary>
		/// 2点目の座標
		/// </summary>
		private double _SecondPoint;

		/// <summary>
		/// 3点目の座標
		/// </summary>
		private double _ThirdPoint;

		/// <summary>
		/// 半径
		/// </summary>
		private double _Radius;

		/// <summary>
		/// オーバーレイが有効な状態の時に使用する円描画用のペン
		/// </summary>
		private Pen _EnabledCircleLinePen;

		/// <summary>
		/// オーバーレイが無効な状態の時に使用する円描画用のペン
		/// </summary>
		private Pen _UnenabledCircleLinePen;

		/// <summary>
		/// 円中心X座標
		/// </summary>
		private double _CircleCenterX;

		/// <summary>
		/// 円中心Y座標
		/// </summary>
		private double _CircleCenterY;

		/// <summary>
		/// 現在選択されているライン
		/// </summary>
		private SelectedPosition _SelectedLinePosition;

		/// <summary>
		/// 移動時eventHandler
		/// </summary>
		private MouseEventHandler _MouseMoveFirst;

		/// <summary>
		/// 移動時eventHandler
		/// </summary>
		private MouseEventHandler _MouseMoveSecond;

		/// <summary>
		/// 移動時eventHandler
		/// </summary>
		private MouseEventHandler _MouseMoveThird;

		/// <summary>
		/// 停止時eventHandler
		/// </summary>
		private MouseEventHandler _MouseUpFirst;

		/// <summary>
		/// 停止時eventHandler
		/// </summary>
		private MouseEventHandler _MouseUpSecond;

		/// <summary>
		/// 停止時eventHandler
		/// </summary>
		private MouseEventHandler _MouseUpThird;
		#endregion

		public MeasureRadius(string key)
			: base(key)
		{
		}

		/// <summary>
		/// オーバーレイが有効な状態の時に使用するペン
		/// </summary>
		public static readonly Color EnabledColorDefaultValue = Color.Yellow;

		/// <summary>
		/// オーバーレイが無効な状態の時に使用するペン
		/// </summary>
		public static readonly Color UnenabledColorDefaultValue = Color.Blue;

		#region メソッド

		/// <summary>
		/// メンバーを初期化する
		/// </summary>
		public override void InitializeMemver()
		{
			// The base is initialised first. Each setter below raises its update event, and
			// FirstPoint through ThirdPoint also call CalucurateRadius, which sees NaN and only
			// resets the radius.
			base.InitializeMemver();

			EnabledLinePen = new Pen(EnabledColorDefaultValue);
			UnenabledLinePen = new Pen(UnenabledColorDefaultValue);
			FirstPoint = double.NaN;
			SecondPoint = double.NaN;
			ThirdPoint = double.NaN;
			Radius = double.NaN;
			_CircleCenterX = double.NaN;
			_CircleCenterY = double.NaN;
			EnabledCircleLinePen = new Pen(EnabledColorDefaultValue);
			UnenabledCircleLinePen = new Pen(UnenabledColorDefaultValue);
		}

		/// <summary>
		/// オーバーレイとチャートイベントを初期化する
		/// </summary>
		protected override void InitializeEvent()
		{
			base.InitializeEvent();
			// 移動時eventHandlerを設定する
			_MouseMoveFirst = new MouseEventHandler(Chart_MouseMoveFirst);
			_MouseMoveSecond = new MouseEventHandler(Chart_MouseMoveSecond);
			_MouseMoveThird = new MouseEventHandler(Chart_MouseMoveThird);

			// 停止時eventHandlerを設定する
			_MouseUpFirst = new MouseEventHandler(Chart_MouseUpFirst);
			_MouseUpSecond = new MouseEventHandler(Chart_MouseUpSecond);
			_MouseUpThird = new MouseEventHandler(Chart_MouseUpThird);

			// 移動判定に必要な列挙型とイベント登録の関係を保存
			_MouseEventArray = new MouseEventArray[] {
				new MouseEventArray(SelectedPosition.First, Cursors.SizeWE, new MouseEventHandler[] { _MouseMoveFirst }, new MouseEventHandler[] { _MouseUpFirst }),
				new MouseEventArray(SelectedPosition.Second, Cursors.SizeWE, new MouseEventHandler[] { _MouseMoveSecond }, new MouseEventHandler[] { _MouseUpSecond }),
				new MouseEventArray(SelectedPosition.Third, Cursors.SizeWE, new MouseEventHandler[] { _MouseMoveThird }, new MouseEventHandler[] { _MouseUpThird })
			};
		}

		#region プロパティ

		/// <summary>
		/// オーバーレイが有効な状態の時に使用するペン
		/// </summary>
		public Pen EnabledLinePen
		{
			get { return _EnabledLinePen; }
			set
			{
				_EnabledLinePen = value;
				ThrowEvent(EventID.UpdateEnabledLinePen, value);
			}
		}

		/// <summary>
		/// オーバーレイが無効な状態の時に使用するペン
		/// </summary>
		public Pen UnenabledLinePen
		{
			get { return _UnenabledLinePen; }
			set
			{
				_UnenabledLinePen = value;
				ThrowEvent(EventID.UpdateUnenabledLinePen, value);
			}
		}

		/// <summary>
		/// 1点目の座標
		/// </summary>
		public double FirstPoint
		{
			get { return _FirstPoint; }
			set
			{
				_FirstPoint = value;
				// 半径を再計算する
				CalucurateRadius();
				// プロパティ変更を通知する。
				ThrowEvent(EventID.UpdateFirstPoint, value);
			}
		}

		/// <summary>
		/// 2点目の座標
		/// </summary>
		public double SecondPoint
		{
			get { return _SecondPoint; }
			set
			{
				_SecondPoint = value;
				// 半径を再計算する
				CalucurateRadius();
				// プロパティ変更を通知する。
				ThrowEvent(EventID.UpdateSecondPoint, value);
			}
		}

		/// <summary>
		/// 3点目の座標
		/// </summary>
		public double ThirdPoint
		{
			get { return _ThirdPoint; }
			set
			{
				_ThirdPoint = value;
				// 半径を再計算する
				CalucurateRadius();
				// プロパティ変更を通知する。
				ThrowEvent(EventID.UpdateThirdPoint, value);
			}
		}

		/// <summary>
		/// 半径
		/// </summary>
		public double Radius
		{
			get { return _Radius; }
			set
			{
				_Radius = value;
				ThrowEvent(EventID.UpdateRadius, value);
			}
		}

		/// <summary>
		/// オーバーレイが有効な状態の時に使用する円描画用のペン
		/// </summary>
		public Pen EnabledCircleLinePen
		{
			get { return _EnabledCircleLinePen; }
			set
			{
				_EnabledCircleLinePen = value;
				ThrowEvent(EventID.UpdateEnabledCircleLinePen, value);
			}
		}

		/// <summary>
		/// オーバーレイが無効な状態の時に使用する円描画用のペン
		/// </summary>
		public Pen UnenabledCircleLinePen
		{
			get { return _UnenabledCircleLinePen; }
			set
			{
				_UnenabledCircleLinePen = value;
				ThrowEvent(EventID.UpdateUnenabledCircleLinePen, value);
			}
		}

		/// <summary>
		/// 円中心X座標
		/// </summary>
		public double CircleCenterX
		{
			get { return _CircleCenterX; }
			set
			{
				_CircleCenterX = value;
				ThrowEvent(EventID.UpdateCircleCenterX, value);
			}
		}

		/// <summary>
		/// 円中心Y座標
		/// </summary>
		public double CircleCenterY
		{
			get { return _CircleCenterY; }
			set
			{
				_CircleCenterY = value;
				ThrowEvent(EventID.UpdateCircleCenterY, value);
			}
		}

		/// <summary>
		/// 現在選択されているライン
		/// </summary>
		private SelectedPosition SelectedLinePosition
		{
			get { return _SelectedLinePosition; }
			set { _SelectedLinePosition = value; }
		}

		#endregion


		/// <summary>
		/// オーバーレイを描画する
		/// </summary>
		/// <param name="g">ターゲットのGraphicsオブジェクト</param>
		public override void Draw(Graphics g)
		{
			if (!Visible)
			{
				return;
			}
			Pen p;
			Pen circlePen;
			// 有効状態中はEnabledのペン、無効状態中はUnenabledのペンで表示する
			if (Enabled)
			{
				p = EnabledLinePen;
				circlePen = EnabledCircleLinePen;
			}
			else
			{
				p = UnenabledLinePen;
				circlePen = UnenabledCircleLinePen;
			}
			// The caller's clip is saved and restored at the end, so limiting drawing to the view
			// rectangle does not affect anything drawn after this overlay.
			RectangleF viewRect = g.ClipBounds;
			g.SetClip(JalderiaChart.Frame.ViewRectangle);
			DrawVerticalLine(g, FirstPoint, p);
			DrawVerticalLine(g, SecondPoint, p);
			DrawVerticalLine(g, ThirdPoint, p);
			DrawCircle(g, circlePen);
			g.SetClip(viewRect);
		}

		/// <summary>
		/// 円を描画する
		/// </summary>
		/// <param name="g"></param>
		/// <param name="pen"></param>
		private void DrawCircle(Graphics g, Pen pen)
		{
			try
			{
				if (double.IsNaN(FirstPoint) ||
					double.IsNaN(SecondPoint) ||
					double.IsNaN(ThirdPoint))
				{
					return;
				}
				XeChartData data = GetXeChartData();				// xe-Chartに参照されているデータの変更と,参照外のデータチェックに使用
				JalderiaChartScale cScale = GetJalderiaChartScale(data.ScaleKey);	// 表示設定（スケール倍率）取得

				PointF leftTop = XeChartCanvas.ConvertPixelFromValue(CircleCenterX - Radius, CircleCenterY - Radius, data, cScale);
				PointF rightBottom = XeChartCanvas.ConvertPixelFromValue(CircleCenterX + Radius, CircleCenterY + Radius, data, cScale);
				g.DrawEllipse(pen,  leftTop.X, leftTop.Y, rightBottom.X - leftTop.X, rightBottom.Y - leftTop.Y);
			}
			catch (JalderiaException)
			{
			}
		}

		/// <summary>
		/// 法線成分を求める
		/// </summary>
		/// <param name="x1">(x1,y1)の点を通過する。</param>
		/// <param name="y1">(x1,y1)の点を通過する。</param>
		/// <param name="x2">(x2,y2)の点を通過する。</param>
		/// <param name="y2">(x2,y2)の点を通過する。</param>
		/// <param name="a">ax + by + c = 0</param>
		/// <param name="b">ax + by + c = 0</param>
		/// <param name="c">ax + by + c = 0</param>
		private void GetNormal(double x1, double y1, double x2, double y2, out double a, out double b, out double c)
		{
			if (x1 != x2 && y1 != y2)
			{
				c = -(x1 + x2) / 2 - (y1 + y2) / 2 * ((y1 - y2) / (x1 - x2));
				a = 1;
				b = (y1 - y2) / (x1 - x2);
			}
			else if (x1 == x2)
			{
				a = 0;
				b = 1;
				c = -(y1 + y2) / 2;
			}
			else if (y1 == y2)
			{
				a = 1;
				b = 0;
				c = -(x1 + x2) / 2;
			}
			else
			{
				throw new JalderiaException(SoldeMex.JalderiaChart.ErrorInformation.ErrorSystem);
			}
		}

		/// <summary>
		/// 2直線の交点を求める
		/// ax + by + c = 0を２直線
		/// </summary>
		/// <param name="a1"></param>
		/// <param name="b1"></param>
		/// <param name="c1"></param>
		/// <param name="a2"></param>
		/// <param name="b2"></param>
		/// <param name="c2"></param>
		/// <param name="x">交点のX座標</param>
		/// <param name="y">交点のY座標</param>
		private void GetIntersection(double a1, double b1, double c1, double a2, double b2, double c2, out double x, out double y)
		{
			x = (c2 * b1 - c1 * b2) / (a1 * b2 - a2 * b1);
			y = (a1 * c2 - a2 * c1) / (a2 * b1 - a1 * b2);
		}

		/// <summary>
		/// 2点間の距離を求める
		/// </summary>
		/// <param name="x1">(x1,y1)の点を通過する。</param>
		/// <param name="y1">(x1,y1)の点を通過する。</param>
		/// <param name="x2">(x2,y2)の点を通過する。</param>
		/// <param name="y2">(x2,y2)の点を通過する。</param>
		/// <returns></returns>
		private double GetDistance(double x1, double y1, double x2, double y2)
		{
			return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
		}

		/// <summary>
		/// X値からX軸要素番号を計算する
		/// </summary>
		/// <param name="xValue">X座標</param>
		/// <param name="data">X軸要素数を取得するチャートデータ</param>
		/// <returns>X座標に対応するX軸要素番号</returns>
		private int ConvertIndexFromXValue(double xValue, XeChartData data)
		{
			try
			{
				// Ceiling makes the index run to the sample at or after xValue; for example xValue
				// 2.5 with XCaribration 1 gives index 3. Only overflow is turned into a
				// JalderiaException; a NaN or infinite quotient also overflows Convert.ToInt32,
				// but an index beyond MainData is not checked here.
				double quotient = xValue / data.XCaribration;
				double nearest = Math.Round(quotient);
				// A marker lying exactly on a sample maps to that sample even if the division is inexact.
				if (nearest * data.XCaribration == xValue)
				{
					quotient = nearest;
				}
				return Convert.ToInt32(Math.Ceiling(quotient));
			}
			catch (OverflowException ex)
			{
				throw new JalderiaException(SoldeMex.JalderiaChart.ErrorInformation.ErrorSystem, ex);
			}
		}

		/// <summary>
		/// 定められた3点から半径を計算する
		/// </summary>
		private void CalucurateRadius()
		{
			if (double.IsNaN(FirstPoint) ||
				double.IsNaN(SecondPoint) ||
				double.IsNaN(ThirdPoint))
			{
				ResetRadius();
				return;
			}
			try
			{
				// 1. (x0、y0)、(x1、y1)、(x2、y2) の３点上を通る円の方程式を意味する。
				// (x−a)2+(y−b)2=(x0−a)2+(y0−b)2; (x−a)2+(y−b)2=(x1−a)2+(y1−b)2; (x−a)2+(y−b)2=(x2−a)2+(y2−b)2　が円の方程式を意味する.

				// 2. x0、y0、x1、y1、x2、y2の係数付加で考える。
				// a(x0−x1)+b(y0−y1)=((x0^2−x1^2)+(y0^2−y1^2))/2
				// a(x0−x2)+b(y0−y2)=((x0^2−x2^2)+(y0^2−y2^2))/2
				// これらの連立方程式を解決すればそれぞれのa、bの値が求められる。

				XeChartData data = GetXeChartData();						// xe-Chartに参照されているデータの変更と,参照外のデータチェックに使用
				JalderiaChartScale cScale = GetJalderiaChartScale(data.ScaleKey);	// 表示設定（スケール倍率）取得
				// Each marker becomes a point (marker X, series value at that X). Because the
				// series value is passed in the y slot of GetNormal and GetDistance, the circle
				// lives in (X, data value) space, the same space DrawCircle converts back to
				// pixels.
				double x0 = data.MainData[ConvertIndexFromXValue(FirstPoint, data)];
				double x1 = data.MainData[ConvertIndexFromXValue(SecondPoint, data)];
				double x2 = data.MainData[ConvertIndexFromXValue(ThirdPoint, data)];

				double a1, b1, c1;
				// Both bisectors share the first point, so the chords 1-2 and 1-3 are used. Any
				// two of the three chords give the same centre, provided the points are not
				// collinear.
				GetNormal(FirstPoint, x0, SecondPoint, x1, out a1, out b1, out c1);
				double a2, b2, c2;
				GetNormal(FirstPoint, x0, ThirdPoint, x2, out a2, out b2, out c2);

				// 2本の垂直二等分線の式を連立して解き
				// 円の中心を求める
				double circleCenterX, circleCenterY;
				GetIntersection(a1, b1, c1, a2, b2, c2, out circleCenterX, out circleCenterY);
				CircleCenterX = circleCenterX;
				CircleCenterY = circleCenterY;

				// 式、半径を完成させる
				Radius = GetDistance(FirstPoint, x0, CircleCenterX, CircleCenterY);
			}
			catch (JalderiaException ex)
			{
				ResetRadius();
				Console.WriteLine(ex);
			}
		}

		/// <summary>
		/// 半径を無効な値でリセットする
		/// </summary>
		private void ResetRadius()
		{
			CircleCenterX = double.NaN;
			CircleCenterY = double.NaN;
			Radius = double.NaN;
		}
		#region イベントメソッド

		/// <summary>
		/// NONEボタン使用時のマウス移動イベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void Chart_MouseMove(object sender, MouseEventArgs e)
		{
			try
			{
				if (!Enabled)
				{
					return;
				}
				if (!JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
				{
					return;
				}
				XeChartData data = GetXeChartData();
				JalderiaChartScale scale = GetJalderiaChartScale(data.ScaleKey);
				// マウス位置に応じてカーソルの形を設定する
				SetCursor(new Point(e.X, e.Y), scale);
			}
			catch (JalderiaException)
			{
				// 何もしない
			}
		}

		/// <summary>
		/// 1点目のライン移動時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseMoveFirst(object sender, MouseEventArgs e)
		{
			SelectedLinePosition = SelectedPosition.First;
			FirstPoint = GetXValueFromMovePotision(e.X, FirstPoint);
			JalderiaChart.UpdateDraw(this);
		}

		/// <summary>
		/// 2点目のライン移動時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseMoveSecond(object sender, MouseEventArgs e)
		{
			SelectedLinePosition = SelectedPosition.Second;
			SecondPoint = GetXValueFromMovePotision(e.X, SecondPoint);
			JalderiaChart.UpdateDraw(this);
		}

		/// <summary>
		/// 3点目のライン移動時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseMoveThird(object sender, MouseEventArgs e)
		{
			SelectedLinePosition = SelectedPosition.Third;
			ThirdPoint = GetXValueFromMovePotision(e.X, ThirdPoint);
			JalderiaChart.UpdateDraw(this);
		}

		/// <summary>
		/// 1点目のライン停止時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseUpFirst(object sender, MouseEventArgs e)
		{
			// マウス移動を止める
			MouseEventHandler[] dels = { _MouseMoveFirst };
			SetMoveEvent(dels, new MouseEventHandler[] { _MouseUpFirst }, false);
			// Clearing the selection ends the drag and stops ExecuteScroll from moving a line
			// after the button has been released.
			SelectedLinePosition = SelectedPosition.None;
		}

		/// <summary>
		/// 2点目のライン停止時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseUpSecond(object sender, MouseEventArgs e)
		{
			// マウス移動を止める
			MouseEventHandler[] dels = { _MouseMoveSecond };
			SetMoveEvent(dels, new MouseEventHandler[] { _MouseUpSecond }, false);
			SelectedLinePosition = SelectedPosition.None;
		}

		/// <summary>
		/// 3点目のライン停止時のイベントメソッド
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Chart_MouseUpThird(object sender, MouseEventArgs e)
		{
			// マウス移動を止める
			MouseEventHandler[] dels = { _MouseMoveThird };
			SetMoveEvent(dels, new MouseEventHandler[] { _MouseUpThird }, false);
			SelectedLinePosition = SelectedPosition.None;
		}

		/// <summary>
		/// マウスが押されたときのイベント
		/// </summary>
		/// <param name="sender">イベント送信者</param>
		/// <param name="e">イベント動機引数</param>
		protected override void Chart_MouseDown(object sender, MouseEventArgs e)
		{
			try
			{
				if (!Enabled)
				{
					return;
				}
				if (!JalderiaChart.Frame.ViewRectangle.Contains(e.X, e.Y))
				{
					return;
				}
				XeChartData data = GetXeChartData();
				JalderiaChartScale scale = GetJalderiaChartScale(data.ScaleKey);
				// どのラインも押されておらず3点とも設定済みの時は3点をリセットする
				if (CheckMousePosition(new Point(e.X, e.Y), scale).Equals(SelectedPosition.None) &&
					!double.IsNaN(FirstPoint) && !double.IsNaN(SecondPoint) && !double.IsNaN(ThirdPoint))
				{
					FirstPoint = double.NaN;
					SecondPoint = double.NaN;
					ThirdPoint = double.NaN;
				}
				// Only the first NaN point is placed, in order First, Second, Third, so clicks
				// fill the markers one at a time. The new line's pixel X is passed on, so the drag
				// that follows starts exactly on that line.
				Point point = Point.Empty;
				// 1点目がNaNの時1点目を動かす
				if (double.IsNaN(FirstPoint))
				{
					FirstPoint = GetXValueFromMovePotision(e.X, FirstPoint);
					point = new Point((int)XeChartCanvas.ConvertPixelFromValueX(FirstPoint, data, scale), e.Y);
					// 描画更新
					JalderiaChart.UpdateDraw(this);
				}
				// 2点目がNaNの時2点目を動かす
				else if (double.IsNaN(SecondPoint))
				{
					SecondPoint = GetXValueFromMovePotision(e.X, SecondPoint);
					point = new Point((int)XeChartCanvas.ConvertPixelFromValueX(SecondPoint, data, scale), e.Y);
					// 描画更新
					JalderiaChart.UpdateDraw(this);
				}
				// 3点目がNaNの時3点目を動かす
				else if (double.IsNaN(ThirdPoint))
				{
					ThirdPoint = GetXValueFromMovePotision(e.X, ThirdPoint);
					point = new Point((int)XeChartCanvas.ConvertPixelFromValueX(ThirdPoint, data, scale), e.Y);
					// 描画更新
					JalderiaChart.UpdateDraw(this);
				}
				else
				{
					point = new Point(e.X, e.Y);
				}
				//  項目マウス移動処理
				MoveInProportionToMouse(point, scale);
			}
			catch (JalderiaException)
			{
				// エラーは何もしない
			}
		}

		/// <summary>
		/// マウスの位置がどのライン上にあるか確認する
		/// </summary>
		/// <returns>1点目：First、2点目：Second、3点目：Third、いずれにも属さない：None</returns>
		protected override object CheckMousePosition(Point mousePosition, JalderiaChartScale scale)
		{
			// 1点目がnanでなくFirstPointにマウスが押されているかどうか
			if (!double.IsNaN(FirstPoint) && ContainsLine(FirstPoint, double.NaN, EnabledLinePen.Width, float.NaN, mousePosition, scale))
			{
				return SelectedPosition.First;
			}

			// 2点目がnanでなくSecondPointにマウスが押されているかどうか
			else if (!double.IsNaN(SecondPoint) && ContainsLine(SecondPoint, double.NaN, EnabledLinePen.Width, float.NaN, mousePosition, scale))
			{
				return SelectedPosition.Second;
			}

			// 3点目がnanでなくThirdPointにマウスが押されているかどうか
			else if (!double.IsNaN(ThirdPoint) && ContainsLine(ThirdPoint, double.NaN, EnabledLinePen.Width, float.NaN, mousePosition, scale))
			{
				return SelectedPosition.Third;
			}
			// どこにもあたらず押されたとき
			return SelectedPosition.None;
		}

		/// <summary>
		/// 表示部分の座標を変化させスクロールする
		/// </summary>
		/// <param name="scrollHorizontalValue">水平方向の変数</param>
		/// <param name="scrollVerticalValue">垂直方向の変数</param>
		protected override void ExecuteScroll(int scrollHorizontalValue, int scrollVerticalValue)
		{
			try
			{
				if (scrollHorizontalValue == 0)
				{
					return;
				}
				XeChartData data = GetXeChartData();
				JalderiaChartScale scale = GetJalderiaChartScale(data.ScaleKey);

				// Scrolling right moves the selected line to the right edge of the view, and
				// scrolling left moves it to the left edge. Nothing moves while no line is
				// selected.
				double position = scale.XScale.ShowMax;

				// 右或いは左へのスクロールで
				if (scrollHorizontalValue < 0)
				{
					// 左へスクロール
					position = scale.XScale.ShowMin;
				}

				// FirstPoint選択中のみ
				if (SelectedLinePosition == SelectedPosition.First)
				{
					FirstPoint = GetXValueFromMovePotision(position, data, scale);
				}
				// 2点目選択中のみ
				else if (SelectedLinePosition == SelectedPosition.Second)
				{
					SecondPoint = GetXValueFromMovePotision(position, data, scale);
				}
				// 3点目選択中のみ
				else if (SelectedLinePosition == SelectedPosition.Third)
				{
					ThirdPoint = GetXValueFromMovePotision(position, data, scale);
				}
			}
			catch (JalderiaException)
			{
				// 何もしない
			}
		}

		#endregion

		#endregion

		/// <summary>
		/// どのラインが選択されているかの列挙型
		/// </summary>
		private enum SelectedPosition
		{
			/// <summary>
			/// どれも選択されていない
			/// </summary>
			None,

			/// <summary>
			/// 1点目を選択中
			/// </summary>
			First,

			/// <summary>
			/// 2点目を選択中
			/// </summary>
			Second, 

			/// <summary>
			/// 3点目を選択中
			/// </summary>
			Third
		}
	}
}
