using System.Collections.Generic;
using VaultExplorer.Interfaces;

namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview
{
    /// <summary>
    /// The Content Preview plug-in as the host lists it; its area has the same name as its namespace.
    /// </summary>
    public class AspectContentPreviewPlugin : IAspectPlugin
    {
        public string PluginVisibleName
        {
            get
            {
                return "Content Preview";
            }
        }

        public List<string> ContentTypes
        {
            get
            {
                return new List<string> { "design-project", "component" };
            }
        }
    }
}
