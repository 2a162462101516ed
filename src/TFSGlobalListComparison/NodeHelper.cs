/*
 * Provides extension methods that colour tree nodes by comparison result, find nodes by text or
 * full path, and reset the trees before a comparison. Lookups by text search only the children of
 * the root. Resetting collapses and recolours every node below the root but leaves the root itself
 * unchanged.
 */
using System.Windows.Forms;
using System.Drawing;

namespace TFSGlobalListComparison
{
    public static class NodeHelper
    {
        public static void MarkAsNew(this TreeNode tn)
        {
            tn.BackColor = Color.PaleGreen;
        }

        public static void MarkAsDirty(this TreeNode tn)
        {
            tn.BackColor = Color.MistyRose;
        }

        public static void MarkAsMissing(this TreeNode tn)
        {
            tn.BackColor = Color.Red;
        }
        public static void MarkReset(this TreeNode tn)
        {
            tn.BackColor = Color.White;
            tn.ForeColor = Color.Black;
        }
        /// <summary>
        /// Searches depth first for a descendant that matches both text and full path. On the way
        /// back from a match, each ancestor between this node and the match is marked dirty; this
        /// node itself is not marked.
        /// </summary>
        public static TreeNode GetNodeFromPath(this TreeNode node, string path, string text)
        {
            TreeNode nodeFound = null;
            foreach (TreeNode tn in node.Nodes)
            {
                if (tn.Text == text && tn.FullPath == path)
                {
                    return tn;
                }
                else if (tn.Nodes.Count > 0)
                {
                    nodeFound = tn.GetNodeFromPath(path, text);
                }
                if (nodeFound != null)
                {
                    tn.MarkAsDirty();
                    return nodeFound;
                }
            }
            return null;
        }

        public static TreeNode GetNode(this TreeNodeCollection nodes, string text)
        {
            foreach (TreeNode tn in nodes)
            {
                if (tn.Text == text)
                {
                    return tn;
                }
            }
            return null;
        }
        /// <summary>
        /// Requires a root node, and searches only its direct children.
        /// </summary>
        public static TreeNode GetNode(this TreeView tv, string text)
        {
            return tv.Nodes[0].Nodes.GetNode(text);
        }
        public static void ClearFormatting(this TreeNode tn)
        {
            foreach (TreeNode child in tn.Nodes)
            {
                ResetNode(child);
            }
        }

        /// <summary>
        /// Collapses the node before resetting its colours, then resets every descendant the same
        /// way.
        /// </summary>
        private static void ResetNode(this TreeNode node)
        {
            node.Collapse();
            node.MarkReset();
            node.ClearFormatting();
        }

        public static void ClearFormatting(this TreeView tv)
        {
            foreach (TreeNode item in tv.Nodes[0].Nodes)
            {
                if (item != null)
                {
                    item.ResetNode();
                }
            }
        }
    }
}
