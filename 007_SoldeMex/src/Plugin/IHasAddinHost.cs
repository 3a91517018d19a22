/*
 * Lets a type receive an IAddinHost through a write-only property.
 */
namespace Plugin
{
    public interface IHasAddinHost
    {
        /// <summary>
        /// IAddinHost
        /// </summary>
        IAddinHost AddinHost { set; }
    }
}
