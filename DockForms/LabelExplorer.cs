using System;
using System.Drawing;
using System.Windows.Forms;
using DrawToolLib;
using WeifenLuo.WinFormsUI.Docking;

namespace DockForms
{
    /// <summary>
    /// Source and destination list index of an element dragged in the label explorer.
    /// </summary>
    public class NodeMoveEventArgs : EventArgs
    {
        public NodeMoveEventArgs(int sourceIndex, int destIndex)
        {
            SourceIndex = sourceIndex;
            DestIndex = destIndex;
        }

        public int SourceIndex { get; private set; }
        public int DestIndex { get; private set; }
    }

    /// <summary>
    /// Dock window with a tree of the label's elements in drawing order. A click reports the
    /// element's list index in the sender's Tag; dragging an element onto another reports the
    /// move.
    /// </summary>
    public class LabelExplorer : DockContent
    {
        public delegate void TreeNodeClickEventHandler(object sender, TreeViewEventArgs e);
        public event TreeNodeClickEventHandler TreeNodeClickEvent;
        public delegate void TreeNodeMoveEventHandler(object sender, NodeMoveEventArgs e);
        public event TreeNodeMoveEventHandler TreeNodeMoveEvent;

        private TreeView treeView;

        public LabelExplorer()
        {
            Text = "Label explorer";
            ClientSize = new Size(260, 300);
            HideOnClose = true;
            treeView = new TreeView { Dock = DockStyle.Fill, AllowDrop = true, HideSelection = false };
            treeView.NodeMouseClick += treeView_NodeMouseClick;
            treeView.ItemDrag += treeView_ItemDrag;
            treeView.DragOver += treeView_DragOver;
            treeView.DragDrop += treeView_DragDrop;
            Controls.Add(treeView);
        }

        public void ResetExplorer(string docName)
        {
            treeView.Nodes.Clear();
        }

        /// <summary>
        /// Rebuilds the tree: the label as root, its elements below it with their list index in
        /// the node's Tag.
        /// </summary>
        public void RefreshExplorer(string docName, DrawArea drawArea)
        {
            treeView.BeginUpdate();
            treeView.Nodes.Clear();
            TreeNode root = treeView.Nodes.Add(docName);
            GraphicsList list = drawArea.GraphicsList;
            for (int i = 0; i < list.Count; i++)
            {
                TreeNode node = root.Nodes.Add(list[i].Name);
                node.Tag = i;
                if (list[i].Selected) treeView.SelectedNode = node;
            }
            root.Expand();
            treeView.EndUpdate();
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag == null || TreeNodeClickEvent == null) return;
            treeView.Tag = e.Node.Tag;
            TreeNodeClickEvent(treeView, new TreeViewEventArgs(e.Node, TreeViewAction.ByMouse));
        }

        private void treeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (((TreeNode)e.Item).Tag != null) treeView.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void treeView_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(typeof(TreeNode)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void treeView_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode source = (TreeNode)e.Data.GetData(typeof(TreeNode));
            TreeNode target = treeView.GetNodeAt(treeView.PointToClient(new Point(e.X, e.Y)));
            if (source == null || target == null || target.Tag == null || target == source || TreeNodeMoveEvent == null) return;
            treeView.Tag = source.Tag;
            // MoveObject inserts before it removes, so a move down passes the place after the target.
            TreeNodeMoveEvent(treeView, new NodeMoveEventArgs((int)source.Tag, (int)target.Tag + ((int)target.Tag > (int)source.Tag ? 1 : 0)));
        }
    }
}
