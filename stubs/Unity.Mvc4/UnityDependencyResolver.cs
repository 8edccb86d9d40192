// Stand-in for Unity.Mvc4's resolver (not served): MVC asks it for controllers and services,
// and Unity 5 builds them, injecting what the container holds into their constructors.
namespace Unity.Mvc4
{
    using System;
    using System.Collections.Generic;
    using System.Web.Mvc;
    using Unity;

    public class UnityDependencyResolver : IDependencyResolver
    {
        private readonly IUnityContainer container;

        public UnityDependencyResolver(IUnityContainer container)
        {
            this.container = container;
        }

        /// <summary>
        /// A registered type or a concrete class is built; for anything else MVC keeps its default.
        /// </summary>
        public object GetService(Type serviceType)
        {
            if (this.container.IsRegistered(serviceType) || (serviceType.IsClass && !serviceType.IsAbstract))
            {
                return this.container.Resolve(serviceType);
            }

            return null;
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return this.container.ResolveAll(serviceType);
        }
    }
}
