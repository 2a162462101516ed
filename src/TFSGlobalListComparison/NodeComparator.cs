/*
 * Finds the leaves of one tree that are missing from the other tree and colours them. It runs the
 * search in both directions, and each direction's result becomes a stack that Form1 steps through.
 * Leaves are matched by their full path, which includes the root text, and both trees need a root
 * node.
 */
using System.Windows.Forms;
using System.Collections.Generic;

namespace TFSGlobalListComparison
{
    class NodeComparator
    {
        public Stack<TreeNode> dirtyStackLeft = new Stack<TreeNode>();
        public Stack<TreeNode> dirtyStackRight = new Stack<TreeNode>();

        public void CompareTrees(TreeView tvLeft, TreeView tvRight, XMLType xmlType)
        {
            NodeHelper.ClearFormatting(tvLeft);
            NodeHelper.ClearFormatting(tvRight);
            // For the WIT type, each differing node is also selected as it is found.
            bool select = (xmlType == XMLType.WIT);
            dirtyStackLeft = BuildStack(CompareNodes(tvLeft, tvRight, select));
            dirtyStackRight = BuildStack(CompareNodes(tvRight, tvLeft, select));
        }

        /// <summary>
        /// Pushes the list from its end backwards, so the first node found ends up on top and is
        /// popped first.
        /// </summary>
        private Stack<TreeNode> BuildStack(List<TreeNode> dirtyList)
        {
            Stack<TreeNode> dirtyStack = new Stack<TreeNode>();
            int lastIndex = dirtyList.Count - 1;
            for (int index = lastIndex; index > -1; index--)
            {
                dirtyStack.Push(dirtyList[index]);
            }
            return dirtyStack;
        }

        public List<TreeNode> CompareNodes(TreeView tvLeft, TreeView tvRight, bool select)
        {
            List<TreeNode> dirty = new List<TreeNode>();
            foreach (TreeNode tn in tvLeft.Nodes[0].Nodes)
            {
                List<string> listLeft = BuildList(tn);
                // Top-level nodes are paired by text. A left node with no partner is marked
                // missing as a whole, and its leaves are not compared.
                TreeNode tnRight = tvRight.GetNode(tn.Text);
                if (tnRight != null)
                {
                    List<string> listRight = BuildList(tnRight);
                    foreach (string path in listLeft)
                    {
                        if (!listRight.Contains(path))
                        {
                            // Takes the text after the last backslash, the default TreeView path
                            // separator, so "Root\L1\Item" gives "Item".
                            string text = path.Substring(path.LastIndexOf('\\') + 1);
                            TreeNode node = tn.GetNodeFromPath(path, text);
                            dirty.Add(node);
                            if (select)
                            {
                                tvLeft.SelectedNode = node;
                            }
                            // The missing leaf is marked new; the top-level node on each side is
                            // marked dirty, as are the leaf's ancestors in between, which
                            // GetNodeFromPath marks.
                            node.MarkAsNew();
                            tn.MarkAsDirty();
                            tnRight.MarkAsDirty();
                        }
                    }
                }
                else
                {
                    tn.MarkAsMissing();
                    dirty.Add(tn);
                }
            }

            return dirty;
        }

        public List<string> BuildList(TreeNode node)
        {
            List<string> list = new List<string>();
            BuildPathList(list, node);
            return list;
        }
        /// <summary>
        /// Adds only leaves, depth first; a branch adds no entry of its own, and a node with no
        /// children counts as a leaf.
        /// </summary>
        public static void BuildPathList(List<string> list, TreeNode tn)
        {
            foreach (TreeNode child in tn.Nodes)
            {
                if (child.Nodes.Count == 0)
                {
                    list.Add(child.FullPath);
                }
                else
                {
                    BuildPathList(list, child);
                }
            }
        }


    }
}
