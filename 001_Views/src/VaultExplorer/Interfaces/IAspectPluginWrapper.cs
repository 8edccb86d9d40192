/*
 * Adds a settable Instance, typed only as object, to the plugin description.
 */
namespace VaultExplorer.Interfaces
{
    public interface IAspectPluginWrapper : IAspectPlugin
    {
        object Instance { get; set; }
    }
}
