// Stand-in for V3D_Library.ThreeDViewError of the 3D renderer library: the texts the viewer shows
// for its errors, set by the application.
using System.Collections.Generic;

namespace V3D_Library
{
    public class ThreeDViewError
    {
        public enum ErrorMessageMap
        {
            ID_ERROR_DIRECT3D_INIT_FAILED,
            ID_ERROR_NONSUPPORT_PIXELSHADER,
            ID_ERROR_NONSUPPORT_PIXELRESOLUTION,
            INSUFFICIENT_VIDEO_MEMORY,
            ID_ERROR_HEIGHTRANGE_INVALID,
            ID_ERROR_MESH_SETTING,
            ID_ERROR_TEXTURE_SETTING,
            ID_ERROR_HEIGHTSCALE_OVER,
            UNKNOWN_ERROR
        }

        private Dictionary<ErrorMessageMap, string> _messages = new Dictionary<ErrorMessageMap, string>();

        /// <summary>
        /// Shown when an error has no text of its own.
        /// </summary>
        public string FatalErrorMessage { get; set; }

        public void SetMessage(ErrorMessageMap error, string message)
        {
            _messages[error] = message;
        }

        public string GetMessage(ErrorMessageMap error)
        {
            string message;
            return _messages.TryGetValue(error, out message) && !string.IsNullOrEmpty(message) ? message : FatalErrorMessage;
        }
    }
}
