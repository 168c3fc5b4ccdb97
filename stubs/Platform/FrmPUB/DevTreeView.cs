// Stand-in for the ERP platform (FrmPUB): helpers for the platform's tree lists.
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace FrmPUB
{
    /// <summary>Tree list helpers.</summary>
    public static class DevTreeView
    {
        /// <summary>A column named and captioned <paramref name="caption"/>; a negative index hides it.</summary>
        public static TreeListColumn CreateColumn(string caption, int width, int visibleIndex)
        {
            return new TreeListColumn { Caption = caption, FieldName = caption, Name = caption, Width = width, VisibleIndex = visibleIndex, Visible = visibleIndex >= 0 };
        }

        /// <summary>Id of the first node whose column <paramref name="idField"/> holds <paramref name="parentField"/> (-1: none, a root node).</summary>
        public static int GetParentID(TreeList tree, string idField, string parentField)
        {
            return Find(tree.Nodes, idField, parentField);
        }

        static int Find(TreeListNodes nodes, string column, string value)
        {
            foreach (TreeListNode node in nodes)
            {
                if (string.Equals(node.GetValue(column)?.ToString().Trim(), value, System.StringComparison.OrdinalIgnoreCase)) return node.Id;
                int id = Find(node.Nodes, column, value);
                if (id >= 0) return id;
            }
            return -1;
        }
    }
}
