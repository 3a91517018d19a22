using System;

namespace SoldeMex
{
    /// <summary>
    /// データの表示形式を整える
    /// </summary>
    public static class JalderiaFormatter
    {
        /// <summary>
        /// double型をフォーマットする
        /// </summary>
        /// <param name="val">値</param>
        /// <param name="fracNum">小数以下の描画桁数。</param>
        /// <returns>JalderiaFormatterに基づいた書式</returns>
        public static string JalderiaFormatDouble(double val, int fracNum)
        {
            return JalderiaFormatDouble(val, false, fracNum);
        }
        /// <summary>
        /// double型をフォーマットする
        /// </summary>
        /// <param name="val">値</param>
        /// <param name="addSign">正負符号を表示するかどうか</param>
        /// <param name="fracNum">小数以下の描画桁数。</param>
        /// <returns>JalderiaFormatterに基づいた書式</returns>
        public static string JalderiaFormatDouble(double val, bool addSign, int fracNum)
        {
            // An invalid precision (outside 0..6) also leaves the value as NaN, so the text "NaN"
            // is returned.
            string ret = "";
            JalderiaFixedVal f = new JalderiaFixedVal();
            f.SetDouble(val, fracNum);
            if (f.IsNaN())
            {
                ret += "NaN";
                return ret;
            }

            int iVal = f.GetInt();
            int fVal = f.GetFrac();

            if (f.IsPositive())
            {
                if (addSign)
                {
                    ret += "+";
                }
            }
            else
            {
                // A zero that is rounded from a small negative number becomes 0, which counts as
                // positive, so no "-0" is printed.
                ret += "-";
            }
            ret += iVal.ToString();

            if (fracNum != 0)
            {
                ret += ".";
                // The fraction is zero-padded to fracNum digits; for example 5 with two digits
                // prints "05".
                string format = "{0:D" + fracNum.ToString() + "}";
                ret += String.Format(format, fVal);
            }
            return ret;
        }
    }

    /// <summary>
    /// 固定小数点の値。
    /// double型を小数第０から第６桁までが表示できる形に変換する。
    /// </summary>
    public class JalderiaFixedVal
    {
        /// <summary>
        /// 小数を反映させた整数値
        /// </summary>
        double _val;
        /// <summary>
        /// 小数の倍率
        /// </summary>
        int _fracVal;

        /// <summary>
        /// 初期化
        /// </summary>
        public JalderiaFixedVal()
        {
            _val = double.NaN;
            _fracVal = -1;
        }
        /// <summary>
        /// doubleからセット
        /// </summary>
        /// <param name="val">値</param>
        /// <param name="precision">精度</param>
        public void SetDouble(double val, int precision)
        {
            // 指定桁数が変だったら何もしない。
            if (precision < 0 || precision > 6)
            {
                return;
            }

            // nanだったら、nanな。
            if (double.IsNaN(val))
            {
                SetNan();
                return;
            }

            // 丸め用の倍率。
            // 表示桁0で100、表示桁1で1000、表示桁2で10000。
            int cutOffVal = (int)Math.Pow(10.0f, (double)precision) * 100;

            // -2.1を表示桁0に丸める場合、
            // 入力値 -2.1　* 100 -> -210
            // -1で -> -211
            // -50で　-> -261
            // 100で割って、 -> -2.61
            // 負の数なのでceilで丸める -> -2
            // になる。
            val *= cutOffVal; // 丸め桁調整
            if (val < 0) // 負の数を補正
            {
                val--; // 正負符号
                val -= 50; // 誤差調整。
                // A negative number that would round to zero is forced to 0, so its sign is
                // dropped.
                if (val > -100) // 丸めると0になる場合
                {
                    val = 0;
                }
            }
            else
            {
                // For example 2.345 at precision 2: 23450, then +1 and +50 gives 23501, /100 gives
                // 235.01, floored to 235, which prints as 2.35.
                val++; // 正負符号
                val += 50; // 誤差調整。
            }
            val /= 100; // 丸め補正
            // 正は切り捨て、負は切り上げで整数化する。
            _val = val >= 0 ? Math.Floor(val) : Math.Ceiling(val);

            // 数値情報をセットする
            _fracVal = cutOffVal / 100;
        }
        /// <summary>
        /// 全部くっつけてdoubleにして返す。表示には使わない。
        /// </summary>
        /// <returns></returns>
        public double GetDouble()
        {
            if (IsNaN())
            {
                return double.NaN;
            }
            return (double)(_val / _fracVal);
        }
        /// <summary>
        /// 正かどうか
        /// </summary>
        /// <returns>0以上の場合true、未満の場合false</returns>
        public bool IsPositive()
        {
            return (_val < 0) ? false : true;
        }
        /// <summary>
        /// 整数値を取得。ゼロに向かって切り捨てた整数の絶対値。
        /// </summary>
        /// <returns>整数値。NaNならintの最大値を返す。</returns>
        public int GetInt()
        {
            if (IsNaN())
            {
                return int.MaxValue;
            }
            // The division by the scale factor is done in double, and the cast then truncates
            // toward zero.
            return (int)(Math.Abs(_val) / _fracVal);
        }
        /// <summary>
        /// 小数点取得。
        /// </summary>
        /// <returns>小数点部分。</returns>
        public int GetFrac()
        {
            if (IsNaN())
            {
                return int.MaxValue;
            }
            // This is the remainder after removing the integer part; for 235 with scale 100 it is
            // 35.
            return (int)(Math.Abs(_val) - (GetLongLong() * _fracVal));
        }
        /// <summary>
        /// longlong型の値を取得。
        /// </summary>
        /// <returns>longlong型の値</returns>
        public long GetLongLong()
        {
            if (IsNaN())
            {
                return int.MaxValue;
            }
            return (long)(Math.Abs(_val) / _fracVal);
        }
        /// <summary>
        /// 値がNaNかどうか
        /// </summary>
        /// <returns>NaNならtrue</returns>
        public bool IsNaN()
        {
            // NaN is marked by _fracVal being -1, not by _val, so SetNan leaves _val unchanged.
            return (_fracVal == -1) ? true : false;
        }
        /// <summary>
        /// nanをセットする
        /// </summary>
        public void SetNan()
        {
            _fracVal = -1;
        }

    }
}
