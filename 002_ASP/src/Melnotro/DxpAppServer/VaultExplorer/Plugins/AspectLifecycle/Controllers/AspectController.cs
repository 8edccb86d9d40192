namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Controllers
{
    using System.Linq;
    using System.Web.Mvc;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.ViewModel;
    using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

    public class AspectController : Controller
    {
        private readonly IVaultRepository vaultRepository;

        public AspectController(IVaultRepository vaultRepository)
        {
            this.vaultRepository = vaultRepository;
        }

        public ActionResult AspectContent(string revisionGuid)
        {
            return this.PartialView("~/Views/Aspect/_AspectLifeCycleDiagram.cshtml", LifeCycleViewModel.Create(this.vaultRepository, revisionGuid));
        }

        /// <summary>
        /// The revision's current lifecycle state: the newest of its history.
        /// </summary>
        public ActionResult AspectSummary(string revisionGuid)
        {
            VaultItemRevision revision = this.vaultRepository.ItemRevisions("GUID='" + revisionGuid + "'").FirstOrDefault();
            VaultLifeCycleState state = revision == null ? null : revision.States.LastOrDefault();
            return this.PartialView("~/Views/Aspect/_AspectLifeCycleSummary.cshtml", state == null ? string.Empty : state.Name);
        }
    }
}
