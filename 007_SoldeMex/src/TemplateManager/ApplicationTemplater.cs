namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the application components. On export each component first stores the
    /// file's data it keeps; on Initialize it recovers that data into the data manager.
    /// </summary>
    internal class ApplicationTemplater : ComponentTemplater<IApplicationComponent>
    {
        private DataManager.Manager _DataManager;
        private string _FileName;

        public void Initialize(string fileName, DataManager.Manager dataManager)
        {
            _DataManager = dataManager;
            _FileName = fileName;
            foreach (IApplicationComponent applicationComponent in _Components)
            {
                applicationComponent.Recovery(dataManager, fileName);
            }
        }

        public void AddApplicationComponent(IApplicationComponent applicationComponent)
        {
            _Components.Add(applicationComponent);
        }

        public void RemoveApplicationComponent(IApplicationComponent applicationComponent)
        {
            _Components.Remove(applicationComponent);
        }

        /// <summary>
        /// Before Initialize there is no file to store from, and only the components are saved.
        /// </summary>
        public override bool Serialize(string fileName)
        {
            if (_DataManager != null)
            {
                foreach (IApplicationComponent applicationComponent in _Components)
                {
                    if (!applicationComponent.Store(_DataManager, _FileName))
                    {
                        return false;
                    }
                }
            }
            return base.Serialize(fileName);
        }
    }
}
