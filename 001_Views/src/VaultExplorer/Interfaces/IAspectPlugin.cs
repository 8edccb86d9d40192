/*
 * Exposes an aspect plugin's visible name and its list of content types.
 */
using System.Collections.Generic;

namespace VaultExplorer.Interfaces
{
    public interface IAspectPlugin
    {
        string PluginVisibleName { get; }
        List<string> ContentTypes { get; }
    }
}
