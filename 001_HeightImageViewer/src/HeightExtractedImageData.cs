/*
 * HeightExtractedImageData is a HeightImageData whose pixel-to-height step reads heights from gray
 * levels. It swaps that one step into the base class's image pipeline. A pixel of exactly (0,0,1)
 * becomes height 0. A gray pixel (r == g == b) is converted by CliUtil from its level, the gain
 * and the range limits. Any other colour becomes 1. It keeps its own lazily created singleton,
 * separate from the base class's.
 */
namespace HeightImageViewer
{
	/// <summary>
	/// 限界値で概形させた画像を取り扱う場合の処理
	/// </summary>
	class HeightExtractedImageData : HeightImageData
{
		private static HeightExtractedImageData _instance = null;
                /// <summary> 概形測定の強調度。お好みで調整するらしい。これを高さデータのズサンに変換するので、概形の高さの利用単位をなす値４－１にて調整できる。 </summary>
                int _heightExtractGain = 1000;

		public static HeightExtractedImageData GetInstance()
		        {
                    if (_instance == null)
                    {
                        _instance = new HeightExtractedImageData();
                    }
                    return _instance;
        }
		
		/// <summary>
		/// HeightExtractGain is passed on each gray-pixel conversion, so a change takes effect from
		/// the next SetImage.
		/// </summary>
		public int HeightExtractGain
		{
			get { return _heightExtractGain; }
			set { _heightExtractGain = value; }
		}

		/// <summary>
		/// This override is called from the base SetImage once per visited pixel. For example,
		/// (0,0,1) gives 0, (80,80,80) goes to CliUtil with level 80, and (80,60,60) gives 1.
		/// </summary>
		protected override int ConvertRGBToHeight(Keyence.V3D.Interop.CliThreeDViewType viewType, byte r, byte g, byte b)
                {
                    int iY = 0;

                    if (IsInvalidHeightPixel(r, g, b))
                    {
                        iY = 0;
                    }
                    else if (IsGrayPixel(r, g, b))
                    {
                        iY = Keyence.V3D.Interop.CliUtil.ConvertGrayToHeightFromLimitValue(viewType, r, _heightExtractGain, RangeLimitLow, RangeLimitHigh);
                    }
                    else
                    {
			    iY = 1;//0もつかってしまった。R>Gを取ることに。
                    }

                    return iY;
		}
		/// <summary> 無効な高さの画素かどうかの問い合わせ用 </summary>
		/// <returns></returns>
		private bool IsInvalidHeightPixel(byte r, byte g, byte b)
		        {
			// Only this exact colour is treated as invalid. It is not gray, so the order of the
			// two checks never changes a result.
			if(r == 0 && g == 0 && 1 == b)
			        {
				return true;
			}
			return false;
		}
		/// <summary> 白黒画像指定の問い合わせ用 </summary>
		/// <returns></returns>
		private bool IsGrayPixel(byte r, byte g, byte b)
		        {
			if (r == g && g == b)
			        {
				return true;
			}
			return false;
		}
	}
} // end namespace
