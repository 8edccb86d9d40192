namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Controllers
{
    using System.Web.Mvc;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.ViewModel;
    using Melnotro.Sdk.DxpAppServer.WebUtils;

    public class AspectController : Controller
    {
        private readonly IVaultRepository vaultRepository;

        public AspectController(IVaultRepository vaultRepository)
        {
            this.vaultRepository = vaultRepository;
        }

        public ActionResult AspectContent(string revisionGuid)
        {
            return this.PartialView("_AspectContentPreview", AspectViewModel.Create(this.vaultRepository, revisionGuid));
        }

        public ActionResult AspectSummary(string revisionGuid)
        {
            return this.PartialView("_AspectContentPreviewSummary", AspectViewModel.Create(this.vaultRepository, revisionGuid).GetSummary());
        }

        /// <summary>
        /// Callback of the Released Documents tree.
        /// </summary>
        public ActionResult AspectContentRelDoc(string revisionGuid)
        {
            return this.PartialView("_AspectContentRelDoc", AspectViewModel.Create(this.vaultRepository, revisionGuid));
        }

        /// <summary>
        /// Callback of the Design Snapshot tree.
        /// </summary>
        public ActionResult AspectContentDesignSnap(string revisionGuid)
        {
            return this.PartialView("_AspectContentDesignSnap", AspectViewModel.Create(this.vaultRepository, revisionGuid));
        }

        public ActionResult DownloadAllDocuments(string revisionGuid)
        {
            return this.Redirect(this.vaultRepository.GetItemRevisionDownloadUrl(revisionGuid));
        }

        /// <summary>
        /// The icon of a file whose extension has no designer image.
        /// </summary>
        public ActionResult GetFileTypeIcon(string location)
        {
            return EmbeddedResources.GetResource(typeof(AspectController).Assembly.GetName().Name, "Content.Images.File.png");
        }
    }
}
