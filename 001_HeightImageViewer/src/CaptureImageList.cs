/*
 * Holds a sorted list of capture image files from one folder and a wrapping cursor over it, from
 * which the current height or contrast image path is read. SearchFiles lists the folder's .bmp
 * files, and .jpg files when the IsJpgEnable setting is on, passes each path to
 * CaptureImagePairList and keeps its Items, then resets the cursor to -1. MoveNext or MovePrev
 * must be called before GetImagePath returns anything but an empty string.
 */
using HeightImageViewer.Model;
using System;
using System.Collections.Generic;
using System.IO;

namespace HeightImageViewer
{
    internal class CaptureImageList
    {
        /// <summary>
        /// Set only from _images.Count after a successful search; while it is zero both Move
        /// methods return false.
        /// </summary>
        private int _captureFileCount;
        private bool _isCheckFolder;
        private List<CaptureImagePair> _images = new List<CaptureImagePair>();
        private int _capturefileIndex = -1;

        public CaptureImageList()
        {
        }

        #region Public properties

        public bool IsCheckFolder
        {
            get { return _isCheckFolder; }
            set { _isCheckFolder = value; }
        }

        #endregion Public properties

        #region Public Methods

        public bool MoveNext()
        {
            if (_captureFileCount < 1)
            {
                return false;
            }
            _capturefileIndex++;
            // Wraps past the end: with 3 files, index 2 becomes 3 % 3 = 0, and from the initial -1
            // the first call selects index 0.
            _capturefileIndex %= _captureFileCount;
            return true;
        }

        public bool MovePrev()
        {
            if (_captureFileCount < 1)
            {
                return false;
            }
            _capturefileIndex--;
            // From the initial -1 the index goes to -2, so the first MovePrev selects the last
            // file.
            if (_capturefileIndex < 0)
            {
                _capturefileIndex = _captureFileCount - 1;
            }
            return true;
        }

        public string GetImagePath(ImageType imageType)
        {
            string path = string.Empty;
            if (0 <= _capturefileIndex && _capturefileIndex < _images.Count)
            {
                var file = _images[_capturefileIndex];
                if (file != null)
                {
                    switch (imageType)
                    {
                        case ImageType.Height:
                            path = file.Height;
                            break;

                        case ImageType.Contrast:
                            // Contrast reads the pair's Mono path; any other ImageType value
                            // leaves the path empty.
                            path = file.Mono;
                            break;
                    }
                }
            }

            return path;
        }

        public void Clear()
        {
            _images.Clear();
            _captureFileCount = 0;
            _capturefileIndex = -1;
        }

        public void SearchFiles(string heightFolderPath, bool isMonoImageEnable)
        {
            try
            {
                bool isJpgImageEnable = Properties.Settings.Default.IsJpgEnable;

                SearchFilesBody(heightFolderPath, isMonoImageEnable, isJpgImageEnable);

                // Reached only when the search succeeds; on a caught exception the previous count
                // and cursor stay.
                _capturefileIndex = -1;
                _captureFileCount = _images.Count;
            }
            catch (DirectoryNotFoundException)
            {
                // With IsCheckFolder false every listed folder error is swallowed silently; with
                // it true each becomes a CommonException carrying a message ID.
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_FOLDER_NOT_FOUND");
                }
            }
            catch (ArgumentException)
            {
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_FOLDER_NOT_FOUND");
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_ERROR_FOLDER_ACCESS_PRIVILEGES");
                }
            }
            catch (PathTooLongException)
            {
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_PATH_TOOLONG");
                }
            }
            catch (IOException)
            {
                // DirectoryNotFoundException and PathTooLongException derive from IOException, so
                // they must stay caught above this broader handler to keep their own message IDs.
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_FOLDER_NOT_FOUND");
                }
            }
            catch (NotSupportedException)
            {
                if (IsCheckFolder)
                {
                    throw new CommonException("ID_FOLDER_NOT_FOUND");
                }
            }
        }

        private void SearchFilesBody(string heightFolderPath, bool isMonoImageEnable, bool isJpgImageEnable)
        {
            var tmpPaths = new List<string>();

            //Format *.BMP
            var heightFiles = Directory.GetFiles(heightFolderPath, "*.bmp");
            tmpPaths.AddRange(heightFiles);

            //Format *.JPG
            if (isJpgImageEnable)
            {
                var heightFilesJpg = Directory.GetFiles(heightFolderPath, "*.jpg");
                tmpPaths.AddRange(heightFilesJpg);
            }

            // Both formats are sorted as one list, so navigation runs through bmp and jpg files
            // together in name order.
            tmpPaths.Sort();

            var items = new CaptureImagePairList();

            foreach (var tmpPath in tmpPaths)
            {
                items.Add(tmpPath);
            }

            _images = items.Items;
        }

        #endregion Public Methods
    }
}
