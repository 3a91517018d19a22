/*
 * Has no zero member, so default(BackgroundStyle) matches neither Image nor Brush.
 */
namespace SoldeMex.JalderiaGrid
{
    public enum BackgroundStyle
    {
        Image = 1
        ,
        Brush = 2
    }
}
