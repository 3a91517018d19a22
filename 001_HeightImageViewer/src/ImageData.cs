/*
 * ImageData is the common base for the image data classes. It defines SetImage and SetEmptyImage
 * and gives all subclasses one shared static data manager. The manager is created on first access
 * to DataManager, which also creates the database named by DataManagerName. Subclasses store their
 * tables under names built from that name.
 */
using System.Drawing;
using V3D_Library;
using DataManager;
using System.Drawing.Imaging;
namespace HeightImageViewer
{
	abstract class ImageData
	        {
		private static readonly string DATA_MANAGER_NAME = "ThreeDView";
		/// <summary>
		/// This one manager is shared by every subclass, so their tables live in one database.
		/// </summary>
		private static Manager _dataManager = null;
	
		public abstract void SetImage(Bitmap bitmap, Rectangle rect, int thinRate);

		public abstract void SetEmptyImage(Size size, int thinRate);

		public static string DataManagerName
		        {
			get { return DATA_MANAGER_NAME; }
		        }

		/// <summary> データマネージャの初期化 </summary>
		public static void InitDataManager()
		        {
			// The null check makes repeated calls reuse the manager, so the database is created
			// only once.
			if (_dataManager == null)
			        {
				_dataManager = new Manager();
				DataManagerUtility.CreateDataBase(_dataManager, DataManagerName);
			}
		}

		/// <summary> データマネージャのプロパティ </summary>
		public static Manager DataManager
		        {
			get
			        {
				if (_dataManager == null)
				        {
					InitDataManager();
				}
				return _dataManager;
			}
		}
	
	}
} // end namespace
