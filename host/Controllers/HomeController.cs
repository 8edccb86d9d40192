namespace VaultExplorer.Host.Controllers
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Mvc;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview.Models;
    using VaultExplorer.Interfaces;

    public class HomeController : Controller
    {
        private readonly IVaultRepository vaultRepository;

        public HomeController(IVaultRepository vaultRepository)
        {
            this.vaultRepository = vaultRepository;
        }

        /// <summary>
        /// The vault's item revisions; for the chosen one, each plug-in in bin/ that applies to its content type.
        /// </summary>
        public ActionResult Index(string revisionGuid)
        {
            var revisions = this.vaultRepository.ItemRevisions(string.Empty);
            var revision = revisions.FirstOrDefault(r => r.GUID == revisionGuid);
            this.ViewBag.Revision = revision;
            this.ViewBag.Plugins = Directory.GetFiles(HttpRuntime.BinDirectory, "*.dll")
                .Select(file => Assembly.Load(AssemblyName.GetAssemblyName(file)))
                .Where(a => a.GetReferencedAssemblies().Any(r => r.Name == typeof(IAspectPlugin).Assembly.GetName().Name))
                .SelectMany(a => a.GetTypes())
                .Where(t => typeof(IAspectPlugin).IsAssignableFrom(t) && !t.IsInterface && !t.IsAbstract)
                .Select(t => (IAspectPlugin)Activator.CreateInstance(t))
                .Where(p => revision != null && p.ContentTypes.Contains(revision.ContentType))
                .ToList();
            return this.View(revisions);
        }
    }
}
