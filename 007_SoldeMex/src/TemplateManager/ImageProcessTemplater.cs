using System.Collections.Generic;
using System.IO;

namespace TemplateManager
{
    /// <summary>
    /// Saves and loads the image-process components, and runs them in order on a file.
    /// </summary>
    internal class ImageProcessTemplater : ITemplate
    {
        private List<IImageProcessComponent> _ImageProcessComponents = new List<IImageProcessComponent>();

        /// <summary>
        /// Runs the processes in order; a process that fails stops the ones after it, which would
        /// work on its result.
        /// </summary>
        public void Initialize(string fileName, DataManager.Manager dataManager)
        {
            foreach (IImageProcessComponent imageProcessComponent in _ImageProcessComponents)
            {
                if (!imageProcessComponent.Process(dataManager, fileName))
                {
                    break;
                }
            }
        }

        public void AddImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _ImageProcessComponents.Add(imageProcessComponent);
        }

        public void RemoveImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _ImageProcessComponents.Remove(imageProcessComponent);
        }

        public IImageProcessComponent[] GetImageProcessComponents()
        {
            return _ImageProcessComponents.ToArray();
        }

        public bool Serialize(string fileName)
        {
            return TemplateLibrary.DefaultSerialize(fileName, _ImageProcessComponents);
        }

        public bool Deserialize(string fileName)
        {
            return Deserialize(fileName, false);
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

            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<IImageProcessComponent>>(target))
            {
                return false;
            }
            _ImageProcessComponents = (List<IImageProcessComponent>)target;
            return true;
        }
    }
}
