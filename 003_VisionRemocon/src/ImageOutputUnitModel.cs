namespace VisionRemocon
{
    /// <summary>
    /// One unit of image logging: its unit number, name and the file the controller last saved
    /// for it. Filled from the image log header (LoggingModel.getImageHeaderInfo).
    /// </summary>
    public class ImageOutputUnitModel
    {
        private int unitNo;             // unit number used with the controller
        private string unitName;        // unit name
        private string logFileName;     // file the controller last saved for it

        /// <summary>
        /// The number of units in the header the unit came from.
        /// </summary>
        private int itemNum;

        public ImageOutputUnitModel()
        {
            unitNo = 0;
            unitName = "";
            // Callers test for "" to see whether a save path is known yet.
            logFileName = "";
            itemNum = 0;
        }

        public int getUnitNo()
        {
            return unitNo;
        }
        public void setUnitNo(int intUnitNo)
        {
            this.unitNo = intUnitNo;
        }

        public string getUnitName()
        {
            return unitName;
        }
        public void setUnitName(string strUnitName)
        {
            this.unitName = strUnitName;
        }

        public string getLogFileName()
        {
            return logFileName;
        }
        public void setLogFileName(string strLogFileName)
        {
            this.logFileName = strLogFileName;
        }

        public void setItemNum(int intItemNum)
        {
            this.itemNum = intItemNum;
        }
    }
}
