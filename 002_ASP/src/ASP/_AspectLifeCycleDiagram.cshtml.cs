namespace ASP {
    using System;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts;
    using Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.ViewModel;
    using DevExpress.Web.Mvc;
    using Unity.Mvc4;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("RazorGenerator", "2.0.0.0")]
    [System.Web.WebPages.PageVirtualPathAttribute("~/Views/Aspect/_AspectLifeCycleDiagram.cshtml")]
    public class _Views_Aspect__AspectLifeCycleDiagram_cshtml : System.Web.Mvc.WebViewPage<Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.ViewModel.LifeCycleViewModel> {
        public System.Web.WebPages.HelperResult DrawHeader(Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts.LifeCycleHeader Header) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

            WriteLiteralTo(__razor_helper_writer, "    <div");

            WriteLiteralTo(__razor_helper_writer, " class=\"lifecycle-header\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n");


            if (Header.SubHeaders.Count > 1) {

            WriteLiteralTo(__razor_helper_writer, "            <a");

            WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

            WriteLiteralTo(__razor_helper_writer, " class=\"LinkToHideSubHeader\"");

            WriteAttributeTo(__razor_helper_writer, "IdToHideOrShow", System.Tuple.Create(" IdToHideOrShow=\"", 553), System.Tuple.Create("\"", 580), 
            System.Tuple.Create(System.Tuple.Create("", 570), System.Tuple.Create<System.Object, System.Int32>(Header.Id
            , 570), false)
            );

            WriteLiteralTo(__razor_helper_writer, " Action=\"-\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n                <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"expand-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 636), System.Tuple.Create("\"", 793), 
            System.Tuple.Create(System.Tuple.Create("", 642), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                           assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                           resourceName = "Content.Images.Expand.png"
                                                                                                       })
            , 642), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n                <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"collapse-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 842), System.Tuple.Create("\"", 1001), 
            System.Tuple.Create(System.Tuple.Create("", 848), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                             assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                             resourceName = "Content.Images.Collapse.png"
                                                                                                         })
            , 848), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n            </a>\r\n");

            }

            WriteLiteralTo(__razor_helper_writer, "        <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row1\"");

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, Header.Row1);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n        <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row2\"");

            WriteAttributeTo(__razor_helper_writer, "style", System.Tuple.Create(" style=\"", 1101), System.Tuple.Create("\"", 1133), 
            System.Tuple.Create(System.Tuple.Create("", 1109), System.Tuple.Create("color:#", 1109), true), 
            System.Tuple.Create(System.Tuple.Create("", 1116), System.Tuple.Create<System.Object, System.Int32>(Header.Row2Color
            , 1116), false)
            );

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, Header.Row2);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n    </div>\r\n");


            WriteLiteralTo(__razor_helper_writer, "    <table> \r\n        <tr>\r\n");


            foreach (var sh in Header.SubHeaders) {

            WriteLiteralTo(__razor_helper_writer, "            <td");

            WriteAttributeTo(__razor_helper_writer, "ParentId", System.Tuple.Create(" ParentId=\"", 1274), System.Tuple.Create("\"", 1295), 
            System.Tuple.Create(System.Tuple.Create("", 1285), System.Tuple.Create<System.Object, System.Int32>(Header.Id
            , 1285), false)
            );

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, DrawSubHeader(sh));

            WriteLiteralTo(__razor_helper_writer, "</td>\r\n");

            }

            WriteLiteralTo(__razor_helper_writer, "        </tr> </table>\r\n");

            });

        }

        public System.Web.WebPages.HelperResult DrawSubHeader(Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts.LifeCycleSubHeader SubHeader) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

            if (!SubHeader.IsBlank) {

            WriteLiteralTo(__razor_helper_writer, "        <div");

            WriteLiteralTo(__razor_helper_writer, " class=\"lifecycle-subheader\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n");


                if (SubHeader.Revisions.Count > 1) {

            WriteLiteralTo(__razor_helper_writer, "                <a");

            WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

            WriteLiteralTo(__razor_helper_writer, " class=\"LinkToHideRevision\"");

            WriteAttributeTo(__razor_helper_writer, "IdToHideOrShow", System.Tuple.Create(" IdToHideOrShow=\"", 1618), System.Tuple.Create("\"", 1648), 
            System.Tuple.Create(System.Tuple.Create("", 1635), System.Tuple.Create<System.Object, System.Int32>(SubHeader.Id
            , 1635), false)
            );

            WriteLiteralTo(__razor_helper_writer, " Action=\"-\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n                    <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"expand-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 1708), System.Tuple.Create("\"", 1865), 
            System.Tuple.Create(System.Tuple.Create("", 1714), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                                   assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                                   resourceName = "Content.Images.Expand.png"
                                                                                                               })
            , 1714), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n                    <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"collapse-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 1918), System.Tuple.Create("\"", 2077), 
            System.Tuple.Create(System.Tuple.Create("", 1924), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                                     assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                                     resourceName = "Content.Images.Collapse.png"
                                                                                                                 })
            , 1924), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n                </a>\r\n");

                }

            WriteLiteralTo(__razor_helper_writer, "            <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row1\"");

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, SubHeader.Row1);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n            <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row2\"");

            WriteAttributeTo(__razor_helper_writer, "style", System.Tuple.Create(" style=\"", 2196), System.Tuple.Create("\"", 2231), 
            System.Tuple.Create(System.Tuple.Create("", 2204), System.Tuple.Create("color:#", 2204), true), 
            System.Tuple.Create(System.Tuple.Create("", 2211), System.Tuple.Create<System.Object, System.Int32>(SubHeader.Row2Color
            , 2211), false)
            );

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, SubHeader.Row2);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n        </div>\r\n");

            }

            foreach (var r in SubHeader.Revisions.OrderBy(r => r.Id)) {

            WriteLiteralTo(__razor_helper_writer, "        <div");

            WriteLiteralTo(__razor_helper_writer, " class=\"lifecycle-revision-wrapper\"");

            WriteAttributeTo(__razor_helper_writer, "ParentId", System.Tuple.Create(" ParentId=\"", 2398), System.Tuple.Create("\"", 2422), 
            System.Tuple.Create(System.Tuple.Create("", 2409), System.Tuple.Create<System.Object, System.Int32>(SubHeader.Id
            , 2409), false)
            );

            WriteLiteralTo(__razor_helper_writer, " >\r\n");


            WriteLiteralTo(__razor_helper_writer, "            ");

            WriteTo(__razor_helper_writer, DrawRevision(r));

            WriteLiteralTo(__razor_helper_writer, "\r\n        </div>\r\n");

            }



            });

        }

        public System.Web.WebPages.HelperResult DrawRevision(Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts.LifeCycleRevision Revision) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

            WriteLiteralTo(__razor_helper_writer, "    <div");

            WriteLiteralTo(__razor_helper_writer, " class=\"lifecycle-revision\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n");


            if (Revision.States.Count > 1) {

            WriteLiteralTo(__razor_helper_writer, "            <a");

            WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

            WriteLiteralTo(__razor_helper_writer, " class=\"LinkToHideRevisionState\"");

            WriteAttributeTo(__razor_helper_writer, "IdToHideOrShow", System.Tuple.Create(" IdToHideOrShow=\"", 2685), System.Tuple.Create("\"", 2714), 
            System.Tuple.Create(System.Tuple.Create("", 2702), System.Tuple.Create<System.Object, System.Int32>(Revision.Id
            , 2702), false)
            );

            WriteLiteralTo(__razor_helper_writer, " Action=\"-\"");

            WriteLiteralTo(__razor_helper_writer, ">\r\n                <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"expand-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 2770), System.Tuple.Create("\"", 2927), 
            System.Tuple.Create(System.Tuple.Create("", 2776), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                           assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                           resourceName = "Content.Images.Expand.png"
                                                                                                       })
            , 2776), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n                <img");

            WriteLiteralTo(__razor_helper_writer, " class=\"collapse-image\"");

            WriteAttributeTo(__razor_helper_writer, "src", System.Tuple.Create(" src=\"", 2976), System.Tuple.Create("\"", 3135), 
            System.Tuple.Create(System.Tuple.Create("", 2982), System.Tuple.Create<System.Object, System.Int32>(Url.Action("GetResource", "Resources", new {
                                                                                                             assemblyName = "Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle",
                                                                                                             resourceName = "Content.Images.Collapse.png"
                                                                                                         })
            , 2982), false)
            );

            WriteLiteralTo(__razor_helper_writer, " />\r\n            </a>\r\n");

            }

            WriteLiteralTo(__razor_helper_writer, "        <span>");

            WriteTo(__razor_helper_writer, Revision.Title);

            WriteLiteralTo(__razor_helper_writer, "</span>\r\n    </div>\r\n");



                    for (var i = 0; i < Revision.States.Count; i ++) {

            WriteTo(__razor_helper_writer, DrawRevisionState(Revision.States[i], Revision.Id));

            }
            });

        }

        public System.Web.WebPages.HelperResult DrawRevisionState(Melnotro.DxpAppServer.VaultExplorer.Plugins.AspectLifecycle.Classes.LifeCycleDiagramParts.LifeCycleRevisionState RevisionState, string RevisionId) {
            return new System.Web.WebPages.HelperResult(__razor_helper_writer => {

            WriteLiteralTo(__razor_helper_writer, "    <div");

            WriteLiteralTo(__razor_helper_writer, " class=\"lifecycle-revision-state\"");

            WriteAttributeTo(__razor_helper_writer, "style", System.Tuple.Create(" style=\"", 3483), System.Tuple.Create("\"", 3547), 
            System.Tuple.Create(System.Tuple.Create("", 3491), System.Tuple.Create("background-color:", 3491), true), 
            System.Tuple.Create(System.Tuple.Create(" ", 3508), System.Tuple.Create("#", 3509), true), 
            System.Tuple.Create(System.Tuple.Create("", 3510), System.Tuple.Create<System.Object, System.Int32>(RevisionState.Color
            , 3510), false), 
            System.Tuple.Create(System.Tuple.Create("", 3530), System.Tuple.Create(";", 3530), true), 
            System.Tuple.Create(System.Tuple.Create(" ", 3531), System.Tuple.Create("color:", 3532), true), 
            System.Tuple.Create(System.Tuple.Create(" ", 3538), System.Tuple.Create("#000000;", 3539), true)
            );

            WriteAttributeTo(__razor_helper_writer, "parentid", System.Tuple.Create(" parentid=\"", 3548), System.Tuple.Create("\"", 3570), 
            System.Tuple.Create(System.Tuple.Create("", 3559), System.Tuple.Create<System.Object, System.Int32>(RevisionId
            , 3559), false)
            );

            WriteLiteralTo(__razor_helper_writer, ">\r\n        <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row1\"");

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, RevisionState.Row1);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n        <p");

            WriteLiteralTo(__razor_helper_writer, " class=\"Row2\"");

            WriteLiteralTo(__razor_helper_writer, ">");

            WriteTo(__razor_helper_writer, RevisionState.Row2);

            WriteLiteralTo(__razor_helper_writer, "</p>\r\n    </div>\r\n");


            });

        }

        public _Views_Aspect__AspectLifeCycleDiagram_cshtml() {
        }
        public override void Execute() {
WriteLiteral("\r\n");

            
            #line 7 "..\..\Views\Aspect\_AspectLifeCycleDiagram.cshtml"
             if (Model == null || Model.Strategy == null || Model.Strategy.Diagram == null || Model.Strategy.Diagram.Headers == null) { return; }

            
            #line default
            #line hidden
WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("\r\n");

WriteLiteral("<table");

WriteLiteral(" class=\"lifecycle\"");

WriteLiteral(">\r\n    <tr>\r\n");


            
            #line 14 "..\..\Views\Aspect\_AspectLifeCycleDiagram.cshtml"
         foreach (var h in Model.Strategy.Diagram.Headers)
        {

            
            #line default
            #line hidden
WriteLiteral("            <td>\r\n");

WriteLiteral("                ");

            
            #line 17 "..\..\Views\Aspect\_AspectLifeCycleDiagram.cshtml"
           Write(DrawHeader(h));

            
            #line default
            #line hidden
WriteLiteral("\r\n            </td>\r\n");


            
            #line 19 "..\..\Views\Aspect\_AspectLifeCycleDiagram.cshtml"
        }

            
            #line default
            #line hidden
WriteLiteral("   </tr>\r\n</table>");

        }
    }
}
#pragma warning restore 1591
