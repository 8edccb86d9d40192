// Stand-in for the maker's vault client: the vault server can't be had, so the vault is read from
// one XML file (see SampleVault.xml), and download URLs are built from the vault's address.
namespace Melnotro.Sdk.DxpAppServer
{
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Xml.Linq;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    public class VaultClient
    {
        private readonly string vaultFile;

        private readonly string vaultAddress;

        public VaultClient(string vaultFile, string vaultAddress)
        {
            this.vaultFile = vaultFile;
            this.vaultAddress = vaultAddress;
        }

        /// <summary>
        /// The filter reads Field='value', Field being an item revision member; an empty filter gives all.
        /// </summary>
        public VaultItemRevisionList ItemRevisions(string filter)
        {
            Match match = Regex.Match(filter ?? string.Empty, @"^\s*(\w+)\s*=\s*'(.*)'\s*$");
            if (!string.IsNullOrEmpty(filter) && !match.Success)
            {
                throw new ArgumentException("A filter reads Field='value'.", "filter");
            }

            VaultItemRevisionList revisions = new VaultItemRevisionList();
            foreach (XElement revision in XDocument.Load(this.vaultFile).Root.Elements("ItemRevision"))
            {
                if (string.IsNullOrEmpty(filter) || (string)revision.Attribute(match.Groups[1].Value) == match.Groups[2].Value)
                {
                    revisions.Add(new VaultItemRevision
                    {
                        GUID = (string)revision.Attribute("GUID"),
                        HRID = (string)revision.Attribute("HRID"),
                        Item = (string)revision.Attribute("Item"),
                        RevisionId = (string)revision.Attribute("RevisionId"),
                        ContentType = (string)revision.Attribute("ContentType"),
                        States = revision.Elements("State").Select(s => new VaultLifeCycleState { Name = (string)s.Attribute("Name"), Date = (string)s.Attribute("Date"), Color = (string)s.Attribute("Color") }).ToList()
                    });
                }
            }

            return revisions;
        }

        /// <summary>
        /// The revision's top data folders, each holding its files and subfolders; none for an unknown revision.
        /// </summary>
        public _ALU_DataFolderList GetDataFolders(string revisionGuid)
        {
            XElement revision = XDocument.Load(this.vaultFile).Root.Elements("ItemRevision").FirstOrDefault(r => (string)r.Attribute("GUID") == revisionGuid);
            return ReadFolders(revision, string.Empty);
        }

        public string GetItemRevisionDownloadUrl(string itemRevisionGuid)
        {
            return this.vaultAddress.TrimEnd('/') + "/ItemRevisions/" + Uri.EscapeDataString(itemRevisionGuid) + "/Download";
        }

        private static _ALU_DataFolderList ReadFolders(XElement parent, string parentGuid)
        {
            _ALU_DataFolderList folders = new _ALU_DataFolderList();
            foreach (XElement folder in parent == null ? Enumerable.Empty<XElement>() : parent.Elements("DataFolder"))
            {
                folders.Add(new ALU_DataFolder
                {
                    GUID = (string)folder.Attribute("GUID"),
                    HRID = (string)folder.Attribute("HRID"),
                    Location = (string)folder.Attribute("Location"),
                    ParentDataFolderGUID = parentGuid,
                    DataFiles = folder.Elements("DataFile").Select(f => new ALU_DataFile { GUID = (string)f.Attribute("GUID"), HRID = (string)f.Attribute("HRID") }).ToList(),
                    DataFolders = ReadFolders(folder, (string)folder.Attribute("GUID"))
                });
            }

            return folders;
        }
    }
}
