// Stand-in for V3D_Library.DataManagerUtility of the 3D renderer library: reads and writes the
// renderer's tables in a DataManager.Manager.
using DataManager;

namespace V3D_Library
{
    public static class DataManagerUtility
    {
        /// <summary>
        /// Creates the database unless the manager holds it already.
        /// </summary>
        public static void CreateDataBase(Manager manager, string dataBaseName)
        {
            if (!manager.Contains(dataBaseName))
            {
                manager.CreateDataBase(dataBaseName);
            }
        }

        /// <summary>
        /// Returns null when the database or the data ID is absent.
        /// </summary>
        public static T GetData<T>(Manager manager, string dataBaseName, string dataID) where T : class
        {
            if (System.Array.IndexOf(manager.GetDataIDs(dataBaseName), dataID) < 0)
            {
                return null;
            }
            return manager.GetData<T>(dataBaseName, dataID);
        }

        /// <summary>
        /// Stores the data under the ID, over any data held there, creating the database first.
        /// </summary>
        public static void SetFileInformation<T>(Manager manager, string dataBaseName, string dataID, T data)
        {
            CreateDataBase(manager, dataBaseName);
            manager.AddData(dataBaseName, dataID, data, true);
        }
    }
}
