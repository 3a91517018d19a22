// Stand-in for V3D_Library.MeasureConditionTable of the 3D renderer library: the pixel pitch,
// units and height limits the viewer measures with, kept in the data manager.
using DataManager;

namespace V3D_Library
{
    public class MeasureConditionTable
    {
        public const string ID = "MeasureConditionTable";

        public float XLength { get; private set; } = 1f;
        public float YLength { get; private set; } = 1f;
        public uint XYLengthUnit { get; private set; }
        public uint ZLengthUnit { get; private set; }
        public uint XYDecimalPlace { get; private set; }
        public uint ZDecimalPlace { get; private set; }
        public int Scale { get; private set; } = 1;
        public float Max { get; private set; }
        public float Min { get; private set; }

        /// <summary>
        /// The table of the database; it is made and stored on the first call, so that callers
        /// change the stored one.
        /// </summary>
        public static MeasureConditionTable GetData(Manager manager, string dataBaseName)
        {
            MeasureConditionTable table = DataManagerUtility.GetData<MeasureConditionTable>(manager, dataBaseName, ID);
            if (table == null)
            {
                table = new MeasureConditionTable();
                DataManagerUtility.SetFileInformation(manager, dataBaseName, ID, table);
            }
            return table;
        }

        /// <summary>
        /// Pixel pitch in mm.
        /// </summary>
        public void SetMeasureCondition(float xLength, float yLength)
        {
            XLength = xLength;
            YLength = yLength;
        }

        public void SetMeasureCondition(uint xyLengthUnit, uint zLengthUnit, uint xyDecimalPlace, uint zDecimalPlace, int scale, float max, float min)
        {
            XYLengthUnit = xyLengthUnit;
            ZLengthUnit = zLengthUnit;
            XYDecimalPlace = xyDecimalPlace;
            ZDecimalPlace = zDecimalPlace;
            Scale = scale;
            Max = max;
            Min = min;
        }
    }
}
