// Stand-in for RazorGenerator.Mvc (not served): a view engine over the WebViewPage classes of one
// assembly, each found by the virtual path of its PageVirtualPathAttribute.
namespace RazorGenerator.Mvc
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;
    using System.Web.WebPages;

    public class PrecompiledMvcEngine : IViewEngine
    {
        private readonly Dictionary<string, Type> views;

        public PrecompiledMvcEngine(Assembly assembly)
        {
            this.views = assembly.GetTypes()
                .Where(t => typeof(WebViewPage).IsAssignableFrom(t) && t.GetCustomAttribute<PageVirtualPathAttribute>() != null)
                .ToDictionary(t => t.GetCustomAttribute<PageVirtualPathAttribute>().VirtualPath, StringComparer.OrdinalIgnoreCase);
        }

        public ViewEngineResult FindPartialView(ControllerContext controllerContext, string partialViewName, bool useCache)
        {
            return this.FindView(controllerContext, partialViewName, null, useCache);
        }

        /// <summary>
        /// Looks up the view name only as an exact virtual path, ignoring masterName and useCache,
        /// unlike RazorGenerator's engine, which searches its view location formats for a bare name
        /// such as a partial view's.
        /// </summary>
        public ViewEngineResult FindView(ControllerContext controllerContext, string viewName, string masterName, bool useCache)
        {
            Type type;
            if (this.views.TryGetValue(viewName, out type))
            {
                return new ViewEngineResult(new PrecompiledMvcView(viewName, type), this);
            }

            return new ViewEngineResult(new[] { viewName });
        }

        public void ReleaseView(ControllerContext controllerContext, IView view)
        {
        }
    }

    public class PrecompiledMvcView : IView
    {
        private readonly string virtualPath;

        private readonly Type type;

        public PrecompiledMvcView(string virtualPath, Type type)
        {
            this.virtualPath = virtualPath;
            this.type = type;
        }

        public void Render(ViewContext viewContext, TextWriter writer)
        {
            WebViewPage page = (WebViewPage)Activator.CreateInstance(this.type);
            page.VirtualPath = this.virtualPath;
            page.ViewContext = viewContext;
            page.ViewData = viewContext.ViewData;
            page.InitHelpers();
            page.ExecutePageHierarchy(new WebPageContext(viewContext.HttpContext, null, null), writer, null);
        }
    }
}
