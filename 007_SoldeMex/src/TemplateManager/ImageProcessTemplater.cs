using System.IO;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the image-process components, and runs them in order on a file.
    /// </summary>
    internal class ImageProcessTemplater : ComponentTemplater<IImageProcessComponent>
    {
        /// <summary>
        /// Runs the processes in order; a process that fails stops the ones after it, which would
        /// work on its result.
        /// </summary>
        public void Initialize(string fileName, DataManager.Manager dataManager)
        {
            foreach (IImageProcessComponent imageProcessComponent in _Components)
            {
                if (!imageProcessComponent.Process(dataManager, fileName))
                {
                    break;
                }
            }
        }

        public void AddImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _Components.Add(imageProcessComponent);
        }

        public void RemoveImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _Components.Remove(imageProcessComponent);
        }

        public IImageProcessComponent[] GetImageProcessComponents()
        {
            return _Components.ToArray();
        }

        /// <summary>
        /// With skip set, a template without an image-process file is skipped: the components stay
        /// as they are and the import counts as done.
        /// </summary>
        public bool Deserialize(string fileName, bool skip)
        {
            if (skip && !File.Exists(fileName))
            {
                return true;
            }
            return Deserialize(fileName);
        }
    }
}
