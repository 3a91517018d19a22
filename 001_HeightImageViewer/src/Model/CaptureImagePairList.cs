/*
 * Groups image files into height/contrast pairs by the part of the name before a marker such as
 * "_height_". Each file either joins the pending pair with the same key or starts a new pair. A
 * pair is added to Items as soon as it starts, so incomplete pairs appear there too. _pairTemp
 * keeps only the pairs still waiting for their other half.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace HeightImageViewer.Model
{
    class CaptureImagePairList
    {
        List<CaptureImagePair> _pairList = new List<CaptureImagePair>();

        Dictionary<string, CaptureImagePair> _pairTemp = new Dictionary<string,CaptureImagePair>();

        // file name unique key definition
        static string[] FILE_UNIQUE_KEY_LIST;

        public CaptureImagePairList()
        { }

        public void Add(string imgFilePath) {
            // add to temporary pair
            string imgFileKey = GetFileKey(imgFilePath);

            ImageType imgType = CaptureImagePair.GetImageTypeByDepth( imgFilePath );

            if (_pairTemp.ContainsKey(imgFileKey))
            {
                CaptureImagePair cip = _pairTemp[imgFileKey];

                bool isExist;

                bool result = cip.Add(imgType, imgFilePath, out isExist);
                // That half is already taken, so this file starts a fresh pair under the same key;
                // the earlier pair stays in Items with one image.
                if (isExist)
                {
                    // Error case ... exclude this pair
                    CaptureImagePair pair = CreateNewPair(imgFilePath, imgType);
                    _pairTemp[imgFileKey] = pair; // overwrite.
                }
                else 
                {
                    Trace.Assert(result);
                    if (result) {
                        // A complete pair leaves the pending table, so a third file with this key
                        // opens a new pair.
                        _pairTemp.Remove(imgFileKey);
                    }
                }
            }
            else
            {
                CaptureImagePair pair = CreateNewPair(imgFilePath, imgType);
                _pairTemp.Add(imgFileKey, pair);
            }
        }

        private CaptureImagePair CreateNewPair(string imgFilePath, ImageType imageType) {
            CaptureImagePair pair = new CaptureImagePair();
            _pairList.Add(pair);
            bool isExist;

            bool result = pair.Add(imageType, imgFilePath, out isExist);
            Trace.Assert((!isExist) && (!result));
            return pair;
        }

        // get unique part of the file name
        private static string GetFileKey(string imgFilePath) {
            // Markers are tried in order, and the first one found after position 0 cuts the path
            // there: "D:/img/s01_height_1.bmp" and "D:/img/s01_intensity_1.bmp" both give
            // "D:/img/s01". The search runs on a lowercased copy. A path with no marker is its own
            // key.
            if (FILE_UNIQUE_KEY_LIST == null)
            {
                FILE_UNIQUE_KEY_LIST = new string[] {
                    CaptureImagePair.FILE_UNIQUE_KEY_HEIGHT, 
                    CaptureImagePair.FILE_UNIQUE_KEY_CONTRAST_0, 
                    CaptureImagePair.FILE_UNIQUE_KEY_CONTRAST_1
                };
            }

            foreach (string key in FILE_UNIQUE_KEY_LIST)
            {
                int iIdx = imgFilePath.ToLower().IndexOf(key, 0);
                if (iIdx <= 0) { continue; }

                string fileKey = imgFilePath.Remove(iIdx);
                return fileKey;
            }

            return imgFilePath;
        }

        public List<CaptureImagePair> Items {
            get { return _pairList;  }
        }
    }
}
