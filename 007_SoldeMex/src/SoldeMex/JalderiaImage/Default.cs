/*
 * Read-only default values that the viewer classes copy into their fields in InitializeMember. The
 * palette bounds default to NaN, so a DataLoader colours by its NaN rule until real bounds are
 * set.
 */
using System;

namespace SoldeMex.JalderiaImage
{
    public static class Default
    {
        public static readonly ViewStyle ViewStyle = ViewStyle.ST_Fix;
        public static readonly bool AspectRation = true;
        public static readonly float Alpha = 1.0F;
        public static readonly bool Visible = true;
        public static readonly double MinimumValueOfColorPallet = Double.NaN;
        public static readonly double MaximumValueOfColorPallet = Double.NaN;
        public static readonly float ZoomRateWidth = 1F;
        public static readonly float ZoomRateHeight = 1F;
        public static readonly bool Enabled = true;
        public static readonly bool MultiLine = true;
        public static readonly float ZoomWheelRate = 0.15F;
        public static readonly ZoomWheel.ZoomStyle ZoomStyle = ZoomWheel.ZoomStyle.Add;
    }
}
