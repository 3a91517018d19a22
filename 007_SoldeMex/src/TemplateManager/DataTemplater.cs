using System.Collections.Generic;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the data components, which set up the data stores a file needs.
    /// </summary>
    internal class DataTemplater : ITemplate
    {
        private List<IDataComponent> _DataComponents = new List<IDataComponent>();
        private DataManager.Manager _DataManager;
        private ControlManager.Manager _ControlManager;
        private string _FileName;

        /// <summary>
        /// Every component sets up its data store for the file.
        /// </summary>
        public void Initialize(DataManager.Manager dataManager, ControlManager.Manager controlManager, string fileName)
        {
            _DataManager = dataManager;
            _ControlManager = controlManager;
            _FileName = fileName;
            foreach (IDataComponent dataComponent in _DataComponents)
            {
                dataComponent.FileName = fileName;
                dataComponent.Setup(dataManager, controlManager);
            }
        }

        /// <summary>
        /// After an import, sets up the stores of the components whose store the data manager does
        /// not hold yet; false before Initialize.
        /// </summary>
        public bool UpdateDataBase()
        {
            if (_DataManager == null)
            {
                return false;
            }
            foreach (IDataComponent dataComponent in _DataComponents)
            {
                dataComponent.FileName = _FileName;
                if (!_DataManager.Contains(dataComponent.GetDataBaseName(_FileName)))
                {
                    dataComponent.Setup(_DataManager, _ControlManager);
                }
            }
            return true;
        }

        public bool Serialize(string fileName)
        {
            return TemplateLibrary.DefaultSerialize(fileName, _DataComponents);
        }

        public bool Deserialize(string fileName)
        {
            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<IDataComponent>>(target))
            {
                return false;
            }
            _DataComponents = (List<IDataComponent>)target;
            return true;
        }
    }
}
