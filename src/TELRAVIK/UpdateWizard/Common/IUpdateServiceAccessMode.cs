using StructureMap;

namespace TELRAVIK.UpdateWizard.Common
{
    /// <summary>
    /// Tells whether the update service may check for and install updates.
    /// </summary>
    [PluginFamily("Default")]
    public interface IUpdateServiceAccessMode
    {
        bool IsEnabled();
    }
}
