using System;

namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// Gridの値の型の種別を示す列挙
    /// </summary>
    public enum GridValueType
    {
        /// <summary>
        /// 整数
        /// </summary>
        Int = 1
        ,
        /// <summary>
        /// 浮動小数点数
        /// </summary>
        Float = 2
        ,
        /// <summary>
        /// 倍精度浮動小数点数
        /// </summary>
        Double = 4 
        ,
        /// <summary>
        /// 日付時刻
        /// </summary>
        Date = 8
        ,
        /// <summary>
        /// 文字列
        /// </summary>
        Character = 16
    }
}
