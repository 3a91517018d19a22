using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace HeightImageViewer.Model
{
    /// <summary>
    /// Exposes the camera entries to WinForms data binding through one BindingSource; Add and Clear
    /// call ResetBindings so bound controls refresh after each change.
    /// </summary>
    class CameraList : IListSource
    {
        private List<CameraInfo> _cameraList = new List<CameraInfo>();
        private BindingSource _bindSrc = new BindingSource();

        public CameraList()
        { }

        public bool ContainsListCollection
        {
            get { return false; }
        }

        public IList GetList()
        {
            // Reattached on every call, so each binder reads the current list.
            _bindSrc.DataSource = _cameraList;
            return _bindSrc;
        }

        public void Add(CameraInfo info)
        {
            _cameraList.Add(info);
            _bindSrc.ResetBindings(false);
        }

        public void Clear()
        {
            _cameraList.Clear();
            _bindSrc.ResetBindings(false);
        }
    }
}
