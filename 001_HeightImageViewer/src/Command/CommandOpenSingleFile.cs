/*
 * Handles OpenFile:<path>: hands the bitmap reader a CameraInfo holding only that height file
 * path, clears the gray image and camera list, and always asks for a redraw.
 */
using System;
using System.Text.RegularExpressions;
using HeightImageViewer.Model;

namespace HeightImageViewer.Command
{
    /// <summary>
    /// 単一ファイル（カメラ）を開くコマンド
    /// </summary>
    class CommandOpenSingleFile : CommandBase
    {
        protected override bool ExecImpl(Match match, CommandQueue manager)
        {
            //1カメラファイル指定の場合の処理
            String filePath = match.Groups["filePath"].Value;

            // Unlike OpenMultiFile, the path is kept as given, with no backslash conversion, gray
            // file, gain or view type.
            CameraInfo cf = new CameraInfo();
            cf.HeightImageFilePath = filePath;

            BitmapReader.Instance.SelectHeightImageFile(cf);

            //表示しているはずのグレー画像をクリア
            BitmapReader.Instance.SetEmptyGrayImage();

            //画面表示をとりだすスレッドにクリアする指示を出す。描画はトリガメッセージが来てから行う
            manager.CameraListSource.Clear();
            return true;
        }


        protected override Regex MakeRegex()
        {
            return new Regex(@"^OpenFile:(?<filePath>.+)$");
        }
    }
}
