namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the data components, which set up the data stores a file needs.
    /// </summary>
    internal class DataTemplater : ComponentTemplater<IDataComponent>
    {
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
            foreach (IDataComponent dataComponent in _Components)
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
            foreach (IDataComponent dataComponent in _Components)
            {
                dataComponent.FileName = _FileName;
                if (!_DataManager.Contains(dataComponent.GetDataBaseName(_FileName)))
                {
                    dataComponent.Setup(_DataManager, _ControlManager);
                }
            }
            return true;
        }
    }
}
