using System.Windows.Forms;

namespace Keyence.V3D.Interop
{
    /// <summary>
    /// Static helpers for converting between raw height units (1..32767, 16384 = zero height),
    /// packed RGB or gray pixels, and millimetres. A raw value of 0 stands for "no valid height"
    /// throughout.
    /// </summary>
    public class CliUtil
    {
        /// <summary>
	    /// Converts a color image height data RGB value gain 4 into height data
	    /// </summary>
	    /// <param name="r">Red value</param>
	    /// <param name="g">Green value</param>
	    /// <param name="b">Blue value</param>
        /// <returns>Height data</returns>
        public static int ConvertRGBToHeight(byte r, byte g, byte b)
        {
            // The 15-bit value is packed as r bits 0-2 into 7-9, g into 10-14 after the shift, and
            // b bits 0-3 into 0-3. Example: r=0, g=128, b=0 gives 16384.
            return (((((r) & 0x07) | ((g) << 3)) << 4) | ((b) & 0x0F));
        }

        /// <summary>
        /// Converts an image height data to gain 4 of BRGBA64 format pixel
        /// </summary>
        /// <param name="grayValue">Brightness value</param>
        /// <param name="gainValue">Gain value</param>
        /// <returns>Height data</returns>
        public static int ConvertGrayToHeight(CliThreeDViewType viewType, byte grayValue, int gainValue)
        {
            // The gain divides the pixel back to millimetres. A gain of 0 gives infinity or NaN,
            // and the int cast then yields an unspecified value.
            double fWork = (double)grayValue / (double)gainValue;

            if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
            {
                // The tiny epsilon keeps exact products such as 0.5*4000 from truncating one unit
                // low. Example: 0.5 mm gives 2000+16384 = 18384.
                return (int)(fWork * 4000.0 + 16384.0 + 0.0000000001);
            }
            else
            {
                return (int)(fWork * 2000.0 + 16384.0 + 0.0000000001);
            }
        }


        /// <summary>
        /// 	Converts an image height data to BRGBA64 format into the measured value considering the limit value of the measurement Report (gain No. 1)
        /// </summary>
        /// <param name="grayValue">Brightness value</param>
        /// <param name="gainValue">Gain value</param>
        /// <returns>Height data</returns>
        public static int ConvertGrayToHeightFromLimitValue(CliThreeDViewType viewType, byte grayValue, int gainValue,
            double limitLow, double limitHigh)
        {
            // The gray value is treated as millimetres divided by the gain, then mapped through
            // the limit-based scale for models without a fixed one.
            return ConvertHeightMMToHeightFromLimitValue(viewType, (float)((double)grayValue / (double)gainValue),
                limitLow, limitHigh);
        }


        /// <summary>
        /// Converts an image height data to BRGBA64 format into the measured value gain 4
        /// </summary>
        /// <param name="r">Red value</param>
        /// <param name="g">Green value</param>
        /// <param name="b">Blue value</param>
        /// <returns>Height measurement</returns>
        public static float ConvertRGBToHeightMM(CliThreeDViewType viewType, byte r, byte g, byte b)
        {
            float wRes;
            int heightValue;
	
            // This is the same packing as ConvertRGBToHeight, and both must stay in step.
            heightValue = ((((r) & 0x07) | ((g) << 3)) << 4) | ((b) & 0x0F);
            wRes = ConvertHeightToHeightMM(viewType, heightValue);
	
            return wRes;
        }


        /// <summary>
        /// Converts unit height data into height measurement
        /// </summary>
        /// <param name="heightValue">Height</param>
        /// <returns>Height measurement</returns>
        public static float ConvertHeightToHeightMM(CliThreeDViewType viewType, int heightValue)
        {
            // This sentinel is returned for a raw value of 0 and for any model other than TYPE15
            // or TYPE40, so callers must test for it rather than for 0.
            float wHeightMM = 4.290773e+09f;
	
            if (0 != heightValue)
            {
                if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
                {
                    // TYPE15 uses 0.25 µm per unit. Example: 18384 gives 2000*0.00025 = 0.5 mm.
                    wHeightMM = (float)((heightValue - 16384) * 0.00025);
                }
                else if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40)
                {
                    // TYPE40 uses 0.5 µm per unit, twice the TYPE15 step.
                    wHeightMM = (float)((heightValue - 16384) * 0.0005);
                }
            }

            return wHeightMM;
        }


        /// <summary>
        /// 	Converts unit height data to measurement value height for LJ-V width LJ-V_GetSetting ProcessCondition, gain 4 to BRGBA64 format
        /// </summary>
        /// <param name="heightValue">Height</param>
        /// <param name="limitLow">Lower measurement limit</param>
        /// <param name="limitHigh">Upper measurement limit</param>
        /// <returns>Height measurement</returns>
        public static float ConvertHeightToHeightMMFromLimitValue(CliThreeDViewType viewType, int heightValue,
            double limitLow, double limitHigh)
        {
            // NaN marks a raw value of 0, meaning no measurement.
            float wHeightMM = float.NaN;
	
            if (0 != heightValue)
            {
                if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
                {
                    wHeightMM = (float)((heightValue - 16384) * 0.00025);
                }
                else if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40)
                {
                    wHeightMM = (float)((heightValue - 16384) * 0.0005);
                }
                else
                {
                    // The span low..high is spread over 32766 steps, with 16384 mapping to the
                    // midpoint. Example: limits -10..10 map 16384 to 0 mm and 32767 to about +10
                    // mm.
                    wHeightMM = (float)(((limitHigh - limitLow) / 32766.0)
                        * (heightValue - 16384) + (limitLow + limitHigh) * 0.5);
                }
            }
	
            return wHeightMM;
        }


        /// <summary>
        /// Converts the measured height into unit height data
        /// </summary>
        /// <param name="heightValueMM">Height value</param>
        /// <returns>Height</returns>
        public static int ConvertHeightMMToHeight(CliThreeDViewType viewType, float heightValueMM)
        {
            int wHeightValue;
	
            if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
            {
                wHeightValue = (int)(heightValueMM * 4000.0 + 16384.0 + 0.0000000001);
            }
            else if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40)
            {
                wHeightValue = (int)(heightValueMM * 2000.0 + 16384.0 + 0.0000000001);
            }
            else
            {
                // Models without a fixed scale cannot be converted here and always give 0.
                wHeightValue = 0;
            }
	
            // Results outside the valid raw range collapse to 0, the "no height" code, instead of
            // wrapping.
            if (wHeightValue < 1 || wHeightValue > 32767)
            {
                wHeightValue = 0;
            }
	
            return wHeightValue;
        }


        /// <summary>
        /// Converts the measured height into unit height data considering the measurement limit
        /// </summary>
        /// <param name="heightValueMM">Height value</param>
        /// <param name="limitLow">Lower measurement limit</param>
        /// <param name="limitHigh">Upper measurement limit</param>
        /// <returns>Height</returns>
        public static int ConvertHeightMMToHeightFromLimitValue(CliThreeDViewType viewType, float heightValueMM,
            double limitLow, double limitHigh)
        {
            int wHeightValue;
	
            if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
            {
                wHeightValue = (int)(heightValueMM * 4000.0 + 16384.0 + 0.0000000001);
            }
            else if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40)
            {
                wHeightValue = (int)(heightValueMM * 2000.0 + 16384.0 + 0.0000000001);
            }
            else
            {
                double oneHeightInMMT = ((limitHigh - limitLow) / 32766.0);
                // Equal limits would divide by zero, so they are reported as no height.
                if (oneHeightInMMT == 0.0)
                {
                    wHeightValue = 0;
                }
                else
                {
                    // The cast truncates toward zero before the offset is added, so results round
                    // toward the midpoint.
                    wHeightValue = (int)((heightValueMM - ((limitLow + limitHigh) * 0.5)) / oneHeightInMMT)
                        + 16384;
                }
            }
	
            if (wHeightValue < 1 || wHeightValue > 32767)
            {
                wHeightValue = 0;
            }
	
            return wHeightValue;
        }


        /// <summary>
        /// Gives the length of one pixel in x and y and of one height unit in z, in mm. Returns 0,
        /// or -1 for a model whose height unit follows from its limit values, whose z is then 0.
        /// </summary>
        public static int GetMeasureLengthPerPixel(CliThreeDViewType viewType, out float xLength, out float yLength, out float zLength)
        {
            // The x and y pitch are chosen here: 10 µm a pixel, doubled for TYPE40 as its z unit is.
            xLength = yLength = (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40) ? 0.02f : 0.01f;
            zLength = 0f;
            if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE15)
            {
                zLength = 0.00025f;
            }
            else if (viewType == CliThreeDViewType.VT_THREED_VIEW_TYPE40)
            {
                zLength = 0.0005f;
            }
            return (zLength == 0f) ? -1 : 0;
        }


        /// <summary>
        /// Gives the span the model measures in x, y and z, in mm: 2048 x 4096 pixels and the 32766
        /// height units above "no height". Example: TYPE15 gives z = 8.1915 mm, that is ±4.1 mm.
        /// </summary>
        public static int GetMeasureRange(CliThreeDViewType viewType, out float xRange, out float yRange, out float zRange)
        {
            float xLength, yLength, zLength;
            int ret = GetMeasureLengthPerPixel(viewType, out xLength, out yLength, out zLength);
            xRange = 2048 * xLength;
            yRange = 4096 * yLength;
            zRange = 32766 * zLength;
            return ret;
        }
    }

    public enum CliThreeDViewType
    {
        VT_THREED_VIEW_TYPE15 = 0,
        VT_THREED_VIEW_TYPE40 = 1,
        VT_THREED_VIEW_TYPE_LJV_7020 = 2,
        VT_THREED_VIEW_TYPE_LJV_7060 = 3,
        VT_THREED_VIEW_TYPE_LJV_7080 = 4,
        VT_THREED_VIEW_TYPE_LJV_7200 = 5,
        VT_THREED_VIEW_TYPE_LJV_7300 = 6,
        Ext = 7
    };

    public struct ThreeDCoordVal
    {
        public float x;
        public float y;
        public float z;
    };
}
