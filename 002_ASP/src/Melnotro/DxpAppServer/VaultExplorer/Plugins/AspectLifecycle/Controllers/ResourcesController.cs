namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Controllers
{
    using System.Web.Mvc;
    using Melnotro.Sdk.DxpAppServer.WebUtils;

    public class ResourcesController : Controller
    {
        public ActionResult GetResource(string assemblyName, string resourceName)
        {
            return EmbeddedResources.GetResource(assemblyName, resourceName);
        }
    }
}
