namespace Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle
{
    using System.Web.Mvc;
    using RazorGenerator.Mvc;

    public class AspectLifecycleAreaRegistration : AreaRegistration
    {
        public override string AreaName
        {
            get
            {
                return "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle";
            }
        }

        /// <summary>
        /// Also registers this assembly's precompiled views, ahead of the other engines.
        /// </summary>
        public override void RegisterArea(AreaRegistrationContext context)
        {
            context.MapRoute(this.AreaName, "AspectLifecycle/{controller}/{action}");
            ViewEngines.Engines.Insert(0, new PrecompiledMvcEngine(typeof(AspectLifecycleAreaRegistration).Assembly));
        }
    }
}
