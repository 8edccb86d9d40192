// Stand-in for the DevExpress MVC extensions that the views call: TreeList renders a plain HTML table
// of its bound rows as a tree, PopupMenu renders its items as plain links. Client-side events,
// callbacks, cookies and sizes are kept but have no behaviour.
namespace DevExpress.Web.Mvc.UI
{
    using System.Web.Mvc;
    using DevExpress.Web.Mvc;

    public static class HtmlHelperExtensions
    {
        public static ExtensionsFactory DevExpress(this HtmlHelper html)
        {
            return new ExtensionsFactory(html.ViewContext);
        }
    }
}

namespace DevExpress.Web.Mvc
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using DevExpress.Utils;
    using DevExpress.Web.ASPxClasses;
    using DevExpress.Web.ASPxTreeList;

    public class ExtensionsFactory
    {
        private readonly ViewContext viewContext;

        public ExtensionsFactory(ViewContext viewContext)
        {
            this.viewContext = viewContext;
        }

        public TreeListExtension TreeList(Action<TreeListSettings> method)
        {
            TreeListSettings settings = new TreeListSettings();
            method(settings);
            return new TreeListExtension(settings, this.viewContext);
        }

        public PopupMenuExtension PopupMenu(Action<PopupMenuSettings> method)
        {
            PopupMenuSettings settings = new PopupMenuSettings();
            method(settings);
            return new PopupMenuExtension(settings, this.viewContext);
        }
    }

    public class SettingsCollection<T> : List<T> where T : new()
    {
        public void Add(Action<T> method)
        {
            T item = new T();
            method(item);
            this.Add(item);
        }
    }

    public class TreeListSettings
    {
        public TreeListSettings()
        {
            this.ClientSideEvents = new TreeListClientSideEvents();
            this.Settings = new TreeListViewSettings();
            this.SettingsBehavior = new TreeListBehaviorSettings();
            this.SettingsCookies = new TreeListCookiesSettings();
            this.Columns = new SettingsCollection<TreeListColumn>();
        }

        public string Name { get; set; }
        public object CallbackRouteValues { get; set; }
        public TreeListClientSideEvents ClientSideEvents { get; private set; }
        public Unit Width { get; set; }
        public Unit Height { get; set; }
        public TreeListViewSettings Settings { get; private set; }
        public bool AutoGenerateColumns { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public object RootValue { get; set; }
        public TreeListBehaviorSettings SettingsBehavior { get; private set; }
        public TreeListCookiesSettings SettingsCookies { get; private set; }
        public SettingsCollection<TreeListColumn> Columns { get; private set; }
    }

    public class TreeListClientSideEvents
    {
        public string BeginCallback { get; set; }
        public string ContextMenu { get; set; }
    }

    public class TreeListViewSettings
    {
        public GridLines GridLines { get; set; }
    }

    public class TreeListBehaviorSettings
    {
        public bool AllowFocusedNode { get; set; }
        public ColumnResizeMode ColumnResizeMode { get; set; }
        public bool AutoExpandAllNodes { get; set; }
        public TreeListExpandCollapseAction ExpandCollapseAction { get; set; }
    }

    public class TreeListCookiesSettings
    {
        public bool Enabled { get; set; }
        public bool StoreColumnsWidth { get; set; }
        public bool StoreExpandedNodes { get; set; }
    }

    public class TreeListColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public Action<TreeListDataCellTemplateContainer> DataCellTemplate { get; private set; }

        public void SetDataCellTemplateContent(Action<TreeListDataCellTemplateContainer> contentMethod)
        {
            this.DataCellTemplate = contentMethod;
        }
    }

    public class TreeListDataCellTemplateContainer
    {
        public object DataItem { get; set; }
    }

    public class TreeListExtension
    {
        private readonly TreeListSettings settings;

        private readonly ViewContext viewContext;

        private IEnumerable data = new object[0];

        public TreeListExtension(TreeListSettings settings, ViewContext viewContext)
        {
            this.settings = settings;
            this.viewContext = viewContext;
        }

        public TreeListExtension Bind(object dataObject)
        {
            this.data = (IEnumerable)dataObject;
            return this;
        }

        /// <summary>
        /// Writes the table to the view's writer, where the data-cell templates write too.
        /// </summary>
        public MvcHtmlString GetHtml()
        {
            this.viewContext.Writer.Write("<table id=\"" + HttpUtility.HtmlAttributeEncode(this.settings.Name) + "\"><tr>");
            foreach (TreeListColumn column in this.settings.Columns)
            {
                this.viewContext.Writer.Write("<th>" + HttpUtility.HtmlEncode(column.Caption) + "</th>");
            }

            this.viewContext.Writer.Write("</tr>");
            this.WriteRows(Convert.ToString(this.settings.RootValue), 0);
            this.viewContext.Writer.Write("</table>");
            return MvcHtmlString.Empty;
        }

        /// <summary>
        /// Each row whose parent value is parentKey, followed by its own children one level deeper.
        /// </summary>
        private void WriteRows(string parentKey, int depth)
        {
            foreach (object item in this.data)
            {
                if (Convert.ToString(DataBinder.Eval(item, this.settings.ParentFieldName)) != parentKey)
                {
                    continue;
                }

                this.viewContext.Writer.Write("<tr>");
                for (int i = 0; i < this.settings.Columns.Count; i++)
                {
                    TreeListColumn column = this.settings.Columns[i];
                    this.viewContext.Writer.Write(i == 0 ? "<td style=\"padding-left:" + (depth * 16) + "px\">" : "<td>");
                    if (column.DataCellTemplate != null)
                    {
                        column.DataCellTemplate(new TreeListDataCellTemplateContainer { DataItem = item });
                    }
                    else
                    {
                        this.viewContext.Writer.Write(HttpUtility.HtmlEncode(Convert.ToString(DataBinder.Eval(item, column.FieldName))));
                    }

                    this.viewContext.Writer.Write("</td>");
                }

                this.viewContext.Writer.Write("</tr>");
                this.WriteRows(Convert.ToString(DataBinder.Eval(item, this.settings.KeyFieldName)), depth + 1);
            }
        }
    }

    public class PopupMenuSettings
    {
        public PopupMenuSettings()
        {
            this.Items = new SettingsCollection<MenuItem>();
        }

        public string Name { get; set; }
        public DefaultBoolean ShowPopOutImages { get; set; }
        public SettingsCollection<MenuItem> Items { get; private set; }
        public PopupAction PopupAction { get; set; }
    }

    public class MenuItem
    {
        public string Text { get; set; }
        public string Name { get; set; }
        public string NavigateUrl { get; set; }
    }

    public class PopupMenuExtension
    {
        private readonly PopupMenuSettings settings;

        private readonly ViewContext viewContext;

        public PopupMenuExtension(PopupMenuSettings settings, ViewContext viewContext)
        {
            this.settings = settings;
            this.viewContext = viewContext;
        }

        public MvcHtmlString GetHtml()
        {
            this.viewContext.Writer.Write("<div id=\"" + HttpUtility.HtmlAttributeEncode(this.settings.Name) + "\">");
            foreach (MenuItem item in this.settings.Items)
            {
                this.viewContext.Writer.Write("<a id=\"" + HttpUtility.HtmlAttributeEncode(item.Name) + "\" href=\"" + HttpUtility.HtmlAttributeEncode(item.NavigateUrl) + "\">" + HttpUtility.HtmlEncode(item.Text) + "</a>");
            }

            this.viewContext.Writer.Write("</div>");
            return MvcHtmlString.Empty;
        }
    }
}
