// Stand-in for Telerik UI for WinForms: the node model RadTreeNode / RadTreeNodeCollection.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Telerik.WinControls.UI
{
    /// <summary>A node of a RadTreeView: text, name, tag, image and child nodes.</summary>
    public partial class RadTreeNode
    {
        private string text = string.Empty;
        private string name;
        private int imageIndex = -1;
        private bool expanded;
        internal bool selected;
        internal RadTreeNode parentNode;   // owner node; the tree's hidden root for top-level nodes
        internal RadTreeView treeView;     // only set on a tree's hidden root

        public RadTreeNode() { Nodes = new RadTreeNodeCollection(this); }
        public RadTreeNode(string text) : this() { this.text = text ?? string.Empty; }

        public RadTreeNodeCollection Nodes { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value ?? string.Empty; Changed(); }
        }

        /// <summary>The name; until one is set it is the node's text.</summary>
        public string Name
        {
            get { return name ?? text; }
            set { name = value; }
        }

        public object Tag { get; set; }

        public int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; Changed(); }
        }

        public RadContextMenu ContextMenu { get; set; }

        /// <summary>The parent node, null for a top-level node.</summary>
        public RadTreeNode Parent
        {
            get { return parentNode != null && parentNode.treeView == null ? parentNode : null; }
        }

        /// <summary>0 for a top-level node, one more for each level below.</summary>
        public int Level
        {
            get { return Parent == null ? 0 : Parent.Level + 1; }
        }

        /// <summary>The tree the node is in, or null.</summary>
        public RadTreeView TreeView
        {
            get
            {
                RadTreeNode n = this;
                while (n.parentNode != null) n = n.parentNode;
                return n.treeView;
            }
        }

        public RadTreeViewElement TreeViewElement
        {
            get { RadTreeView tv = TreeView; return tv == null ? null : tv.TreeViewElement; }
        }

        public RadTreeNode NextNode
        {
            get
            {
                if (parentNode == null) return null;
                int i = parentNode.Nodes.IndexOf(this);
                return i + 1 < parentNode.Nodes.Count ? parentNode.Nodes[i + 1] : null;
            }
        }

        public RadTreeNode PrevNode
        {
            get
            {
                if (parentNode == null) return null;
                int i = parentNode.Nodes.IndexOf(this);
                return i > 0 ? parentNode.Nodes[i - 1] : null;
            }
        }

        /// <summary>
        /// Whether the children are shown. Setting it on a node in a tree raises the tree's
        /// NodeExpandedChanging (which may cancel) and NodeExpandedChanged.
        /// </summary>
        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                RadTreeView tv = TreeView;
                if (tv != null && !tv.OnNodeExpandedChanging(this)) return;
                expanded = value;
                if (tv != null) tv.OnNodeExpandedChanged(this);
            }
        }

        public void Expand() { Expanded = true; }

        /// <summary>Collapses the node; with collapseChildren its whole subtree too.</summary>
        public void Collapse(bool collapseChildren)
        {
            if (collapseChildren)
                foreach (RadTreeNode child in Nodes) child.Collapse(true);
            Expanded = false;
        }

        public void Collapse() { Collapse(false); }

        /// <summary>
        /// Expands the node, then each of its children (as they are once it is expanded) with
        /// their subtrees; every expand raises NodeExpandedChanging (which may cancel) and
        /// NodeExpandedChanged, so a handler may load the children meanwhile.
        /// </summary>
        public void ExpandAll()
        {
            Expanded = true;
            foreach (RadTreeNode child in new List<RadTreeNode>(Nodes)) child.ExpandAll();
        }

        /// <summary>
        /// Whether the node is selected. Setting true makes it the tree's SelectedNode; setting
        /// false deselects it (and the tree then has no SelectedNode if it was that one).
        /// </summary>
        public bool Selected
        {
            get { return selected; }
            set
            {
                if (selected == value) return;
                RadTreeView tv = TreeView;
                if (tv == null) { selected = value; return; }
                if (value) tv.SelectedNode = this;
                else tv.Deselect(this);
            }
        }

        public override string ToString() { return Text; }

        private void Changed()
        {
            RadTreeView tv = TreeView;
            if (tv != null) tv.OnNodesChanged();
        }
    }

    /// <summary>The child nodes of a node (or the top-level nodes of a tree).</summary>
    public partial class RadTreeNodeCollection : Collection<RadTreeNode>
    {
        private readonly RadTreeNode owner;

        internal RadTreeNodeCollection(RadTreeNode owner) { this.owner = owner; }

        /// <summary>Adds a new node with the given text and returns it.</summary>
        public RadTreeNode Add(string text)
        {
            RadTreeNode node = new RadTreeNode(text);
            Add(node);
            return node;
        }

        /// <summary>The first node with the given name, or null.</summary>
        public RadTreeNode this[string name]
        {
            get { int i = IndexOf(name); return i < 0 ? null : this[i]; }
        }

        /// <summary>Whether a node has the given name.</summary>
        public bool Contains(string name) { return IndexOf(name) >= 0; }

        /// <summary>The index of the first node with the given name, or -1.</summary>
        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }

        /// <summary>Removes the first node with the given name; false when there is none.</summary>
        public bool Remove(string name)
        {
            int i = IndexOf(name);
            if (i < 0) return false;
            RemoveAt(i);
            return true;
        }

        protected override void InsertItem(int index, RadTreeNode item)
        {
            if (item == null) throw new ArgumentNullException("item");
            if (item.parentNode != null)
            {
                // a node lives in one collection at a time: moving it takes it out of the old one
                RadTreeNodeCollection old = item.parentNode.Nodes;
                int oldIndex = old.IndexOf(item);
                if (old == this && oldIndex < index) index--;
                if (oldIndex >= 0) old.DetachForMove(oldIndex);
            }
            base.InsertItem(Math.Min(index, Count), item);
            item.parentNode = owner;
            Changed();
        }

        private void DetachForMove(int index)
        {
            base.RemoveItem(index);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            RadTreeNode item = this[index];
            RadTreeView tv = owner.TreeView;
            base.RemoveItem(index);
            item.parentNode = null;
            if (tv != null) tv.OnNodeRemoved(item);
            Changed();
        }

        protected override void ClearItems()
        {
            RadTreeView tv = owner.TreeView;
            List<RadTreeNode> removed = new List<RadTreeNode>(this);
            base.ClearItems();
            foreach (RadTreeNode item in removed)
            {
                item.parentNode = null;
                if (tv != null) tv.OnNodeRemoved(item);
            }
            Changed();
        }

        protected override void SetItem(int index, RadTreeNode item)
        {
            RemoveAt(index);
            Insert(index, item);
        }

        private void Changed()
        {
            RadTreeView tv = owner.TreeView;
            if (tv != null) tv.OnNodesChanged();
        }
    }

    /// <summary>Arguments of tree events about one node.</summary>
    public partial class RadTreeViewEventArgs : EventArgs
    {
        public RadTreeViewEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    /// <summary>Arguments of tree events about one node that can be cancelled.</summary>
    public partial class RadTreeViewCancelEventArgs : System.ComponentModel.CancelEventArgs
    {
        public RadTreeViewCancelEventArgs(RadTreeNode node) { Node = node; }
        public RadTreeNode Node { get; private set; }
    }

    /// <summary>Arguments of the tree's drag events: the dragged node and the node it was dropped on.</summary>
    public partial class RadTreeViewDragEventArgs : RadTreeViewEventArgs
    {
        public RadTreeViewDragEventArgs(RadTreeNode node, RadTreeNode targetNode) : base(node) { TargetNode = targetNode; }
        public RadTreeNode TargetNode { get; private set; }
    }

    /// <summary>Arguments of NodeFormatting: the node and the element that shows it.</summary>
    public partial class TreeNodeFormattingEventArgs : EventArgs
    {
        public TreeNodeFormattingEventArgs(TreeNodeElement nodeElement) { NodeElement = nodeElement; }
        public TreeNodeElement NodeElement { get; private set; }
        public RadTreeNode Node { get { return NodeElement.Data; } }
    }

    public delegate void RadTreeViewEventHandler(object sender, RadTreeViewEventArgs e);
    public delegate void RadTreeViewCancelEventHandler(object sender, RadTreeViewCancelEventArgs e);
    public delegate void RadTreeViewDragEventHandler(object sender, RadTreeViewDragEventArgs e);
    public delegate void TreeNodeFormattingEventHandler(object sender, TreeNodeFormattingEventArgs e);
}
