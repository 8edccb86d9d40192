/*
 * Declares the vault lookups used here: revisions by filter, a revision's data folders, and a
 * revision's download URL.
 */
namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models
{
    using Melnotro.Sdk.DxpAppServer;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    public interface IVaultRepository
    {
        VaultItemRevisionList ItemRevisions(string filter);
        _ALU_DataFolderList GetDataFolders(string revisionGuid);
        string GetItemRevisionDownloadUrl(string itemRevisionGuid);
    }
}
