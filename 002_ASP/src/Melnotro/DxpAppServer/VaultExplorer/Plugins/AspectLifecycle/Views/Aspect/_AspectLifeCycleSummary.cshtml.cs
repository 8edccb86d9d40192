namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Views.Aspect {
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using DevExpress.Web.Mvc;
    using Unity.Mvc4;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Aspect/_AspectLifeCycleSummary.cshtml")]
    public class AspectLifeCycleSummary : System.Web.Mvc.WebViewPage<string> {
        public AspectLifeCycleSummary() {
        }
        public override void Execute() {

            
            #line 2 "..\..\Views\Aspect\_AspectLifeCycleSummary.cshtml"
Write(Model);

            
            #line default
            #line hidden
        }
    }
}
