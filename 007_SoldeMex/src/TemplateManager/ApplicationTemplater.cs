using System.Collections.Generic;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the application components. On export each component first stores the
    /// file's data it keeps; on Initialize it recovers that data into the data manager.
    /// </summary>
    internal class ApplicationTemplater : ITemplate
    {
        private List<IApplicationComponent> _ApplicationComponents = new List<IApplicationComponent>();
        private DataManager.Manager _DataManager;
        private string _FileName;

        public void Initialize(string fileName, DataManager.Manager dataManager)
        {
            _DataManager = dataManager;
            _FileName = fileName;
            foreach (IApplicationComponent applicationComponent in _ApplicationComponents)
            {
                applicationComponent.Recovery(dataManager, fileName);
            }
        }

        public void AddApplicationComponent(IApplicationComponent applicationComponent)
        {
            _ApplicationComponents.Add(applicationComponent);
        }

        public void RemoveApplicationComponent(IApplicationComponent applicationComponent)
        {
            _ApplicationComponents.Remove(applicationComponent);
        }

        /// <summary>
        /// Before Initialize there is no file to store from, and only the components are saved.
        /// </summary>
        public bool Serialize(string fileName)
        {
            if (_DataManager != null)
            {
                foreach (IApplicationComponent applicationComponent in _ApplicationComponents)
                {
                    if (!applicationComponent.Store(_DataManager, _FileName))
                    {
                        return false;
                    }
                }
            }
            return TemplateLibrary.DefaultSerialize(fileName, _ApplicationComponents);
        }

        public bool Deserialize(string fileName)
        {
            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<IApplicationComponent>>(target))
            {
                return false;
            }
            _ApplicationComponents = (List<IApplicationComponent>)target;
            return true;
        }
    }
}
