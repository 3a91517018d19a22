/*
 * Holds one view's saved window state as plain mutable fields behind getter and setter pairs, and
 * no setter checks the value it stores. ViewPositionManager tells views apart by the address, view
 * type, unit number and log view number, and it sorts the records by Z order. The constructor
 * gives every field a defined starting value, so the string fields start out empty rather than
 * null.
 */
namespace VisionRemocon
{
    /*
     * ビューの位置/サイズ/種類/コントローラ名/IP/zオーダー/選択行/最大最小(全画面))/ユニット番号 を保存するモデルクラス
     */
    public class ViewPositionModel
    {
        private int locationX;              //X位置
        private int locationY;              //Y位置
        private int sizeHight;              //高さサイズ
        private int sizeWidth;              //幅サイズ
        /// <summary>
        /// This is compared against the Settings.Default view codes for the system, RDT and log
        /// views by ViewPositionManager.
        /// </summary>
        private int viewType;               //ビュータイプ
        private string controllerName;      //コントローラ名
        /// <summary>
        /// The manager compares this with string Equals, so addresses match only when the text is
        /// exactly the same, including case.
        /// </summary>
        private string IPorUSB;             //IPアドレス
        /// <summary>
        /// The manager sorts on this in descending order, so a higher value comes earlier in the
        /// list.
        /// </summary>
        private int zOrder;                 //Zオーダー
        private int selectLineNo;           //選択行（位置のみ）
        private int screenMaxMin;           //最大最小化
        private int unitNo;                 //ユニット番号  
        private int imageSize;              //Point/PlugInImageサイズ(30～300)
        private int logViewNo;              //ログビュー番号

        public ViewPositionModel()
        {
            /* デフォルト値を設定しておく。 */
            locationX = 0;
            locationY = 0;
            sizeHight = 0;
            sizeWidth = 0;
            viewType = 0;
            controllerName = "";
            // It starts empty rather than null, so the manager's getIPorUSB().Equals calls do not
            // throw on a fresh model.
            IPorUSB = "";
            zOrder = 0; 
            selectLineNo = 0;
            screenMaxMin = 0;
            // -1 marks a unit number that has not been set. Log views are matched on this number,
            // so two log view records both left at -1 count as the same unit.
            unitNo = -1;                //set*は、-1以外で使用されていることを前提とした値
            // The default of 50 lies inside the 30 to 300 range noted on the field.
            imageSize = 50;             //デフォルト50
            // -1 likewise marks an unset log view number. For log views, this and the address
            // decide which record a lookup returns.
            logViewNo = -1;             //ログビューの識別Noをセットする
        }

        /* getter/setter */
        //座標X
        public int getLocationX() {
            return locationX;
        }
        public void setLocationX(int x) {
            this.locationX = x;
        }

        //座標Y
        public int getLocationY()
        {
            return locationY;
        }
        public void setLocationY(int y)
        {
            this.locationY = y;
        }

        //サイズ高さ
        public int getSizeHight()
        {
            return sizeHight;
        }
        public void setSizeHight(int intSizeHight) {
            this.sizeHight = intSizeHight;
        }

        //サイズ幅
        public int getSizeWidth()
        {
            return sizeWidth;
        }
        public void setSizeWidth(int intSizeWidth)
        {
            this.sizeWidth = intSizeWidth;
        }

        //ビュータイプ
        public int getViewType()
        {
            return viewType;
        }
        public void setViewType(int intViewType)
        {
            this.viewType = intViewType;
        }

        //コントローラー名
        public string getControllerName()
        {
            return controllerName;
        }
        public void setControllerName(string strControllerName)
        {
            this.controllerName = strControllerName;
        }


        //IPアドレス
        public string getIPorUSB() {
            return IPorUSB;
        }
        public void setIPorUSB(string strIPorUSB)
        {
            this.IPorUSB = strIPorUSB;
        }

        //Zオーダー
        public int getZorder()
        {
            return zOrder;
        }
        public void setZorder(int intZorder)
        {
            this.zOrder = intZorder;
        }

        //選択行
        public int getSelectLineNo()
        {
            return selectLineNo;
        }
        public void setSelectLineNo(int intSelectLineNo)
        {
            this.selectLineNo = intSelectLineNo;
        }

        //最大最小化
        public int getScreenMaxMin()
        {
            return screenMaxMin;
        }
        public void setScreenMaxMin(int intScreenMaxMin)
        {
            this.screenMaxMin = intScreenMaxMin;
        }

        //ユニット番号
        public int getUnitNo()
        {
            return unitNo;
        }
        public void setUnitNo(int intUnitNo)
        {
            this.unitNo = intUnitNo;
        }

        //PlugInポイントサイズ
        public int getImageSize()
        {
            return imageSize;
        }
        public void setImageSize(int intImageSize)
        {
            // The value is stored unchecked, so the 30 to 300 range is not enforced here.
            this.imageSize = intImageSize;
        }

        //ログビュー番号
        public int getLogViewNo()
        {
            return logViewNo;
        }
        public void setLogViewNo(int intLogViewNo)
        {
            logViewNo = intLogViewNo;
        }
    }
}
