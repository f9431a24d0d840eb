using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Bramero.Base.Controls
{
    /// <summary>A node of ARxTree; ARxItemKey is the key of the row it shows (kept across postbacks).</summary>
    public class ARxTreeNode : TreeNode
    {
        public ARxTreeNode() { }

        public ARxTreeNode(string text, string value) : base(text, value) { }

        public string ARxItemKey { get; set; }

        protected override object SaveViewState()
        {
            return new Pair(base.SaveViewState(), ARxItemKey);
        }

        protected override void LoadViewState(object state)
        {
            Pair p = state as Pair;
            if (p == null) { base.LoadViewState(state); return; }
            base.LoadViewState(p.First);
            ARxItemKey = (string)p.Second;
        }
    }

    public class ARxTreeNodeEventArg : EventArgs
    {
        public ARxTreeNodeEventArg(ARxTreeNode node) { Node = node; }
        public ARxTreeNode Node { get; private set; }
    }

    public delegate void ARxTreeNodeClickHandler(object sender, ARxTreeNodeEventArg e);

    /// <summary>A tree whose nodes carry row keys: ARxSelectedKeyValue selects by key; selecting a node also raises Click.
    /// ARxPKList names the key fields ("f1;f2;"). It scrolls in its ARxWidth x ARxHeight box.</summary>
    public class ARxTree : TreeView
    {
        public event ARxTreeNodeClickHandler Click;

        public string ARxPKList { get { return (string)ViewState["ARxPKList"] ?? ""; } set { ViewState["ARxPKList"] = value; } }
        public ScrollBars ARxScrollBars { get; set; }
        public Unit ARxWidth { get { return Width; } set { Width = value; } }
        public Unit ARxHeight { get { return Height; } set { Height = value; } }

        protected override TreeNode CreateNode()
        {
            return new ARxTreeNode();
        }

        /// <summary>The selected node's key; setting it selects the node with that key ("" clears the selection).</summary>
        public string ARxSelectedKeyValue
        {
            get
            {
                ARxTreeNode n = SelectedNode as ARxTreeNode;
                return n == null ? "" : n.ARxItemKey ?? "";
            }
            set
            {
                if (SelectedNode != null) SelectedNode.Selected = false;
                ARxTreeNode n = string.IsNullOrEmpty(value) ? null : Find(Nodes, value);
                if (n == null) return;
                n.Select();
                for (TreeNode p = n.Parent; p != null; p = p.Parent) p.Expand();
            }
        }

        private static ARxTreeNode Find(TreeNodeCollection nodes, string key)
        {
            foreach (TreeNode t in nodes)
            {
                ARxTreeNode n = t as ARxTreeNode;
                if (n != null && n.ARxItemKey == key) return n;
                n = Find(t.ChildNodes, key);
                if (n != null) return n;
            }
            return null;
        }

        /// <summary>Mono's Nodes.Clear() keeps the selected node; as in ASP.NET, a node no longer in the tree is not selected.</summary>
        public new TreeNode SelectedNode
        {
            get
            {
                TreeNode n = base.SelectedNode, root = n;
                while (root != null && root.Parent != null) root = root.Parent;
                return root != null && Nodes.Contains(root) ? n : null;
            }
        }

        // Mono's TreeNode.Select() raises SelectedNodeChanged; as in ASP.NET, only the user's click (the postback) does here.
        private bool posting;

        protected override void RaisePostBackEvent(string eventArgument)
        {
            posting = true;
            try { base.RaisePostBackEvent(eventArgument); }
            finally { posting = false; }
        }

        protected override void OnSelectedNodeChanged(EventArgs e)
        {
            if (!posting) return;
            base.OnSelectedNodeChanged(e);
            if (Click != null) Click(this, new ARxTreeNodeEventArg(SelectedNode as ARxTreeNode));
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (ARxScrollBars == ScrollBars.None) { base.Render(writer); return; }
            writer.Write("<div style=\"overflow:" + (ARxScrollBars == ScrollBars.Horizontal ? "auto hidden" : ARxScrollBars == ScrollBars.Vertical ? "hidden auto" : ARxScrollBars == ScrollBars.Both ? "scroll" : "auto") +
                (Width.IsEmpty ? "" : ";width:" + Width) + (Height.IsEmpty ? "" : ";height:" + Height) + "\">");
            base.Render(writer);
            writer.Write("</div>");
        }
    }
}
