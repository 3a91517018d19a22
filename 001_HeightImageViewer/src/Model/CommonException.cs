/*
 * Exception type that carries an Ids string; its message stays the SystemException default.
 */
using System;

namespace HeightImageViewer.Model
{
    class CommonException : System.SystemException
    {
        private string _ids = String.Empty;
        public CommonException(string ids) {
            _ids = ids;
        }
        public string Ids {
            get { return _ids;  }
            set { _ids = value; }
        }
    }
}
