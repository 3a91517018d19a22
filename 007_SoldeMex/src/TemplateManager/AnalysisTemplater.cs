namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the analysis components, and runs them on a file.
    /// </summary>
    internal class AnalysisTemplater : ComponentTemplater<IAnalysisComponent>
    {
        /// <summary>
        /// Each component analyses the file; a component that finishes shows its result in the
        /// controls the control manager finds.
        /// </summary>
        public void Initialize(string fileName, DataManager.Manager dataManager, ControlManager.Manager controlManager)
        {
            foreach (IAnalysisComponent analysisComponent in _Components)
            {
                if (analysisComponent.Analyze(dataManager, fileName))
                {
                    analysisComponent.UpdateResult(controlManager);
                }
            }
        }

        public void AddAnalysisComponent(IAnalysisComponent analysisComponent)
        {
            _Components.Add(analysisComponent);
        }

        public void RemoveAnalysisComponent(IAnalysisComponent analysisComponent)
        {
            _Components.Remove(analysisComponent);
        }
    }
}
