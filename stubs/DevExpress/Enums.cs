// Stand-in for the DevExpress enums that the views set: only the values they use.
namespace DevExpress.Utils
{
    public enum DefaultBoolean
    {
        True
    }
}

namespace DevExpress.Web.ASPxClasses
{
    public enum ColumnResizeMode
    {
        NextColumn
    }

    public enum PopupAction
    {
        RightMouseClick
    }
}

namespace DevExpress.Web.ASPxTreeList
{
    public enum TreeListExpandCollapseAction
    {
        NodeDblClick
    }
}
