namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models
{
    using Melnotro.Sdk.DxpAppServer;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    /// <summary>
    /// The vault queries, answered by the vault client.
    /// </summary>
    public class VaultRepository : IVaultRepository
    {
        private readonly VaultClient vaultClient;

        public VaultRepository(VaultClient vaultClient)
        {
            this.vaultClient = vaultClient;
        }

        public VaultItemRevisionList ItemRevisions(string filter)
        {
            return this.vaultClient.ItemRevisions(filter);
        }

        public _ALU_DataFolderList GetDataFolders(string revisionGuid)
        {
            return this.vaultClient.GetDataFolders(revisionGuid);
        }

        public string GetItemRevisionDownloadUrl(string itemRevisionGuid)
        {
            return this.vaultClient.GetItemRevisionDownloadUrl(itemRevisionGuid);
        }
    }
}
