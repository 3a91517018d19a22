/*
 * HeightImageData turns a colour-coded height bitmap into a height table for the 3D view, kept in
 * the shared data manager, and manages the palette range used to colour it. SetImage keeps a copy
 * of its input for SetImageFromBackupData. It converts each visited pixel to a height in mm,
 * clamps it to the display limits and records it as an x/y/z point. It then sets the measure
 * conditions and hands the data to SetHeightArrayToDataMan, which replaces the stored Image32Table
 * and calls UpdateRange. The RangeAdjust, RangeFit, RangeReset and setCurrentPaletteRange methods
 * change the stored palette range. Each of them writes the range back, in mm, to the fields that
 * UpdateRange prefers over the data extremes.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using V3D_Library;
using UnmngdMem;
using HeightImageViewer.Model;
namespace HeightImageViewer
{
	partial class HeightImageData : ImageData
	{
		/// <summary>
		/// This marks invalid cells in the integer height array, and SetHeightArrayToDataMan pairs
		/// it with black in the table.
		/// </summary>
		private readonly int INVALID_HEIGHT_VALUE = int.MinValue;
		/// <summary>
		/// This converts between mm and the table's integer units: 1.5 mm becomes 1500, and 1500
		/// becomes 1.5 mm.
		/// </summary>
		private readonly int SCALE = 1000;
		private readonly uint XY_LENGTH_UNIT = 3;
		private readonly uint Z_LENGTH_UNIT = 3;
		private readonly uint XY_DECIMAL_PLACE = 3;
		private readonly uint Z_DECIMAL_PLACE = 3;
		private readonly int ZOOM_RATIO = 500;
		/// <summary>
		/// getCurrentViewType treats a stored table at least this wide as the Ext view type.
		/// </summary>
		public static readonly int IMAGE_WIDTH_MAX = 2048;
		public static readonly int IMAGE_HEIGHT_MAX = 16384;
		public static readonly int EMPTY_IMAGE_WIDTH_MAX = 2048;
		public static readonly int EMPTY_IMAGE_HEIGHT_MAX = 4096;

		private static HeightImageData _instance = null;

		/// <summary>
		/// When a range field is null, UpdateRange falls back to the minimum or maximum of the
		/// height data.
		/// </summary>
		double? _mmRangeValueMax = null;
		double? _mmRangeValueMin = null;
		float? _upperDisplayLimit=null;
		float? _lowerDisplayLimit=null;

        /// <summary>
        /// These fields hold the last SetImage input so that SetImageFromBackupData can rebuild the
        /// table, for example after the view type or the limits change.
        /// </summary>
        Rectangle _backupRectangle = Rectangle.Empty;
        int _backupThinRate = 1;
        Bitmap _backupedBmp = null;
        /// <summary>
        /// This is cleared only while SetImageFromBackupData runs, so SetImage does not dispose the
        /// backup bitmap it is about to read.
        /// </summary>
        bool _needBackup = true;

        public static HeightImageData GetInstance()
        {
            if (_instance == null)
            {
                _instance = new HeightImageData();
            }
            return _instance;
        }

		/// <summary>
		/// The delegate takes one pixel's colour channels together with its coordinates.
		/// </summary>
		delegate void PixelProc(ref byte r, ref byte g, ref byte b, int x, int y);

        public enum RangeAdjustOperation 
        {
            ZOOM_IN,        // レンジ圧縮
            ZOOM_OUT,       // レンジ伸張
            SHIFT_DOWN,     // レンジ下げ
            SHIFT_UP,       // レンジ上げ
            INITIALIZE      // デフォルト
        }

        int _colorPaletteType;
        int _viewType;
        double _rangeLimitHigh;
        double _rangeLimitLow;

		/// <summary>
		/// This gives the mm range field in table units, or null when it is unset, cannot be
		/// computed or does not fit in an int.
		/// </summary>
		int? RangeValueMax
		{
            get 
            {
                return GetClipedIntRange(MMRangeValueMax);

            }
		}

		int? RangeValueMin
		{
			get 
			{
                return GetClipedIntRange(MMRangeValueMin);


			}
		}
		/// <summary>
		/// The value is scaled by SCALE and rounded to the nearest integer, with ties going to the
		/// even value: 1.2345 mm gives 1234.5, which becomes 1234. A value whose scaled form does
		/// not fit in an int returns null through the overflow catch.
		/// </summary>
		private int? GetClipedIntRange(double? range)
		{
			if (!range.HasValue)
			{
				return null;
			}

			double tmpDouble = range.Value;
			if (double.NaN == tmpDouble)
			{
				return null;
			}


			try
			{
				double tmp = tmpDouble * SCALE;
				return Convert.ToInt32(tmp);
			}
			catch (OverflowException)
			{
				return null;
			}
		}

		/// <summary>
		/// A stored NaN reads as null, so callers see the same "unset" state as for a null value.
		/// </summary>
		public double? MMRangeValueMax
		{
			get 
			{
				if (!_mmRangeValueMax.HasValue)
				{
					return null;
				}
				if (double.IsNaN(_mmRangeValueMax.Value))
				{
					return null;
				}
				return _mmRangeValueMax; 
			}
			set { _mmRangeValueMax = value; }
		}
		public double? MMRangeValueMin
		{
			get 
			{
				if (!_mmRangeValueMin.HasValue)
				{
					return null;
				}

				if (double.IsNaN(_mmRangeValueMin.Value))
				{
					return null;
				}

				return _mmRangeValueMin; 
			}
			set { _mmRangeValueMin = value; }
		}

        /// <summary>
        /// Setting the type rebuilds the 256-colour palette. If a table is already stored, the
        /// palette is written into it at once. Otherwise only the field changes, and
        /// SetHeightArrayToDataMan applies the palette on the next SetImage.
        /// </summary>
        public int ColorPaletteType
        {
            get { return _colorPaletteType; }
            set 
            {
                _colorPaletteType = value;
                Color[] colorPalette = new Color[256];
                //ColorTableの設定
                int i = 0;
                int iB = 0, iG = 0, iR = 0;
		for (i = 0; i < 256; i++)
		        {
                    // The value i<<7 is shifted back by ConvertHeight2BGR, so entry i reads row i
                    // of the chosen palette.
                    ConvertHeight2BGR((ushort) (i<<7), _colorPaletteType, out iB, out iG, out iR);
			colorPalette[i] = Color.FromArgb(iR, iG, iB);
		}

		Image32Table oldData = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (oldData == null)
		{
			return;
		}

		oldData.ColorPaletteTable.Palette = colorPalette;

                DataManagerUtility.SetFileInformation<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID, oldData); 
            }
        }

        public int ViewType
        {
            get { return _viewType; }
            set { _viewType = value; }
        }

        public double RangeLimitHigh
        {
            get { return _rangeLimitHigh; }
            set { _rangeLimitHigh = value; }
        }

        public double RangeLimitLow
        {
            get { return _rangeLimitLow; }
            set { _rangeLimitLow = value; }
        }

	public float? UpperDisplayLimit
	{
	        get { return _upperDisplayLimit; }
	        set { _upperDisplayLimit = value; }
	}

	public float? LowerDisplayLimit
	{
	        get { return _lowerDisplayLimit; }
	        set { _lowerDisplayLimit = value; }
	}

        /// <summary>
        /// The image is rebuilt from the last input using the current view type, limits and display
        /// clamps, with backing up suspended so that the backup stays the same bitmap.
        /// </summary>
        public void SetImageFromBackupData()
        {
            _needBackup = false;
            SetImage(_backupedBmp, _backupRectangle, _backupThinRate);
            _needBackup = true;
        }


                /// <param name="bitmap">RGB画像</param>
                /// <param name="rect">対象範囲</param>
                /// <param name="thinRate">間引き率</param>
                public override void SetImage(Bitmap bitmap, Rectangle rect, int thinRate)
                {
            //バックアップされた画像情報をセットする
            if (_needBackup)
            {
                // The input is copied because callers may dispose their bitmap, as SetPlaneImage
                // does. If the copy fails, the exception is reported and nothing else changes.
                try
                {
                    if (_backupedBmp != null)
                    {
                        _backupedBmp.Dispose();
                    }
                    _backupedBmp = new Bitmap(bitmap);
                }
                catch (Exception e)
                {
                    ExceptionUtility.ExceptionHandler(e);
                    return;			// バックアップが出来なかったら処理中断
                }

			_backupRectangle = rect;
			_backupThinRate = thinRate;
                    }


			// Integer division sets the sample grid: a rect 100 pixels wide with thinRate 3 gives
			// 33 columns.
			int width = rect.Width/thinRate;
            int height = rect.Height/thinRate;
            float[] zData = new float[width*height];
            zData.Initialize();
                    

                    float xLength = 1; //暫定的にｘ＞ｙ
                    float yLength = 1;

                    float zLength = 1f;

			// These outputs give the mm size of one pixel in x and y for the current view type,
			// and they are used for coordinates and the measure condition.
			int ret = Keyence.V3D.Interop.CliUtil.GetMeasureLengthPerPixel((Keyence.V3D.Interop.CliThreeDViewType)ViewType, out xLength, out yLength, out zLength);
			if (ret != 0)
			{
				System.Diagnostics.Trace.Assert(false,"CliUtil.GetMeasureLengthPerPixel エラー");
			}

                    // The centre uses the unthinned rect size, so x and y coordinates are measured
                    // from the middle of the source area.
                    int middleX = rect.Width / 2;
                    int middleY = rect.Height / 2;

                    ChunkArray<Keyence.V3D.Interop.ThreeDCoordVal> chunkArray = new ChunkArray<Keyence.V3D.Interop.ThreeDCoordVal>(width * height);

			int index = 0;

			// The delegate fills zData and chunkArray at the same index in visit order, so both
			// stay aligned cell for cell.
			PixelProc proc = delegate(ref byte r, ref byte g, ref byte b, int x, int y)
			{


				// A pixel goes from colour to a raw height through the virtual step that
				// subclasses replace, and then to mm using the range limits.
				int iY = ConvertRGBToHeight(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), r, g, b);
				float height2 = Keyence.V3D.Interop.CliUtil.ConvertHeightToHeightMMFromLimitValue(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), iY, RangeLimitLow, RangeLimitHigh);
				// Heights at or above the upper display limit are set to it, and heights at or
				// below the lower one to it; with no limit set, the value is left as it is.
				if (UpperDisplayLimit != null)
				{
					if (height2 >= (float)UpperDisplayLimit.Value && UpperDisplayLimit.HasValue)
					{
						height2 = (float)UpperDisplayLimit.Value;
					}
				}
				if (LowerDisplayLimit != null)
				{
					if (height2 <= (float)LowerDisplayLimit.Value && LowerDisplayLimit.HasValue)
					{
						height2 = (float)LowerDisplayLimit.Value;
					}
				}
				Keyence.V3D.Interop.ThreeDCoordVal val = new Keyence.V3D.Interop.ThreeDCoordVal();
                            // The point is centred on the rect and y is flipped so that it
                            // increases upward. The half-pixel term shrinks as thinRate grows:
                            // with xLength 0.01 and thinRate 2 the offset is 0.0025.
                            val.x = (x - middleX) * xLength + xLength / (2 * thinRate);
                            val.y = (middleY - y) * yLength - yLength / (2 * thinRate);
                            val.z = height2;
                            chunkArray[index] = val;
                            zData[index] = height2;
                            index++;
			};

			EachPixel(bitmap, rect, proc, thinRate);


			// The measure condition gets the pixel pitch first, and then, after the range query,
			// the units, decimal places, scale and a ±rangeZ span.
			MeasureConditionTable measure = MeasureConditionTable.GetData(DataManager, DataManagerName);
                    measure.SetMeasureCondition(xLength, yLength);

                    //高さデータの限界値が記録されている．


                    float rangeX = 1f;
                    float rangeY = 1f;
                    float rangeZ = 1f;

			ret = Keyence.V3D.Interop.CliUtil.GetMeasureRange(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), out rangeX, out rangeY, out rangeZ);
			if (ret != 0)
			{
				System.Diagnostics.Trace.Assert(false,"CliUtil.GetMeasureLengthPerPixel エラー");
			}
				
                    //距離単位[um]と、しきい値の単位 [um]の対応がとれる
                    //レンジリミットの取得。この値と、table.DataMax,table.DataMinを使って、
                    //ユーザがふだんみている高さデータへの変換は可能になっている・・・はず

                    measure.SetMeasureCondition(XY_LENGTH_UNIT, Z_LENGTH_UNIT, XY_DECIMAL_PLACE, Z_DECIMAL_PLACE, SCALE, rangeZ, -rangeZ);
                    int[] intZData = new int[width * height];
                    intZData.Initialize();
                    // The mm heights are turned into integers using SCALE, with
                    // INVALID_HEIGHT_VALUE as the marker for invalid cells. The result goes into
                    // the new Image32Table.
                    Int_Array heightArray = Int_Array.CreateFromHeightInfo(zData, SCALE, INVALID_HEIGHT_VALUE, ref intZData);
                    SetHeightArrayToDataMan(width, height, heightArray, chunkArray);


		}



        /// <summary>
        /// 空の画像を設定する
        /// </summary>
        /// <param name="size"></param>
        public override void SetEmptyImage(Size size, int thinRate)
        {
            // A black filled image is run through the full SetImage path, so the resulting heights
            // depend on how black converts for the view type.
            SetPlaneImage(size, Brushes.Black, thinRate);
        }

        /// <summary>
        /// 灰色の画像を設定する（Zero設定機能）
        /// </summary>
        /// <param name="size"></param>
        public void SetFlatImage(Size size, int thinRate)
        {
		// Every pixel gets the same mid-gray, so the whole image converts to a single height.
		Color color = Color.FromArgb(127, 127, 127);
		using (Brush brush = new SolidBrush(color))
		        {
			SetPlaneImage(size, brush, thinRate);
		}
	}


        /// <summary>
		/// 平面的な画像をセットする
		/// </summary>
		/// <param name="size"></param>
		/// <param name="brush"></param>
		/// <param name="thinRate"></param>
		protected void SetPlaneImage(Size size, Brush brush, int thinRate)
		        {
			// A 24-bit bitmap is used so that the fill colour reaches the RGB-to-height conversion
			// unchanged.
			using (Bitmap bitmap = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb))
			        {
				using (Graphics g = Graphics.FromImage(bitmap))
				        {
					g.FillRectangle(brush, new Rectangle(0, 0, size.Width, size.Height));
				}

				SetImage(bitmap, new Rectangle(0, 0, size.Width, size.Height), thinRate);
			}
		}
	
		/// <summary> 高さデータの設定。ColorizeGrid, threeDDataを通して、Image32Tableにセーブ。 </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="heightArray"></param>
		/// <param name="threeDArray"></param>
		private void SetHeightArrayToDataMan(int width, int height, Int_Array heightArray, ChunkArray<Keyence.V3D.Interop.ThreeDCoordVal> threeDArray)
		        {
			// Each call builds a new table: the heights, the 3D points, black for invalid cells
			// and the palette for the current ColorPaletteType.
			Image32Table table = new Image32Table();
			table.SetHeightImage(heightArray, width, height);
			table.OrgData.Data = threeDArray;
			table.ReplaceImageData(heightArray, false);
			table.SetInvalidColorAndValue(Color.Black, INVALID_HEIGHT_VALUE);

			Color[] colorPalette = new Color[256];
                        int i = 0;
                        int iB = 0, iG = 0, iR = 0;

			for (i = 0; i < 256; i++)
			        {
                                ConvertHeight2BGR((ushort) (i<<7), _colorPaletteType, out iB, out iG, out iR);
                                colorPalette[i] = Color.FromArgb(iR, iG, iB);
			}

			table.ColorPaletteTable.Palette = colorPalette;
			table.createColorizeDataMaskArray();

			string name = Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default);
			// The old table is disposed before the new one takes its name, so only one height
			// table stays in the manager.
			Image32Table oldData = DataManagerUtility.GetData<Image32Table>(DataManager, name, Image32Table.ID);
			if (oldData != null)
			        {
				oldData.Dispose();
				oldData = null;
			}


			DataManagerUtility.SetFileInformation<Image32Table>(DataManager, name, Image32Table.ID, table);

			// The palette range is set after storing, because UpdateRange reads the table back
			// from the manager.
			UpdateRange(heightArray);
		}
		

		/// <summary>
		/// For each bound, a set mm range is used first, then the extreme of heightArray. A bound
		/// with neither keeps its stored value.
		/// </summary>
		public void UpdateRange(Int_Array heightArray)
		        {
			string name = Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default);
			Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, name, Image32Table.ID);
			if (table == null)
			        {
				return;
			}

			int? max =RangeValueMax;
			if (max == null && heightArray != null)
			        {
				max = heightArray.Max;
			}
			if (max != null)
			{
				table.PaletteRangeMax = (int)max;
			}

			int? min = RangeValueMin;
			if (min == null && heightArray != null)
			{
				min = heightArray.Min;
			}
			if (min != null)
			{
				table.PaletteRangeMin = (int)min;
			}


			// A zero-width range is widened to include 0. If every height is 500, the range
			// becomes 0..500, and if every height is -200, it becomes -200..0.
			if (table.PaletteRangeMax == table.PaletteRangeMin)
			{
				if (table.PaletteRangeMin > 0)
				{
					table.PaletteRangeMin = 0;
				}
				else
				{
					table.PaletteRangeMax = 0;
				}
			}
		}
		/// <summary> RGBから高さを求める </summary>
		/// <param name="viewType"></param>
		/// <param name="r"></param>
		/// <param name="g"></param>
		/// <param name="b"></param>
		protected virtual int ConvertRGBToHeight(Keyence.V3D.Interop.CliThreeDViewType viewType, byte r, byte g, byte b)
		{
			// This is the default colour-to-height step; HeightExtractedImageData replaces it.
			return Keyence.V3D.Interop.CliUtil.ConvertRGBToHeight(r, g, b);
		}
                /// <summary>
                /// ColorPalleteBody stores channels as B, G, R at positions 0, 1, 2. The index is
                /// usHeight &gt;&gt; 7, so usHeight 256 reads entry 2.
                /// </summary>
                public static void ConvertHeight2BGR(ushort usHeight, int iPaletteType, out int iB, out int iG, out int iR)
                {
                    int index = (int)usHeight >> 7;
                    iB = HeightColorTable.ColorPalleteBody[iPaletteType, index, 0];
                    iG = HeightColorTable.ColorPalleteBody[iPaletteType, index, 1];
                    iR = HeightColorTable.ColorPalleteBody[iPaletteType, index, 2];
                }

                /// <summary>
        /// 表示レンジを調整する。
        /// </summary>
        /// <param name="operation"></param>
        public void RangeAdjust(RangeAdjustOperation operation)
        {
		// Every change is made to the stored table's palette range in table units. The result is
		// then saved and copied to the mm fields, so that later UpdateRange calls keep it.
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (table == null)
		{
			return;
		}

		float xLength = 1; //暫定的にｘ＞ｙ
		float yLength = 1;

		float zLength = 1;

		Keyence.V3D.Interop.CliUtil.GetMeasureLengthPerPixel(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), out xLength, out yLength, out zLength);



		float x = 1;
		float y = 1;
		float z = 1;

		Keyence.V3D.Interop.CliUtil.GetMeasureRange(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), out x, out y, out z);
		if (z == 0)
		{	// A view type whose height unit follows from the limits: their span over 32766 units.
			z = (float)(RangeLimitHigh - RangeLimitLow);
			zLength = z / 32766;
		}

		// A step is 500 pixels of z resolution in table units: a zLength of 0.001 mm gives 500,
		// which is 0.5 mm.
		int zoomStep = (int)(zLength * ZOOM_RATIO * SCALE);

		// The bound is half the measurable z range in table units: a z of 10 mm gives ±5000.
		int maxRange = (int)(z * SCALE / 2.0f);
		
		switch (operation)
		{
			case RangeAdjustOperation.ZOOM_IN:
				{
					// The two ends move toward each other but stay at least 1 apart. Max 1000 and
					// min -1000 with step 500 become 500 and -500.
					table.PaletteRangeMax = Math.Max(table.PaletteRangeMax - zoomStep, table.PaletteRangeMin + 1);
					table.PaletteRangeMin = Math.Min(table.PaletteRangeMin + zoomStep, table.PaletteRangeMax - 1);
					break;
				}
			case RangeAdjustOperation.ZOOM_OUT:
				{
					// The ends move apart by one step but are held within ±maxRange.
					table.PaletteRangeMax = Math.Min(table.PaletteRangeMax + zoomStep, maxRange);
					table.PaletteRangeMin = Math.Max(table.PaletteRangeMin - zoomStep, -maxRange);
					break;
				}	
			case RangeAdjustOperation.INITIALIZE:
				{
					// This sets ±2·maxRange, twice the span that RangeReset uses.
					table.PaletteRangeMax = maxRange * 2;
					table.PaletteRangeMin = -maxRange * 2;
					break;
				}
			case RangeAdjustOperation.SHIFT_DOWN:
				{
					//ターゲットのシフトダウンはレンジアップ
					//レンジ圧縮
					if (table.PaletteRangeMin - zoomStep < -maxRange)
					{
						// The step is cut so that min lands on -maxRange: with maxRange 5000, min
						// -4800 and step 500, the step becomes 200. It is 0 when min is already at
						// or below the bound.
						zoomStep = Math.Max(0, maxRange + table.PaletteRangeMin);
					}
					table.PaletteRangeMax -= zoomStep;
					table.PaletteRangeMin -= zoomStep;

					break;
				}
			case RangeAdjustOperation.SHIFT_UP:
				{
					//ターゲットのシフトアップはレンジをダウン
					//レンジ圧縮
					if (maxRange < table.PaletteRangeMax + zoomStep)
					{
						// This mirrors SHIFT_DOWN: the step is cut so that max lands on maxRange,
						// and it is 0 when max is already at or above it.
						zoomStep = Math.Max(0, maxRange - table.PaletteRangeMax);
					}
					table.PaletteRangeMax += zoomStep;
					table.PaletteRangeMin += zoomStep;
					break;
				}
			default:
				break;
		}
		
		DataManagerUtility.SetFileInformation<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID, table);
		_mmRangeValueMax = (double)table.PaletteRangeMax / SCALE;
		_mmRangeValueMin = (double)table.PaletteRangeMin / SCALE;

        }

        /// <summary>
        /// The palette range is set to the stored data's own extremes, and the mm fields are
        /// updated to match.
        /// </summary>
        public void RangeFit()
        {
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (table == null)
		{
			return;
		}

		table.PaletteRangeMax = table.Data.Max;
		table.PaletteRangeMin = table.Data.Min;
		DataManagerUtility.SetFileInformation<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID, table);
		_mmRangeValueMax = (double)table.PaletteRangeMax / SCALE;
		_mmRangeValueMin = (double)table.PaletteRangeMin / SCALE;
        }

        /// <summary>
        /// 3Dビューアの表示レンジの初期化
        /// </summary>
        public void RangeReset()
        {


		// The palette range is set to ±half the measurable z range, from the limit span when the
		// view type reports z as 0. A z of 8 mm gives ±4000.
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (table == null)
		{
			return;
		}

		float tmpX = 1;
		float tmpY = 1;
		float tmpZ = 1;
		Keyence.V3D.Interop.CliUtil.GetMeasureRange(((Keyence.V3D.Interop.CliThreeDViewType)ViewType), out tmpX, out tmpY, out tmpZ);
		if (tmpZ == 0)
		{	// A view type whose height unit follows from the limits measures their span.
			tmpZ = (float)(RangeLimitHigh - RangeLimitLow);
		}
		int maxRange = (int)(tmpZ * SCALE / 2.0f);
		table.PaletteRangeMax = maxRange;
		table.PaletteRangeMin = -maxRange;

		DataManagerUtility.SetFileInformation<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID, table);

		_mmRangeValueMax = (double)table.PaletteRangeMax / SCALE;
		_mmRangeValueMin = (double)table.PaletteRangeMin / SCALE;
		
	}

        /// <summary>
        /// カレントが静止観サイズの画像かどうかを取ってくる!!(Y-Pなどをとっていた名残)
        /// </summary>
        /// <returns></returns>
	public Keyence.V3D.Interop.CliThreeDViewType getCurrentViewType()
	{
		// The type is value 0 when no table is stored or the table is narrower than
		// IMAGE_WIDTH_MAX, and Ext otherwise.
		Keyence.V3D.Interop.CliThreeDViewType type = 0;

		string name =Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default);
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, name, Image32Table.ID);
		if (table == null)
		{
			return type;
		}

		if (table.Width >= IMAGE_WIDTH_MAX)
		{
			type = Keyence.V3D.Interop.CliThreeDViewType.Ext;
		}

		return type;
        }

        /// <summary>
        /// 現在のパレットの最大値と最小値をmmで返す
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public void getCurrentPaletteRange(out float max, out float min)
        {
		// The range is returned in mm by dividing by SCALE, or 0 and 0 when no table is stored.
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (table == null)
		{
			max = 0;
			min = 0;
			return;
		}

		max = (float)table.PaletteRangeMax / SCALE; //与えられた値は関係ない
		min = (float)table.PaletteRangeMin / SCALE; //与えられた値は関係ない

        }

        /// <summary>
        /// パレットの最大値と最小値をセットする
        /// </summary>
        /// <param name="max"></param>
        /// <param name="min"></param>
        public void setCurrentPaletteRange(int max, int min)
        {
		// The max and min arguments are raw heights. They are converted to mm through the limit
		// values, scaled and truncated toward zero by the int cast.
		Image32Table table = DataManagerUtility.GetData<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID);
		if (table == null)
		{
			return;
		}

		//上限限界値、下限限界値(MM単位で設定されていて、変換できる値表にはたたき込まれていない高さ情報
                table.PaletteRangeMax = (int)(Keyence.V3D.Interop.CliUtil.ConvertHeightToHeightMMFromLimitValue((Keyence.V3D.Interop.CliThreeDViewType)ViewType, max, RangeLimitLow, RangeLimitHigh) * SCALE);
		table.PaletteRangeMin = (int)(Keyence.V3D.Interop.CliUtil.ConvertHeightToHeightMMFromLimitValue((Keyence.V3D.Interop.CliThreeDViewType)ViewType, min, RangeLimitLow, RangeLimitHigh) * SCALE);
		DataManagerUtility.SetFileInformation<Image32Table>(DataManager, Image32Table.GetDataBaseName(DataManagerName, Image32TableKind.Default), Image32Table.ID, table);

		_mmRangeValueMax = (double)table.PaletteRangeMax / SCALE;
		_mmRangeValueMin = (double)table.PaletteRangeMin / SCALE;

        }
	}

} // end namespace
