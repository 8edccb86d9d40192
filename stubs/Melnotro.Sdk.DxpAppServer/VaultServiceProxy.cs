// Stand-in for the vault service proxy types of the maker's SDK: only the members the plug-ins call.
namespace Melnotro.Sdk.DxpAppServer.VaultServiceProxy
{
    using System.Collections.Generic;

    public class ALU_DataFile
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
    }

    public class ALU_DataFolder
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public string Location { get; set; }
        public string ParentDataFolderGUID { get; set; }
        public List<ALU_DataFile> DataFiles { get; set; }
        public _ALU_DataFolderList DataFolders { get; set; }
    }

    public class _ALU_DataFolderList : List<ALU_DataFolder>
    {
    }

    /// <summary>
    /// One state of a revision's lifecycle history; Color is six hex digits.
    /// </summary>
    public class VaultLifeCycleState
    {
        public string Name { get; set; }
        public string Date { get; set; }
        public string Color { get; set; }
    }

    public class VaultItemRevision
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public string Item { get; set; }
        public string RevisionId { get; set; }
        public string ContentType { get; set; }
        public List<VaultLifeCycleState> States { get; set; }
    }

    public class VaultItemRevisionList : List<VaultItemRevision>
    {
    }
}
