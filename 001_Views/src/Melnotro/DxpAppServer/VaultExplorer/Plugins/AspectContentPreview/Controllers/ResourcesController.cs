namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Controllers
{
    using System.Web.Mvc;
    using Melnotro.Sdk.DxpAppServer.WebUtils;

    public class ResourcesController : Controller
    {
        /// <summary>
        /// An image embedded in this assembly, such as "Content.Images.Folder.png".
        /// </summary>
        public ActionResult GetResource(string location)
        {
            return EmbeddedResources.GetResource(typeof(ResourcesController).Assembly.GetName().Name, location);
        }

        public ActionResult AspectContentScriptsAndStyles()
        {
            return this.PartialView("_AspectContentScriptsAndStyles");
        }
    }
}
