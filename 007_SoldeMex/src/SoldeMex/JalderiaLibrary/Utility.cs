/*
 * Static helpers for the library: linear conversion between a value and its 0-to-1 fraction of a
 * min-max range, NaN-aware minimum and maximum, clamping and ordering of IComparable values,
 * rectangle and point geometry, GDI+ matrix and brush helpers, text measuring, reflective parsing
 * and reads of the held modifier keys. Apart from constants the class holds no state, and the key
 * properties read Control.ModifierKeys at each call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SoldeMex.JalderiaLibrary
{
    /// <summary>
    /// 便利メソッドを集めたクラス
    /// </summary>
    public static class Utility
    {
        public const double SCALE_UNIT_MIN = 0.001;

        #region 拡大・縮小関係の計算
        /// <summary>
        /// 指定した最小値・最大値による指定値の割合を求める
        /// </summary>
        /// <param name="Value">指定値</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>割合</returns>
        public static double ConvertViewportFromValue(double Value, double min, double max)
        {
            // Maps Value linearly onto the min-max span: 25 in 0..100 gives 0.25. Values outside
            // the span give results below 0 or above 1, because nothing clamps them.
            double viewport = 0;
            // When min equals max the span is zero, so 0 is returned instead of dividing.
            if (min != max)
            {
                try
                {
                    viewport = (Value - min) / (max - min);
                }
                catch (OverflowException)
                {
                }
            }

            return viewport;
        }

        /// <summary>
        /// 指定した最小値・最大値による値を求める
        /// </summary>
        /// <param name="viewport">割合</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>指定値</returns>
        public static double ConvertValueFromViewport(double viewport, double min, double max)
        {
            // Inverse of ConvertViewportFromValue: viewport 0.25 in 10..50 gives 10 + 40 * 0.25 =
            // 20. A zero span returns NaN, which callers can detect with double.IsNaN.
            double value = double.NaN;
            if (min != max)
            {
                try
                {
                    value = min + (max - min) * viewport;
                }
                catch (OverflowException)
                {
                }
            }

            return value;
        }

        /// <summary>
        /// 指定矩形を結合する
        /// </summary>
        /// <param name="rect1">指定矩形１</param>
        /// <param name="rect2">指定矩形２</param>
        /// <returns>指定した２矩形を全て含む最小の矩形</returns>
        public static RectangleF AddRectangle(this RectangleF rect1, RectangleF rect2)
        {
            // RectangleF.IsEmpty is true when the width or height is not positive, so a flat
            // rectangle is skipped instead of stretching the union; with both empty the result is
            // RectangleF.Empty.
            if (rect1.IsEmpty == false && rect2.IsEmpty == false)
            {
                return RectangleF.Union(rect1, rect2);
            }
            else if (rect1.IsEmpty == false)
            {
                return rect1;
            }
            else if (rect2.IsEmpty == false)
            {
                return rect2;
            }

            return RectangleF.Empty;
        }
        #endregion

        #region 最大値最小値関係
        /// <summary>
        /// 指定した配列より最も大きな値と小さな値を返す
        /// </summary>
        /// <param name="data">指定配列</param>
        /// <returns>指定値より最も大きな値と小さな値</returns>
        /// <remarks>0番目に最小値、1番目に最大値が入っています</remarks>
        public static GenericType[] GetMinAndMax<GenericType>(GenericType[] data) where GenericType : IComparable
        {
            // An empty array leaves both slots at default(GenericType); otherwise the first
            // element seeds both.
            GenericType min = default(GenericType);
            GenericType max = default(GenericType);

            for (int index = 0; index < data.Length; index++)
            {
                if (index == 0) { min = data[index]; max = data[index]; }
                else if (data[index].CompareTo(min) > 0) { min = data[index]; }
                else if (data[index].CompareTo(max) < 0) { max = data[index]; }
            }

            return new[] { max, min };
        }

        /// <summary>
        /// 指定した配列より最も大きな値と小さな値を返す
        /// </summary>
        /// <param name="data">指定配列</param>
        /// <returns>指定値より最も大きな値と小さな値</returns>
        /// <remarks>0番目に最小値、1番目に最大値が入っています</remarks>
        public static double[] GetMinAndMax(double[] data)
        {
            // NaN entries are skipped, so {3, NaN, -1, 7} gives {-1, 7}; an empty or all-NaN array
            // returns {NaN, NaN}. Index 0 holds the minimum and index 1 the maximum.
            double min = double.NaN;
            double max = double.NaN;

            // isFirst lets the first non-NaN value, rather than a fixed start value, seed both
            // bounds.
            bool isFirst = true;
            for (int index = 0; index < data.Length; index++)
            {
                if (double.IsNaN(data[index]) == false)
                {
                    if (isFirst == true)
                    {
                        min = data[index];
                        max = data[index];

                        isFirst = false;
                    }
                    else
                    {
                        max = Math.Max(max, data[index]);
                        min = Math.Min(min, data[index]);
                    }
                }
            }

            return new[] { min, max };
        }

        /// <summary>
        /// 指定したデータの最小値を取得する
        /// </summary>
        /// <param name="data1">データ１</param>
        /// <param name="data2">データ２</param>
        /// <returns>最小データ</returns>
        public static double GetMin(double data1, double data2)
        {
            // NaN counts as missing: GetMin(NaN, 5) returns 5, and with both NaN the result is
            // NaN.
            if (double.IsNaN(data1) == true || double.IsNaN(data2) == true)
            {
                if (double.IsNaN(data1) == true) { return data2; }
                else { return data1; }
            }

            if (data1 < data2) { return data1; }

            return data2;
        }

        /// <summary>
        /// 指定したデータの最大値を取得する
        /// </summary>
        /// <param name="data1">データ１</param>
        /// <param name="data2">データ２</param>
        /// <returns>最大データ</returns>
        public static double GetMax(double data1, double data2)
        {
            // Same NaN handling as GetMin: GetMax(4, NaN) returns 4.
            if (double.IsNaN(data1) == true || double.IsNaN(data2) == true)
            {
                if (double.IsNaN(data1) == true) { return data2; }
                else { return data1; }
            }

            if (data1 > data2) { return data1; }

            return data2;
        }

        /// <summary>
        /// 指定値が範囲外の場合は範囲内の値に変換する
        /// </summary>
        /// <typeparam name="GenericType">型</typeparam>
        /// <param name="checkValue">指定値</param>
        /// <param name="rangeMinimum">最小値</param>
        /// <param name="rangeMaximum">最大値</param>
        /// <returns>範囲内に調整された値</returns>
        public static GenericType CheckRange<GenericType>(GenericType checkValue, GenericType rangeMinimum, GenericType rangeMaximum) where GenericType : IComparable
        {
            // Clamps into the range: 12 with 0..10 gives 10 and -3 gives 0. The lower bound is
            // tested first, so with swapped bounds a value below rangeMinimum still returns
            // rangeMinimum.
            if (checkValue.CompareTo(rangeMinimum) < 0) { return rangeMinimum; }
            if (checkValue.CompareTo(rangeMaximum) > 0) { return rangeMaximum; }

            return checkValue;
        }
        #endregion

        #region 座標関係
        /// <summary>
        /// 指定した位置より矩形を返す
        /// </summary>
        /// <param name="point1">指定位置１</param>
        /// <param name="point2">指定位置２</param>
        /// <returns>指定された位置を含む最小矩形</returns>
        public static Rectangle GetRectangleFromPoint(Point point1, Point point2)
        {
            // Each point becomes a zero-size rectangle and the union spans both, so (5, 8) and (2,
            // 3) give X 2, Y 3, width 3 and height 5, in either order of the points.
            return Rectangle.Union(
                new Rectangle(point1, Size.Empty),
                new Rectangle(point2, Size.Empty));
        }
        #endregion

        #region 描画関係
        /// <summary>
        /// 指定したGraphicsに指定した行列を反映する
        /// </summary>
        /// <param name="g">指定Graphics</param>
        /// <param name="matrix">指定行列</param>
        public static void ApplayMatrix(ref Graphics g, System.Drawing.Drawing2D.Matrix matrix)
        {
            // A null matrix leaves the Graphics transform unchanged.
            if (matrix == null) { return; }

            // Changes to the matrix read from Transform reach the Graphics only when it is
            // assigned back below; the read matrix is disposed by the using block.
            using (System.Drawing.Drawing2D.Matrix matrix1 = g.Transform)
            {
                // Prepend places the given matrix before the current transform, so it acts on
                // drawing coordinates first and the existing transform is applied to its result.
                matrix1.Multiply(matrix, System.Drawing.Drawing2D.MatrixOrder.Prepend);

                g.Transform = matrix1;
            }
        }

        /// <summary>
        /// 指定したブラシの色を変更する
        /// </summary>
        /// <param name="brush">指定ブラシ</param>
        /// <param name="color">指定色</param>
        public static void ChangeColorOfSolidBrush(Brush brush, Color color)
        {
            // Only a SolidBrush is recoloured; other brush types and null are ignored.
            SolidBrush sb = brush as SolidBrush;
            if (sb != null) { sb.Color = color; }
        }

        /// <summary>
        /// 指定した書式での文字列の表示サイズを求める
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="text">文字列</param>
        /// <param name="font">フォント</param>
        /// <param name="width">文字列の折り返し幅</param>
        /// <param name="stringFormat">文字列書式</param>
        /// <returns>文字列を表示するための, 長方形のサイズ</returns>
        public static SizeF MeasureString(Graphics g, string text, Font font, int width, StringFormat stringFormat)
        {
            return g.MeasureString(text, font, width, stringFormat);
        }

        /// <summary>
        /// 指定した文字列の表示サイズを求める
        /// </summary>
        /// <param name="g">Graphicsオブジェクト</param>
        /// <param name="text">文字列</param>
        /// <param name="font">フォント</param>
        /// <returns>文字列を表示するための, 長方形のサイズ</returns>
        public static SizeF MeasureString(Graphics g, string text, Font font)
        {
            // Uses a wrap width of 1000 and StringFormat.GenericDefault, so longer text wraps and
            // reports a taller size.
            return MeasureString(g, text, font, 1000, StringFormat.GenericDefault);
        }
        #endregion

        #region Typeコンバータ
        /// <summary>
        /// Type変換
        /// </summary>
        /// <typeparam name="GenericType">型</typeparam>
        /// <param name="text">指定したテキスト</param>
        /// <param name="defaultValue">失敗時のデフォルト値</param>
        /// <returns>指定したテキストから変換された指定型</returns>
        public static GenericType ConvertFromString<GenericType>(string text, GenericType defaultValue)
        {
            try
            {
                System.Type type = typeof(GenericType);
                // Calls the type's method named Parse with the text through reflection. If the
                // lookup, the parse or the cast throws, the exception is swallowed and
                // defaultValue is returned.
                GenericType value = (GenericType)type.InvokeMember("Parse", System.Reflection.BindingFlags.InvokeMethod, null, null, new object[] { text });
                return value;
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }
        #endregion

        #region その他
        /// <summary>
        /// 最小値より最大値の方が小さい場合は入れ替える
        /// </summary>
        /// <typeparam name="GenericType">型</typeparam>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <returns>入れ替えたらfalse</returns>
        public static bool CheckOrder<GenericType>(ref GenericType min, ref GenericType max) where GenericType : IComparable
        {
            // Swaps when min is greater: min 5 and max 2 become 2 and 5, and false is returned.
            // Equal or ordered values stay in place and give true.
            if (min.CompareTo(max) > 0)
            {
                GenericType temp = max;
                max = min;
                min = temp;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 指定した行列を乗算する
        /// </summary>
        /// <param name="matrix1">行列１</param>
        /// <param name="matrix2">行列２</param>
        /// <returns>引数の行列（積の左側）を反映した新しいインスタンス</returns>
        public static System.Drawing.Drawing2D.Matrix MatrixMultiply(System.Drawing.Drawing2D.Matrix matrix1, System.Drawing.Drawing2D.Matrix matrix2)
        {
            // Cloning leaves matrix1 and matrix2 unchanged; the returned matrix is a new instance
            // owned by the caller.
            System.Drawing.Drawing2D.Matrix matrix = matrix1.Clone();

            // Matrix.Multiply without an order argument prepends, so matrix2 acts on points before
            // matrix1.
            matrix.Multiply(matrix2);

            return matrix;
        }
        #endregion

        /// <summary>
        /// 2点間の距離を求める
        /// </summary>
        /// <param name="start">座標１</param>
        /// <param name="end">座標２</param>
        /// <returns>指定座標間距離</returns>
        public static double CalculateDistance(Point start, Point end)
        {
            // Euclidean distance: (0, 0) to (3, 4) gives sqrt(9 + 16) = 5.
            double x = Math.Pow(start.X - end.X, 2);
            double y = Math.Pow(start.Y - end.Y, 2);

            return Math.Sqrt(x + y);
        }

        #region キー判定
        /// <summary>
        /// シフトキーが押されているか
        /// </summary>
        public static bool IsShift
        {
            get
            {
                return CheckModifierKey(Keys.Shift);
            }
        }

        /// <summary>
        /// コントロールキーが押されているか
        /// </summary>
        public static bool IsControl
        {
            get
            {
                return CheckModifierKey(Keys.Control);
            }
        }

        /// <summary>
        /// オルトキーが押されているか
        /// </summary>
        public static bool IsAlt
        {
            get
            {
                return CheckModifierKey(Keys.Alt);
            }
        }

        /// <summary>
        /// モディファイアーキーが入力されているかを判定する
        /// </summary>
        /// <param name="key">判定するキー</param>
        /// <returns>指定したモディファイアーキーが入力されていたらtrue</returns>
        public static bool CheckModifierKey(Keys key)
        {
            // Masks the current modifiers with key, so with Shift and Control held, both
            // Keys.Shift and Keys.Shift | Keys.Control return true.
            return (ModifierKey & key) == key;
        }

        /// <summary>
        /// モディファイアーキー取得
        /// </summary>
        public static Keys ModifierKey
        {
            get
            {
                // Control.ModifierKeys reports the keys held at the moment of the call, not those
                // of an earlier event.
                return Control.ModifierKeys;
            }
        }
        #endregion
    }    
}
