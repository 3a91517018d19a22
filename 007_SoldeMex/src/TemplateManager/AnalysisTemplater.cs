using System.Collections.Generic;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the analysis components, and runs them on a file.
    /// </summary>
    internal class AnalysisTemplater : ITemplate
    {
        private List<IAnalysisComponent> _AnalysisComponents = new List<IAnalysisComponent>();

        /// <summary>
        /// Each component analyses the file; a component that finishes shows its result in the
        /// controls the control manager finds.
        /// </summary>
        public void Initialize(string fileName, DataManager.Manager dataManager, ControlManager.Manager controlManager)
        {
            foreach (IAnalysisComponent analysisComponent in _AnalysisComponents)
            {
                if (analysisComponent.Analyze(dataManager, fileName))
                {
                    analysisComponent.UpdateResult(controlManager);
                }
            }
        }

        public void AddAnalysisComponent(IAnalysisComponent analysisComponent)
        {
            _AnalysisComponents.Add(analysisComponent);
        }

        public void RemoveAnalysisComponent(IAnalysisComponent analysisComponent)
        {
            _AnalysisComponents.Remove(analysisComponent);
        }

        public bool Serialize(string fileName)
        {
            return TemplateLibrary.DefaultSerialize(fileName, _AnalysisComponents);
        }

        public bool Deserialize(string fileName)
        {
            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<IAnalysisComponent>>(target))
            {
                return false;
            }
            _AnalysisComponents = (List<IAnalysisComponent>)target;
            return true;
        }
    }
}
