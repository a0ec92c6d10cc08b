using System.Drawing;
using System.Windows.Forms;

namespace CustomControls
{
    /// <summary>
    /// Owner-drawn tree of the cloud icon navigation: each row shows its text in NodeFont, the
    /// checked row (the one whose items are shown; checking a node unchecks the others) is
    /// highlighted, and a node with children shows NodeExpandedImage or
    /// NodeCollapseImage (NodeImageSize) instead of plus/minus signs. A left click on a row
    /// selects it, opens or closes a node with children and raises SelectClick.
    /// </summary>
    public class SenseTreeView : TreeView
    {
        public delegate void SelectClickEventHandler(object sender, TreeNodeMouseClickEventArgs e);

        public event SelectClickEventHandler SelectClick;

        public Image NodeCollapseImage { get; set; }

        public Image NodeExpandedImage { get; set; }

        public Font NodeFont { get; set; }

        public Size NodeImageSize { get; set; }

        /// <summary>
        /// Pixels between the left edge (after the level indent), the image and the text.
        /// </summary>
        public int NodeOffset { get; set; }

        public SenseTreeView()
        {
            DrawMode = TreeViewDrawMode.OwnerDrawAll;
            ItemHeight = 30;
        }

        protected override void OnDrawNode(DrawTreeNodeEventArgs e)
        {
            Rectangle row = new Rectangle(0, e.Bounds.Top, ClientSize.Width, e.Bounds.Height);
            if (row.Height <= 0) return;
            using (Brush back = new SolidBrush(e.Node.Checked ? Color.FromArgb(181, 215, 243) : BackColor))
            {
                e.Graphics.FillRectangle(back, row);
            }
            int x = e.Node.Level * Indent + NodeOffset;
            if (e.Node.Nodes.Count > 0)
            {
                Image image = e.Node.IsExpanded ? NodeExpandedImage : NodeCollapseImage;
                if (image != null)
                    e.Graphics.DrawImage(image, x, row.Top + (row.Height - NodeImageSize.Height) / 2, NodeImageSize.Width, NodeImageSize.Height);
            }
            x += NodeImageSize.Width + NodeOffset;
            TextRenderer.DrawText(e.Graphics, e.Node.Text, NodeFont ?? Font, new Rectangle(x, row.Top, row.Width - x, row.Height),
                ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override void OnAfterCheck(TreeViewEventArgs e)
        {
            base.OnAfterCheck(e);
            if (e.Node.Checked)
                UncheckOthers(Nodes, e.Node);
            Invalidate();
        }

        private static void UncheckOthers(TreeNodeCollection nodes, TreeNode keep)
        {
            foreach (TreeNode node in nodes)
            {
                if (node != keep && node.Checked)
                    node.Checked = false;
                UncheckOthers(node.Nodes, keep);
            }
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            SelectedNode = e.Node;
            if (e.Node.Nodes.Count > 0)
                e.Node.Toggle();
            if (SelectClick != null)
                SelectClick(this, e);
        }
    }
}
