// Stand-in for the web helpers of the maker's SDK that the plug-ins share.
namespace Melnotro.Sdk.DxpAppServer.WebUtils
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Web;
    using System.Web.Mvc;

    public static class EmbeddedResources
    {
        /// <summary>
        /// The resource "resourceName" embedded in the loaded assembly "assemblyName" (its manifest name
        /// is both, joined by a dot), or 404 when either is not there.
        /// </summary>
        public static ActionResult GetResource(string assemblyName, string resourceName)
        {
            Assembly assembly = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(a => a.GetName().Name == assemblyName);
            using (Stream stream = assembly == null ? null : assembly.GetManifestResourceStream(assemblyName + "." + resourceName))
            {
                if (stream == null)
                {
                    return new HttpNotFoundResult();
                }

                MemoryStream bytes = new MemoryStream();
                stream.CopyTo(bytes);
                return new FileContentResult(bytes.ToArray(), MimeMapping.GetMimeMapping(resourceName));
            }
        }
    }
}
