/*
 * Loads two global-list XML files into side-by-side trees and highlights where their contents
 * differ. Each Browse button or file drop loads one tree and then reruns the comparison, which
 * fills a stack of differing nodes for each side in the shared NodeComparator. The Next and Prev
 * buttons move nodes between that stack and a history stack for the same side, selecting each node
 * and showing its path in the status bar. Expanding or collapsing a node in one tree repeats the
 * action on the node with the same path in the other tree.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace TFSGlobalListComparison
{
    public partial class Form1 : Form
    {
        #region Private Members

        /// <summary>
        /// History for the Prev buttons: each node shown with Next moves here, and Prev moves it
        /// back to the comparator's stack.
        /// </summary>
        private Stack<TreeNode> prevLeftStack = new Stack<TreeNode>();
        private Stack<TreeNode> prevRightStack = new Stack<TreeNode>();
        /// <summary>
        /// Expand and collapse are passed as delegates so one routine can mirror either action, and
        /// it tells them apart by comparing the delegate with naExpand.
        /// </summary>
        public delegate void NodeAction(TreeNode tn);
        NodeAction naExpand = expandNode;
        NodeAction naCollapse = collapseNode;
        /// <summary>
        /// One comparator serves both trees, and its dirty stacks are the Next queues that the
        /// click handlers read.
        /// </summary>
        NodeComparator nc = new NodeComparator();
        private static void expandNode(TreeNode tn)
        {
            tn.Expand();
        }
        private static void collapseNode(TreeNode tn)
        {
            tn.Collapse();
        }
        #endregion

        #region Constructors
        public Form1()
        {
            InitializeComponent();
        }

        #endregion

        #region Event Handlers

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// These four handlers mirror expand and collapse in both directions, and a mirrored event
        /// coming back stops in treeAction because the node is already in the wanted state.
        /// </summary>
        private void treeViewLeft_AfterExpand(object sender, TreeViewEventArgs e)
        {
            counterpartAction(e, treeViewRight, naExpand);
        }

        private void treeViewRight_AfterExpand(object sender, TreeViewEventArgs e)
        {
            counterpartAction(e, treeViewLeft, naExpand);
        }

        private void treeViewLeft_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            counterpartAction(e, treeViewRight, naCollapse);
        }

        private void treeViewRight_AfterCollapse(object sender, TreeViewEventArgs e)
        {
            counterpartAction(e, treeViewLeft, naCollapse);
        }

        private void btnSelectFile_Click(object sender, EventArgs e)
        {
            LocateFile(treeViewLeft, lblFileNameLeft);
        }

        private void btnSelectFileRight_Click(object sender, EventArgs e)
        {
            LocateFile(treeViewRight, lblFileNameRight);
        }
        #endregion

        #region Helpers

        internal void LocateFile(TreeView tv, Label lbl)
        {
            string fileName = FormHelper.GetFileName();
            DisplayFile(tv, lbl, fileName);
            // Clears the path of a node shown earlier, which no longer matches the comparison that
            // was just run.
            tssLabel.Text = string.Empty;
        }

        private void DisplayFile(TreeView tv, Label lbl, string fileName)
        {
            // A cancelled dialog returns null, so nothing is loaded and the current trees and
            // buttons stay as they are.
            if (!string.IsNullOrEmpty(fileName))
            {
                try
                {
                    XMLType xmlType = TreeHelper.GetLocalFile(tv, lbl, fileName);
                    // When the loader returns XMLType.None, no comparison runs and the navigation
                    // buttons keep their previous state.
                    if (xmlType != XMLType.None)
                    {
                        Compare(xmlType);
                    }
                }
                catch (Exception err)
                {
                    MessageBox.Show("An errror occurred:" + err.Message, Application.ProductName);
                }
            }
        }

        /// <summary>
        /// Compares only when both trees are loaded and have the same root text, since leaf paths
        /// are compared with the root included. Every load disables Prev and clears the history,
        /// so with roots that differ there is nothing left to step through.
        /// </summary>
        internal void Compare(XMLType type)
        {
            // CompareTrees replaces both stacks, so this clearing only matters when a tree is
            // empty or the roots differ; then both Next buttons end up disabled.
            nc.dirtyStackLeft.Clear();
            nc.dirtyStackRight.Clear();
            if (treeViewLeft.Nodes.Count > 0 && treeViewRight.Nodes.Count > 0 && treeViewLeft.Nodes[0].Text == treeViewRight.Nodes[0].Text)
            {
                nc.CompareTrees(treeViewLeft, treeViewRight, type);
            }
            btnNextLeft.Enabled = (nc.dirtyStackLeft.Count > 0);
            btnPrevLeft.Enabled = false;
            btnNextRight.Enabled = (nc.dirtyStackRight.Count > 0);
            btnPrevRight.Enabled = false;
            prevLeftStack.Clear();
            prevRightStack.Clear();
        }

        /// <summary>
        /// Searches only the top level, so only top-level nodes are mirrored. A node already in the
        /// wanted state is left alone, so the mirrored event coming back does not select the node
        /// in the tree it started from.
        /// </summary>
        internal void treeAction(TreeView tv, string path, NodeAction nodeAction)
        {
            if (tv.Nodes.Count > 0)
            {
                foreach (TreeNode item in tv.Nodes[0].Nodes)
                {
                    if (item.FullPath == path && item.IsExpanded != (nodeAction == naExpand))
                    {
                        tv.SelectedNode = item;
                        nodeAction(item);
                        break;
                    }
                }
            }
        }
 
        internal void counterpartAction(TreeViewEventArgs e, TreeView tv, NodeAction nodeAction)
        {
            // The event's node must already be in the state the action produces, expanded for
            // naExpand and collapsed for naCollapse, before anything is mirrored.
            bool treeMatch = (nodeAction == naExpand) ? e.Node.IsExpanded : !e.Node.IsExpanded;
            // Level 0 is the root, which is never mirrored; treeAction also matches only direct
            // children of the root.
            if (treeMatch && e.Node.Level > 0)
            {
                treeAction(tv, e.Node.FullPath, nodeAction);
            }
        }

        #endregion


        private void cms1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Any drag without files gets None, so the drop is refused and DragDrop is not raised.
        /// </summary>
        private void treeViewLeft_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void treeViewLeft_DragDrop(object sender, DragEventArgs e)
        {
            DragFileToOpen(e, treeViewLeft, lblFileNameLeft);
        }

        private void DragFileToOpen(DragEventArgs e, TreeView tv, Label lbl)
        {
            string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Only the first of several dropped files is loaded.
            string fileName = files[0];
            // File.Exists returns false for a folder, so a dropped directory is ignored.
            if (System.IO.File.Exists(fileName))
            {
                DisplayFile(tv, lbl, fileName);
            }
        }

        private void treeViewRight_DragEnter(object sender, DragEventArgs e)
        {
            // The check does not depend on which tree is the target, so the right tree reuses the
            // left one's handler.
            treeViewLeft_DragEnter(sender, e);
        }

        private void treeViewRight_DragDrop(object sender, DragEventArgs e)
        {
            DragFileToOpen(e, treeViewRight, lblFileNameRight);
        }

        /// <summary>
        /// Keeps the last node on the source stack: with A, B and C queued, three Next clicks show
        /// A, B, then C, and C stays queued so the stack is never empty.
        /// </summary>
        private TreeNode MoveBetweenStacks(Stack<TreeNode> srcStack, Stack<TreeNode> destStack)
        {
            TreeNode tn;
            if (srcStack.Count > 1)
            {
                tn = srcStack.Pop();
                destStack.Push(tn);
            }
            else
            {
                tn = srcStack.Peek();
            }
            return tn;

        }

        private void btnNextLeft_Click(object sender, EventArgs e)
        {
            // Computed before the move: with one node left, that node is shown and Next turns off.
            btnNextLeft.Enabled = (nc.dirtyStackLeft.Count > 1);
            TreeNode tn = MoveBetweenStacks(nc.dirtyStackLeft, prevLeftStack);
            ShowSelectedNode(treeViewLeft, tn);
            btnPrevLeft.Enabled = (prevLeftStack.Count > 0);
        }

        private void btnPrevLeft_Click(object sender, EventArgs e)
        {
            // With one node left in the history, Prev shows it without moving it and then turns
            // off.
            btnPrevLeft.Enabled = (prevLeftStack.Count > 1);
            TreeNode tn = MoveBetweenStacks(prevLeftStack, nc.dirtyStackLeft);
            ShowSelectedNode(treeViewLeft, tn);
            btnNextLeft.Enabled = (nc.dirtyStackLeft.Count > 0);
        }



        private void ShowSelectedNode(TreeView tv, TreeNode treeNode)
        {
            tv.SelectedNode = treeNode;
            tv.Focus();
            // The path is written to the shared status label for whichever tree is shown.
            tssLabel.Text = treeNode.FullPath;
        }

        private void btnNextRight_Click(object sender, EventArgs e)
        {
            btnNextRight.Enabled = (nc.dirtyStackRight.Count > 1);
            TreeNode tn = MoveBetweenStacks(nc.dirtyStackRight, prevRightStack);
            ShowSelectedNode(treeViewRight, tn);
            btnPrevRight.Enabled = (prevRightStack.Count > 0);
        }

        private void btnPrevRight_Click(object sender, EventArgs e)
        {
            btnPrevRight.Enabled = (prevRightStack.Count > 1);
            TreeNode tn = MoveBetweenStacks(prevRightStack, nc.dirtyStackRight);
            ShowSelectedNode(treeViewRight, tn);
            btnNextRight.Enabled = (nc.dirtyStackRight.Count > 0);
        }
    }
}
