namespace SoldeMex.JalderiaGrid
{
    /// <summary>
    /// リサイズ方式を指定する列挙
    /// </summary>
    public enum ResizeStyle
    {
        /// <summary>
        /// 固定列挙
        /// </summary>
        Fix = 1
        ,
        /// <summary>
        /// 基本スクロール列挙
        /// </summary>
        Scroll = 2
        ,
        /// <summary>
        /// 垂直リサイズ列挙
        /// </summary>
        ZoomVertical = 4
        ,
        /// <summary>
        /// 水平リサイズ列挙
        /// </summary>
        ZoomHorizontal = 8
        ,
        /// <summary>
        /// 全体リサイズ列挙
        /// </summary>
        ZoomAll = 16
        ,
        /// <summary>
        /// Like the values above, each member is a distinct power of two. The Resize members follow
        /// the Zoom members, running from 32 up to 256.
        /// </summary>
        ResizeFrameOnly = 32
        ,
        ResizeVertical = 64
        ,
        ResizeHorizontal = 128
        ,
        ResizeAll = 256
    }
}
