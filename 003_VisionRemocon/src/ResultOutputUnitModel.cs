/*
 * Stores the settings for one result-output unit: its number, name and log file name, plus an item
 * count and three position-indexed lists of header names, item-setting arrays and
 * output-destination arrays. Each set method for a list appends to it, and its clear method
 * empties it. Each indexed getter logs any exception and returns an empty string or null instead
 * of throwing.
 */
using System;
using System.Collections.Generic;

namespace VisionRemocon
{
    public class ResultOutputUnitModel
    {
        private int unitNo;             // 通信用ユニット番号
        private string unitName;        // ユニット名称
        private string logFileName;     // 結果ログファイル名

        /// <summary>
        /// Set on its own; nothing here checks it against the counts of the three lists.
        /// </summary>
        private int itemNum;                      // 項目配列数（縦方向）
        private List<string> listHeaderName;      // 項目名称雛形用リスト
        private List<int[]> arrayList;            // 項目設定リスト
        private List<int[]> typeList;             // 結果出力先リスト
        
        public ResultOutputUnitModel()
        {
            unitNo = 0;
            unitName = "";
            logFileName = "";

			// 項目情報用
			itemNum = 0;
			listHeaderName = new List<string>();
			arrayList = new List<int[]>();
			typeList = new List<int[]>();
        }
		
		public int getUnitNo( )
		{
			return unitNo;
		}
		public void setUnitNo( int intUnitNo )
		{
			this.unitNo = intUnitNo;
		}
		
		public string getUnitName( )
		{
			return unitName;
		}
		public void setUnitName( string strUnitName )
		{
			this.unitName = strUnitName;
		}
		
		public string getLogFileName( )
		{
			return logFileName;
		}
		public void setLogFileName( string strLogFileName )
		{
			this.logFileName = strLogFileName;
		}

		public int getItemNum()
		{
			return itemNum;
		}
		public void setItemNum(int intItemNum)
		{
			this.itemNum = intItemNum;
		}

		/// <summary>
		/// An empty list returns "" without indexing; an index out of range throws inside the try,
		/// is logged, and still returns "".
		/// </summary>
		public string getHeaderName(int intArrayNo)
		{
			string headerName = "";
			try
			{
				if(listHeaderName.Count > 0)
				{
					headerName = listHeaderName[intArrayNo];
				}
			}
			catch(Exception ex)
			{
				Logger.writeLogOrDebug("!! 例外発生：\n" + ex);
			}

			return headerName;
		}
		/// <summary>
		/// Appends, so each name's position is its index; call clearListHeaderName before reloading
		/// to avoid stale entries.
		/// </summary>
		public void setHeaderName(string strHeaderName)
		{
			this.listHeaderName.Add(strHeaderName);
		}
		public void clearListHeaderName()
		{
			this.listHeaderName.Clear();
		}

		/// <summary>
		/// Returns the stored array itself, or null when the list is empty or the index is out of
		/// range.
		/// </summary>
		public int[] getArrayList(int intArrayNo)
		{
			int[] arrayTemp = null;
			try
			{
				if(arrayList.Count > 0)
				{
					arrayTemp = this.arrayList[intArrayNo];
				}
			}
			catch(Exception ex)
			{
				Logger.writeLogOrDebug("!! 例外発生：\n" + ex);
			}

			return arrayTemp;
		}
		public void setArrayList(int[] intArryaList)
		{
			this.arrayList.Add(intArryaList);
		}
		public void clearArrayList()
		{
			this.arrayList.Clear();
		}

		/// <summary>
		/// Same handling as getArrayList: null on an empty list or a logged out-of-range index.
		/// </summary>
		public int[] getTypeList(int intArrayNo)
		{
			int[] arrayTemp = null;
			try
			{
				if(typeList.Count > 0)
				{
					arrayTemp = this.typeList[intArrayNo];
				}
			}
			catch(Exception ex)
			{
				Logger.writeLogOrDebug("!! 例外発生：\n" + ex);
			}

			return arrayTemp;
		}
		public void setTypeList(int[] intTypeArryaList)
		{
			this.typeList.Add(intTypeArryaList);
		}
		public void clearTypeList()
		{
			this.typeList.Clear();
		}
    }
}
