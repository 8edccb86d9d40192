using System.Collections.Generic;
using VaultExplorer.Interfaces;

namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle
{
    /// <summary>
    /// The Lifecycle plug-in as the host lists it; its area has the same name as its namespace.
    /// </summary>
    public class AspectLifecyclePlugin : IAspectPlugin
    {
        public string PluginVisibleName
        {
            get
            {
                return "Lifecycle";
            }
        }

        public List<string> ContentTypes
        {
            get
            {
                return new List<string> { "design-project" };
            }
        }
    }
}
