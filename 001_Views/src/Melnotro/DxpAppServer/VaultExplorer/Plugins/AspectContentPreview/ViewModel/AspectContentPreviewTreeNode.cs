/*
 * Holds one flat tree entry for a folder or file, linked to its parent through ParentGuid;
 * ImagePath is a cached image only when IsEbbeddedImage.
 */
namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.ViewModel
{
    public class AspectContentPreviewTreeNode
    {
        public string Guid { get; set; }
        public string Hrid { get; set; }
        public string ContentType { get; set; }
        public string ParentGuid { get; set; }
        public string ImagePath { get; set; }
        public bool IsEbbeddedImage { get; set; }
    }
}
