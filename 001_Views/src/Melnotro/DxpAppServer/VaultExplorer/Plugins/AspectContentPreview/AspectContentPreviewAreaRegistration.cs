namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview
{
    using System.Web.Mvc;

    public class AspectContentPreviewAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectContentPreview";
            }
        }

        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute(this.AreaName, "AspectContentPreview/{controller}/{action}");
        }
    }
}
