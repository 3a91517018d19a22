/*
 * Parses an OpenMultiFile command into CameraInfo entries and puts them in the manager's camera
 * list. ExecImpl empties the list with binding suspended, then sends the payload to
 * ParseMultiCameraInfo when it opens with Camera or IsZeroPlane, or else straight to
 * ParseCameraInfo for one camera. ParseMultiCameraInfo splits the payload on '?' into segments,
 * applies IsZeroPlane segments to the main form on the UI thread, and turns each Camera segment
 * into an entry with a name and rectangle whose braced key list goes through ParseCameraInfo.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using HeightImageViewer.Model;

namespace HeightImageViewer.Command
{
    /// <summary>
    /// 複数ファイルを開くコマンド
    /// </summary>
    class CommandOpenMultiFile : CommandBase
    {
        private static readonly String PREFIX_IS_ZERO_PLANE = "IsZeroPlane";
        private static readonly String PREFIX_MULTI_CAMERA = "Camera";

        /// <summary>
        /// Has no ^ anchor, so IsZeroPlane: may stand anywhere in a segment; it is tried before the
        /// camera regex, so such a segment is never read as a camera.
        /// </summary>
        Regex _dispRegex = new Regex(PREFIX_IS_ZERO_PLANE + @":(?<isZero>.+)$");

        /// <summary>
        /// Matches Camera:name:x:y:width:height:{keys}; the groups are greedy, so extra colons
        /// before the brace end up in the name, and e.g. Camera:Left:0:0:640:480:{Height:a.bin}
        /// gives name Left and rectangle (0,0,640,480).
        /// </summary>
        Regex _subRegex = new Regex(PREFIX_MULTI_CAMERA + ":(?<dispName>.+):(?<locationX>.+):(?<locationY>.+):(?<sizeX>.+):(?<sizeY>.+):{(?<filePathList>.+)}$");


        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            String valueList = match.Groups["valueList"].Value;
            bool bRedraw = true;
            try
            {
                // Resumed in finally so a parse exception does not leave binding suspended; the
                // exception still reaches CommandQueue, which swallows it.
                manager.CameraListSource.SuspendBinding();
                manager.CameraListSource.Clear();

                // Only the payload's prefix picks the path; anything else, such as Height:..., is
                // read as one camera's key list.
                if (valueList.StartsWith(PREFIX_MULTI_CAMERA) || valueList.StartsWith(PREFIX_IS_ZERO_PLANE))
                {
                    ParseMultiCameraInfo(valueList, manager);
                    // Only the single-camera path returns true and so triggers CommandQueue's
                    // redraw.
                    bRedraw = false;
                }
                else
                {
                    CameraInfo cf = ParseCameraInfo(valueList);
                    cf.DisplayString = "Camera";
                    manager.CameraListSource.Add(cf);
                }
            }
            finally
            {
                manager.CameraListSource.ResumeBinding();
            }
            return bRedraw;
        }


        /// <summary>
        /// カメラの情報がつまったコマンド列の解析
        /// </summary>
        /// <param name="valueList"></param>
        private static CameraInfo ParseCameraInfo(String valueList)
        {
            CameraInfo ret = new CameraInfo();

            String heightFilePath = String.Empty;
            String grayFilePath = String.Empty;
            String gain = String.Empty;
            String viewSetting = String.Empty;
            // Split on '/', so a value cannot contain '/'; unknown parts are ignored and a
            // repeated key overwrites the earlier one.
            String[] valueArray = valueList.Split('/');
            foreach (String v in valueArray)
            {
                if (v.StartsWith("Height:"))
                {
                    // Replace removes every occurrence of the key, not only the leading one.
                    // Paths come with backslashes, which are turned into this system's separator.
                    heightFilePath = v.Replace("Height:", "").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                }
                if (v.StartsWith("Gray:"))
                {
                    grayFilePath = v.Replace("Gray:", "").Replace('\\', System.IO.Path.DirectorySeparatorChar);
                }
                if (v.StartsWith("Gain:"))
                {
                    gain = v.Replace("Gain:", "");
                }
                if (v.StartsWith("ViewType:"))
                {
                    viewSetting = v.Replace("ViewType:", "");
                }
            }
            ret.HeightImageFilePath = heightFilePath;
            ret.GrayImageFilePath = grayFilePath;
            int iGain = 0;
            // Gain is assigned only when it parses, so a missing or bad gain leaves the CameraInfo
            // default.
            if (Int32.TryParse(gain, out iGain))
            {
                ret.Gain = iGain;
            }

            if (!String.IsNullOrEmpty(viewSetting))
            {
                String[] valueList1 = viewSetting.Split(':');
                // ViewType needs exactly three parts, type:high:low, or nothing is set; a bad part
                // becomes 0, e.g. ViewType:2:10.5:-3 gives 2, 10.5 and -3.
                if (valueList1.Length == 3)
                {
                    int viewType = 0;
                    Int32.TryParse(valueList1[0], out viewType);
                    ret.ViewType = viewType;

                    double high = 0.0;
                    Double.TryParse(valueList1[1], out high);
                    ret.RangeLimitHigh = high;
                    double low = 0.0;
                    Double.TryParse(valueList1[2], out low);
                    ret.RangeLimitLow = low;
                }
            }
            return ret;
        }

        /// <summary>
        /// 複数カメラのコマンド解析
        /// </summary>
        /// <param name="valueList"></param>
        /// <param name="manager"></param>
        private void ParseMultiCameraInfo(string valueList, CommandQueue manager)
        {
            // Empty segments from leading, trailing or doubled '?' are skipped; segments matching
            // neither regex are dropped.
            String[] valueList1 = valueList.Split('?');

            foreach (String val in valueList1)
            {
                if (val.Length <= 0)
                {
                    continue;
                }
                if (this._dispRegex.IsMatch(val))
                {
                    MethodInvoker mi = null;
                    Match dispMatch = this._dispRegex.Match(val);
                    String isZeroText = dispMatch.Groups["isZero"].Value;
                    bool isZeroPlane = false;
                    // Only True or False, in any case, changes the form.
                    if (bool.TryParse(isZeroText, out isZeroPlane))
                    {
                        // Invoke waits for the UI thread, so the flag is set before the next
                        // segment; assigning the lambda to mi gives it the delegate type Invoke's
                        // Delegate parameter needs.
                        if (manager.MainForm.InvokeRequired)
                        {
                            manager.MainForm.Invoke(mi = () =>
                                {
                                    manager.MainForm.IsZeroSettingVisible = isZeroPlane;
                                });
                        }
                        else
                        {
                            manager.MainForm.IsZeroSettingVisible = isZeroPlane;
                        }
                    }
                }
                else if (this._subRegex.IsMatch(val))
                {
                    Match subMatch = this._subRegex.Match(val);
                    String dispName = subMatch.Groups["dispName"].Value;
                    String sizeX = subMatch.Groups["sizeX"].Value;
                    String sizeY = subMatch.Groups["sizeY"].Value;
                    String locationX = subMatch.Groups["locationX"].Value;
                    String locationY = subMatch.Groups["locationY"].Value;
                    String filePathList = subMatch.Groups["filePathList"].Value;

                    CameraInfo ci = ParseCameraInfo(filePathList);  
                    ci.DisplayString = dispName;

                    int sizeXValue = 0;
                    int sizeYValue = 0; int locationXValue = 0;
                    int locationYValue = 0;
                    // A number that fails to parse stays 0, so a bad size yields an empty
                    // rectangle.
                    Int32.TryParse(sizeX, out sizeXValue);
                    Int32.TryParse(sizeY, out sizeYValue);
                    Int32.TryParse(locationX, out locationXValue);
                    Int32.TryParse(locationY, out locationYValue);

                    ci.ImageRect = new Rectangle(locationXValue, locationYValue, sizeXValue, sizeYValue);
                    manager.CameraListSource.Add(ci);
                }
            }
        }


        protected override Regex MakeRegex()
        {
            return new Regex(@"^OpenMultiFile:(?<valueList>.+)$");
        }
    }
}
