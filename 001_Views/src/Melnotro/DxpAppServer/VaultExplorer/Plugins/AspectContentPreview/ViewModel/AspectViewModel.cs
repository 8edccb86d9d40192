/*
 * Builds two flat lists of folder and file nodes for one item revision, one from data folders at
 * Released and one from Design, and counts the files in each. Create fetches the folders, walks
 * each matching root through the recursive ProcessNode, then stores the download URL. ProcessNode
 * drops folders sitting under a folder named Sheets, so their content hangs off Sheets directly.
 * GetSummary reads the counters Create fills, so it only means something after Create.
 */
namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.ViewModel
{
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Classes;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using Melnotro.Sdk.DxpAppServer;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
    using Melnotro.Sdk.DxpAppServer.WebUtils;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;

    public class AspectViewModel
    {
        /// <summary>
        /// Files found under Design folders; ProcessNode increments it through a ref parameter.
        /// </summary>
        private int countDesignSnapshotDocuments;

        private int countReleasedDocuments;

        public string RevisionGuid
        {
            get
            {
                return this.revisionGuid;
            }
        }

        public string ItemRrevisionDownLoadUrl
        {
            get
            {
                return this.itemRrevisionDownLoadUrl;
            }
        }

        /// <summary>
        /// Set only by Create; stays empty for a model built with the bare constructor.
        /// </summary>
        private string revisionGuid = string.Empty;

        private string itemRrevisionDownLoadUrl = string.Empty;

        public AspectViewModel()
        {
            this.DesignSnapshot = new List<AspectContentPreviewTreeNode>();
            this.ReleasedDocuments = new List<AspectContentPreviewTreeNode>();
        }

        public static AspectViewModel Create(IVaultRepository vaultRepository, string RevisionGuid)
        {
            AspectViewModel model = new AspectViewModel() { revisionGuid = RevisionGuid };
            _ALU_DataFolderList dataFolders = vaultRepository.GetDataFolders(RevisionGuid);
            // Location must match exactly; folders with any other location go into neither list.
            foreach (ALU_DataFolder DataFolder in dataFolders.Where(f => f.Location == "Released"))
            {
                ProcessNode(DataFolder, model.ReleasedDocuments, ref model.countReleasedDocuments);
            }

            foreach (ALU_DataFolder DataFolder in dataFolders.Where(f => f.Location == "Design"))
            {
                ProcessNode(DataFolder, model.DesignSnapshot, ref model.countDesignSnapshotDocuments);
            }

            model.itemRrevisionDownLoadUrl = vaultRepository.GetItemRevisionDownloadUrl(RevisionGuid);

            return model;
        }

        /// <summary>
        /// Picks the message from the two counters, e.g. 3 released and 0 design gives "There are 3
        /// released documents"; both zero keeps the default text.
        /// </summary>
        public string GetSummary()
        {
            string summary = "There are no documents to preview";
            if (countReleasedDocuments > 0 && countDesignSnapshotDocuments > 0)
            {
                summary = string.Format("There are {0} released documents and {1} design documents", countReleasedDocuments.ToString(), countDesignSnapshotDocuments.ToString());
            }
            else if(countReleasedDocuments > 0)
            {
                summary = string.Format("There are {0} released documents", countReleasedDocuments.ToString());
            }
            else if (countDesignSnapshotDocuments > 0)
            {
                summary = string.Format("There are {0} design documents", countDesignSnapshotDocuments.ToString());
            }

            return summary;
        }

        /// <summary>
        /// Adds the folder, then one node per file, then recurses into subfolders depth-first, so a
        /// parent node is in the list before its children look it up.
        /// </summary>
        public static void ProcessNode(ALU_DataFolder DataFolder, List<AspectContentPreviewTreeNode> nodes, ref int CountDocuments)
        {
            // Found only if already added to this list; root folders and folders under a dropped
            // folder get null.
            AspectContentPreviewTreeNode parent = nodes.FindLast(n => n.Guid == DataFolder.ParentDataFolderGUID);

            if (parent == null || (parent != null && parent.Hrid != "Sheets"))
            {
                nodes.Add(new AspectContentPreviewTreeNode
                {
                    Guid = DataFolder.GUID,
                    Hrid = DataFolder.HRID,
                    ParentGuid = DataFolder.ParentDataFolderGUID,
                    ContentType = string.Empty,
                    ImagePath = "Content.Images.Folder.png",
                    IsEbbeddedImage = true
                });
            }

            foreach (ALU_DataFile DataFile in DataFolder.DataFiles)
            {
                // GetExtension keeps the dot, e.g. "plan.pdf" gives ".pdf"; a name without one
                // gives an empty string.
                string ext = System.IO.Path.GetExtension(DataFile.HRID);
                string contentType = string.Empty;
                string imagePath = string.Empty;
                bool isEbbeddedImage = MelnotroDesignerImagesCache.Exists(ext);

                if (isEbbeddedImage)
                {
                    contentType = MelnotroDesignerImagesCache.GetTypeName(ext);
                    imagePath = MelnotroDesignerImagesCache.GetPath(ext);
                }
                else
                {
                    // Unknown extensions fall back to a generic type, and ImagePath carries the
                    // raw extension instead of an image path.
                    contentType = "document";
                    imagePath = ext;
                }

                nodes.Add(new AspectContentPreviewTreeNode
                {
                    Guid = DataFile.GUID,
                    Hrid = DataFile.HRID,
                    ParentGuid = parent == null || (parent != null && parent.Hrid != "Sheets") ? DataFolder.GUID : DataFolder.ParentDataFolderGUID,
                    ContentType = contentType,
                    ImagePath = imagePath,
                    IsEbbeddedImage = isEbbeddedImage
                });
                // Only files are counted, including those inside dropped folders.
                CountDocuments++;
            }

            foreach (ALU_DataFolder dataFolder in DataFolder.DataFolders)
            {
                ProcessNode(dataFolder, nodes, ref CountDocuments);
            }

            // Subfolders of a folder that was not added hang off the Sheets folder, like its files.
            if (parent != null && parent.Hrid == "Sheets")
            {
                // Must run after the recursion, because the subfolder nodes pointing at this
                // unlisted folder are only created there.
                nodes.FindAll(n => n.ParentGuid == DataFolder.GUID).ForEach(n => n.ParentGuid = DataFolder.ParentDataFolderGUID);
            }
        }

        /// <summary>
        /// Nodes from Design folders in depth-first order, filled by Create.
        /// </summary>
        public List<AspectContentPreviewTreeNode> DesignSnapshot;

        public List<AspectContentPreviewTreeNode> ReleasedDocuments;
    }
}
