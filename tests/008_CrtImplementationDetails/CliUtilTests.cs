/*
 * Checks the height conversions against worked values. Height counts centre on 16384 as zero,
 * fixed-scale view types map counts to millimetres at their own rate, and the FromLimitValue
 * variants scale between given lower and upper limits instead.
 */
using Keyence.V3D.Interop;
using Xunit;

namespace Tests.CrtImplementationDetailsTests
{
    public class CliUtilTests
    {
        [Fact]
        public void RgbPixelPacksFifteenBitHeight()
        {
            // Red's low 3 bits join green shifted by 3, then all shift by 4 to make room for
            // blue's low 4 bits. So (0, 128, 0) gives 128 << 7 = 16384, and (5, 143, 0) gives
            // 18384, which TYPE15 reads as 0.5 mm.
            Assert.Equal(16384, CliUtil.ConvertRGBToHeight(0, 128, 0));
            Assert.Equal((((5 & 7) | (200 << 3)) << 4) | (9 & 15), CliUtil.ConvertRGBToHeight(5, 200, 9));
            Assert.Equal(0.5f, CliUtil.ConvertRGBToHeightMM(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 5, 143, 0), 4);
        }

        [Fact]
        public void GrayValueDividedByGainGivesHeight()
        {
            // Gray 2 over gain 4 is 0.5 mm; TYPE15 counts 4000 per mm and TYPE40 2000, giving
            // 16384 + 2000 and 16384 + 1000.
            Assert.Equal(18384, CliUtil.ConvertGrayToHeight(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 2, 4));
            Assert.Equal(17384, CliUtil.ConvertGrayToHeight(CliThreeDViewType.VT_THREED_VIEW_TYPE40, 2, 4));
            // Gray 10 at gain 1 reaches the upper limit of 10, which is 16383 counts above 16384.
            Assert.Equal(16384 + 16383, CliUtil.ConvertGrayToHeightFromLimitValue(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020, 10, 1, -10, 10));
        }

        [Fact]
        public void HeightToMillimetreUsesTheViewTypeScaleAndMarksNoHeight()
        {
            Assert.Equal(0.5f, CliUtil.ConvertHeightToHeightMM(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 18384), 5);
            Assert.Equal(1.0f, CliUtil.ConvertHeightToHeightMM(CliThreeDViewType.VT_THREED_VIEW_TYPE40, 18384), 5);
            // A height of 0, or a view type without a fixed scale, gives this same no-height
            // value.
            Assert.Equal(4.290773e+09f, CliUtil.ConvertHeightToHeightMM(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 0));
            Assert.Equal(4.290773e+09f, CliUtil.ConvertHeightToHeightMM(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7060, 18384));
            Assert.True(float.IsNaN(CliUtil.ConvertHeightToHeightMMFromLimitValue(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 0, 0, 0)));
            Assert.Equal(0f, CliUtil.ConvertHeightToHeightMMFromLimitValue(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020, 16384, -10, 10), 5);
        }

        [Fact]
        public void MillimetreToHeightCollapsesOutOfRangeAndUnknownScalesToZero()
        {
            Assert.Equal(18384, CliUtil.ConvertHeightMMToHeight(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 0.5f));
            Assert.Equal(0, CliUtil.ConvertHeightMMToHeight(CliThreeDViewType.VT_THREED_VIEW_TYPE15, 5f));
            Assert.Equal(0, CliUtil.ConvertHeightMMToHeight(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020, 0.5f));
            // 2 mm between -10 and 10 is a fifth of the half range, about 3276 counts above 16384;
            // equal limits give 0.
            Assert.Equal(16384 + 3276, CliUtil.ConvertHeightMMToHeightFromLimitValue(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020, 2f, -10, 10));
            Assert.Equal(0, CliUtil.ConvertHeightMMToHeightFromLimitValue(CliThreeDViewType.VT_THREED_VIEW_TYPE_LJV_7020, 2f, 3, 3));
        }
    }
}
