using System.Collections.Generic;

namespace TemplateManager
{
    /// <summary>
    /// A templater whose template is its list of components, saved and loaded whole.
    /// </summary>
    internal abstract class ComponentTemplater<GenericType> : ITemplate where GenericType : class
    {
        protected List<GenericType> _Components = new List<GenericType>();

        public virtual bool Serialize(string fileName)
        {
            return TemplateLibrary.DefaultSerialize(fileName, _Components);
        }

        /// <summary>
        /// The loaded list replaces the components only when the file holds a list of them.
        /// </summary>
        public bool Deserialize(string fileName)
        {
            object target;
            if (!TemplateLibrary.DefaultDeserialize(fileName, out target))
            {
                return false;
            }
            if (!TemplateLibrary.IsObject<List<GenericType>>(target))
            {
                return false;
            }
            _Components = (List<GenericType>)target;
            return true;
        }
    }
}
