/*
 * Drives the comparison form end to end. Each test gets a fresh, shown Form1 and writes XML into
 * its own temp folder. It loads that XML into the left or right tree through the form's private
 * DisplayFile, its drop handler or GetLocalFile. It then checks node text, back colours,
 * selection, status text and which stepping buttons are enabled. Helpers find controls by name,
 * resolve tree nodes by slash paths below the root, and close modal windows with a timer so
 * dialog-raising steps do not block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TFSGlobalListComparison.Tests
{
    /// <summary>
    /// Drives a real, shown Form1 through its own controls and handlers, one test a job, then the
    /// rules the jobs rest on. Needs a display: run under xvfb-run.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// The two global lists share Builds, with item 1.0 in common and 1.1 against 1.2
        /// differing. Teams exists only on the left and Areas only on the right, which gives one of
        /// each kind of difference.
        /// </summary>
        private const string LeftLists = "<GLOBALLISTS><GLOBALLIST name='Builds'><LISTITEM value='1.0'/><LISTITEM value='1.1'/></GLOBALLIST>"
            + "<GLOBALLIST name='Teams'><LISTITEM value='Red'/></GLOBALLIST></GLOBALLISTS>";
        /// <summary>
        /// Starts with an XML declaration, so the load paths are also run against a file with a
        /// prolog.
        /// </summary>
        private const string RightLists = "<?xml version='1.0'?><GLOBALLISTS><GLOBALLIST name='Builds'><LISTITEM value='1.0'/><LISTITEM value='1.2'/></GLOBALLIST>"
            + "<GLOBALLIST name='Areas'><LISTITEM value='Web'/></GLOBALLIST></GLOBALLISTS>";
        /// <summary>
        /// The {0} placeholder fills the only SUGGESTEDVALUES item, so formatting with different
        /// letters changes just that leaf while ALLOWEDVALUES keeps 'S' on both sides. Title
        /// carries a refname attribute and a HELPTEXT child; Size has neither.
        /// </summary>
        private const string Bug = "<witd:WITD xmlns:witd='urn:w'><WORKITEMTYPE name='Bug'><FIELDS>"
            + "<FIELD name='Title' refname='System.Title'><HELPTEXT>Short</HELPTEXT></FIELD>"
            + "<FIELD name='Size'><ALLOWEDVALUES><LISTITEM value='S'/></ALLOWEDVALUES><SUGGESTEDVALUES><LISTITEM value='{0}'/></SUGGESTEDVALUES></FIELD>"
            + "</FIELDS></WORKITEMTYPE></witd:WITD>";

        /// <summary>
        /// xUnit builds a new instance of the class for every test, so each test works on its own
        /// form.
        /// </summary>
        private readonly Form1 form = new Form1();
        /// <summary>
        /// Unique per-test folder; Write creates it on first use and Dispose removes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

        public Form1Tests()
        {
            // Shown because PerformClick only raises Click on a control that can be selected,
            // which needs the form visible.
            form.Show();
        }

        public void Dispose()
        {
            form.Dispose();
            // A test that never writes a file leaves no folder behind, hence the check before
            // deleting.
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches all nested containers and takes the first match; an unknown name throws
            // IndexOutOfRangeException rather than giving null.
            return (T)form.Controls.Find(name, true)[0];
        }

        private string Status
        {
            // The label item tssLabel of the status strip is where stepping writes the selected
            // node's path.
            get { return Find<StatusStrip>("ss1").Items["tssLabel"].Text; }
        }

        private TreeNode Node(string tree, string path)
        {
            // Paths are relative to the single root node: 'Size/SUGGESTEDVALUES/LISTITEM' goes
            // root, Size, SUGGESTEDVALUES, LISTITEM, looking up each segment with GetNode.
            TreeNode node = Find<TreeView>(tree).Nodes[0];
            foreach (string text in path.Split('/'))
            {
                node = node.Nodes.GetNode(text);
            }
            return node;
        }

        private string Write(string dir, string xml)
        {
            // Every file is named lists.xml, so only the subfolder tells files apart; the form's
            // label shows that folder plus the name, e.g. 'a\lists.xml'.
            string path = Path.Combine(folder, dir, "lists.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, xml);
            return path;
        }

        /// <summary>
        /// Loads a file the way Browse does once the dialog has given a name.
        /// </summary>
        private void Display(string side, string xml, string dir)
        {
            // DisplayFile is private, so it is reached by reflection. The side suffix picks the
            // control pair, e.g. 'Left' gives treeViewLeft and lblFileNameLeft.
            typeof(Form1).GetMethod("DisplayFile", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(form, new object[] { Find<TreeView>("treeView" + side), Find<Label>("lblFileName" + side), Write(dir, xml) });
        }

        private void LoadBoth(string left, string right)
        {
            // Separate folders keep the two sides from overwriting each other's file; loading the
            // right after the left is what triggers a comparison.
            Display("Left", left, "a");
            Display("Right", right, "b");
        }

        /// <summary>
        /// Runs the action while a timer closes the first other window that opens, and returns its caption.
        /// </summary>
        private string CloseDialogDuring(Action action)
        {
            string caption = null;
            // This is the Windows Forms timer, whose ticks run on the UI thread. They only fire
            // while the action is pumping messages, as a modal window does; if nothing modal
            // opens, the action returns first and the caption stays null.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        // Stopping before closing keeps a later tick from closing a second window.
                        timer.Stop();
                        caption = open.Text;
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return caption;
        }

        [Fact]
        public void StartShowsEmptyTreesAndDisabledSteppers()
        {
            Assert.Equal("TFS Comparison Tool", form.Text);
            Assert.NotNull(form.Icon);
            Assert.Empty(Find<TreeView>("treeViewLeft").Nodes);
            Assert.Empty(Find<TreeView>("treeViewRight").Nodes);
            Assert.Equal("Browse ...", Find<Button>("btnSelectFile").Text);
            Assert.Equal("Browse ...", Find<Button>("btnSelectFileRight").Text);
            // No differences exist before two files are loaded, so all four stepping buttons start
            // disabled.
            foreach (string name in new[] { "btnNextLeft", "btnPrevLeft", "btnNextRight", "btnPrevRight" })
            {
                Assert.False(Find<Button>(name).Enabled, name);
            }
        }

        [Fact]
        public void GlobalListFileFillsTreeAndLabel()
        {
            Display("Right", LeftLists, "team");
            TreeNode root = Find<TreeView>("treeViewRight").Nodes[0];
            Assert.Equal("Global List", root.Text);
            // Lists appear in document order under a fixed 'Global List' root.
            Assert.Equal(new[] { "Builds", "Teams" }, new[] { root.Nodes[0].Text, root.Nodes[1].Text });
            Assert.Equal("1.1", Node("treeViewRight", "Builds").Nodes[1].Text);
            Assert.Equal("team\\lists.xml", Find<Label>("lblFileNameRight").Text);

            // Comments between elements must not become nodes: Teams' first child is still the Red
            // item.
            string commented = Write("notes", "<GLOBALLISTS><!-- a --><GLOBALLIST name='Teams'><!-- b --><LISTITEM value='Red'/></GLOBALLIST></GLOBALLISTS>");
            Find<TreeView>("treeViewRight").GetLocalFile(Find<Label>("lblFileNameRight"), commented);
            Assert.Equal("Red", Node("treeViewRight", "Teams").Nodes[0].Text);
        }

        [Fact]
        public void WorkItemTypeFileShowsFieldsAttributesAndChildren()
        {
            Display("Left", string.Format(Bug, "M"), "a");
            TreeNode title = Node("treeViewLeft", "Title");
            // For a work item type, the root is the type name and fields hang straight under it.
            // So Title's parent is Bug, holding its two fields.
            Assert.Equal("Bug", title.Parent.Text);
            Assert.Equal(2, title.Parent.Nodes.Count);
            Assert.Equal(2, title.Nodes.Count);
            // The name attribute becomes the node text, while other attributes become "key =
            // 'value'" children listed before element children.
            Assert.Equal("refname = 'System.Title'", title.Nodes[0].Text);
            Assert.Equal("HELPTEXT", title.Nodes[1].Text);
            Assert.Equal("Short", title.Nodes[1].Nodes[0].Text);
            Assert.Equal("value = 'M'", Node("treeViewLeft", "Size/SUGGESTEDVALUES/LISTITEM").Nodes[0].Text);

            // A file with no namespace prefix and a comment inside FIELDS is still recognised as
            // WIT.
            string commented = Write("notes", "<WITD><WORKITEMTYPE name='Task'><FIELDS><!-- a --><FIELD name='Title'/></FIELDS></WORKITEMTYPE></WITD>");
            Assert.Equal(XMLType.WIT, Find<TreeView>("treeViewLeft").GetLocalFile(Find<Label>("lblFileNameLeft"), commented));
            Assert.Equal("Title", Node("treeViewLeft", "Title").Text);
        }

        [Fact]
        public void DroppedFileOpensOnlyTheFirstAndOnlyIfItExists()
        {
            MethodInfo drop = typeof(Form1).GetMethod("treeViewRight_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic);
            string missing = Path.Combine(folder, "missing.xml");
            string lists = Write("b", RightLists);
            Func<string[], DragEventArgs> dropOf = files =>
                new DragEventArgs(new DataObject(DataFormats.FileDrop, files), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.None);

            // With the missing path first the tree stays empty, so only the first dropped file is
            // tried and only if it exists.
            drop.Invoke(form, new object[] { form, dropOf(new[] { missing, lists }) });
            Assert.Empty(Find<TreeView>("treeViewRight").Nodes);

            drop.Invoke(form, new object[] { form, dropOf(new[] { lists, missing }) });
            Assert.Equal("Areas", Node("treeViewRight", "Areas").Text);
            Assert.Equal("b\\lists.xml", Find<Label>("lblFileNameRight").Text);
        }

        [Fact]
        public void BothTreesLoadedAreComparedAndMarked()
        {
            LoadBoth(LeftLists, RightLists);
            // Traced from the data: Builds holds a differing item so it is MistyRose, and 1.1 has
            // no match on the right so it is PaleGreen. Shared 1.0 stays unmarked, and Teams is
            // absent from the right, so it is Red.
            Assert.Equal(Color.MistyRose, Node("treeViewLeft", "Builds").BackColor);
            Assert.Equal(Color.PaleGreen, Node("treeViewLeft", "Builds/1.1").BackColor);
            Assert.NotEqual(Color.PaleGreen, Node("treeViewLeft", "Builds/1.0").BackColor);
            Assert.Equal(Color.Red, Node("treeViewLeft", "Teams").BackColor);
            Assert.Equal(Color.PaleGreen, Node("treeViewRight", "Builds/1.2").BackColor);
            Assert.Equal(Color.Red, Node("treeViewRight", "Areas").BackColor);
            Assert.True(Find<Button>("btnNextLeft").Enabled);
            Assert.True(Find<Button>("btnNextRight").Enabled);
        }

        [Fact]
        public void NextAndPrevStepThroughDifferences()
        {
            LoadBoth(LeftLists, RightLists);
            Button next = Find<Button>("btnNextLeft");
            Button prev = Find<Button>("btnPrevLeft");
            TreeView tree = Find<TreeView>("treeViewLeft");

            // Differences are visited in tree order, 1.1 then Teams, and the status shows each
            // full path joined by backslashes.
            next.PerformClick();
            Assert.Same(Node("treeViewLeft", "Builds/1.1"), tree.SelectedNode);
            Assert.Equal("Global List\\Builds\\1.1", Status);
            Assert.True(next.Enabled && prev.Enabled);

            next.PerformClick();
            Assert.Same(Node("treeViewLeft", "Teams"), tree.SelectedNode);
            Assert.Equal("Global List\\Teams", Status);
            // At the last difference Next disables, and back at the first Prev disables.
            Assert.False(next.Enabled);
            Assert.True(prev.Enabled);

            prev.PerformClick();
            Assert.Same(Node("treeViewLeft", "Builds/1.1"), tree.SelectedNode);
            Assert.False(prev.Enabled);
            Assert.True(next.Enabled);
            // Stepping the left side leaves the right side's buttons untouched.
            Assert.False(Find<Button>("btnPrevRight").Enabled);
        }

        [Fact]
        public void ExpandAndCollapseAreMirrored()
        {
            LoadBoth(LeftLists, RightLists);
            // Expanding or collapsing a node does the same to the node with the same path on the
            // other side.
            Node("treeViewLeft", "Builds").Expand();
            Assert.True(Node("treeViewRight", "Builds").IsExpanded);
            Node("treeViewRight", "Builds").Collapse();
            Assert.False(Node("treeViewLeft", "Builds").IsExpanded);
            // Teams has no counterpart, so nothing on the right changes.
            Node("treeViewLeft", "Teams").Expand();
            Assert.False(Node("treeViewRight", "Areas").IsExpanded);
        }

        [Fact]
        public void WorkItemCompareMarksAndSelectsTheLeafUnderItsOwnParent()
        {
            // Left suggests S and right suggests M, while both allow S.
            LoadBoth(string.Format(Bug, "S"), string.Format(Bug, "M"));
            TreeNode suggested = Node("treeViewLeft", "Size/SUGGESTEDVALUES/LISTITEM").Nodes[0];
            Assert.Equal(Color.PaleGreen, suggested.BackColor);
            Assert.Same(suggested, Find<TreeView>("treeViewLeft").SelectedNode);
            // The right also has an S, but under ALLOWEDVALUES, and the left suggested S is still
            // marked, so matches are sought only under the same parent. The first difference is
            // also selected without any click.
            Assert.NotEqual(Color.PaleGreen, Node("treeViewLeft", "Size/ALLOWEDVALUES/LISTITEM").Nodes[0].BackColor);
            Assert.Equal(Color.MistyRose, Node("treeViewLeft", "Size/SUGGESTEDVALUES").BackColor);
            Assert.NotEqual(Color.MistyRose, Node("treeViewLeft", "Size/ALLOWEDVALUES").BackColor);
        }

        [Fact]
        public void RootsThatDifferAreNotCompared()
        {
            // A global list against a work item type is not compared: no marks and no stepping.
            LoadBoth(LeftLists, string.Format(Bug, "S"));
            Assert.NotEqual(Color.Red, Node("treeViewLeft", "Teams").BackColor);
            Assert.False(Find<Button>("btnNextLeft").Enabled);
            Assert.False(Find<Button>("btnNextRight").Enabled);

            // Compare, step on the right, then load a mismatched root. The stepping state must
            // clear too, including Prev, which the step had enabled.
            Display("Right", RightLists, "d");
            Find<Button>("btnNextRight").PerformClick();
            Display("Right", string.Format(Bug, "S"), "c");
            Assert.False(Find<Button>("btnNextLeft").Enabled);
            Assert.False(Find<Button>("btnNextRight").Enabled);
            Assert.False(Find<Button>("btnPrevRight").Enabled);
        }

        [Fact]
        public void LoadingAgainClearsOldMarks()
        {
            LoadBoth(LeftLists, RightLists);
            Find<Button>("btnNextLeft").PerformClick();
            // Loading the left file on the right makes both sides equal, so earlier marks revert
            // to White and the buttons disable.
            Display("Right", LeftLists, "c");
            Assert.Equal(Color.White, Node("treeViewLeft", "Teams").BackColor);
            Assert.Equal(Color.White, Node("treeViewLeft", "Builds/1.1").BackColor);
            Assert.False(Find<Button>("btnNextLeft").Enabled);
            Assert.False(Find<Button>("btnPrevLeft").Enabled);
        }

        [Fact]
        public void BadInputLeavesTreeAsItWas()
        {
            TreeView tree = Find<TreeView>("treeViewLeft");
            Label label = Find<Label>("lblFileNameLeft");
            Display("Left", LeftLists, "a");

            // An empty path loads nothing and reports None.
            Assert.Equal(XMLType.None, tree.GetLocalFile(label, string.Empty));
            string broken = Write("broken", "<GLOBALLISTS><GLOBALLIST name='x'>");
            Assert.Throws<ApplicationException>(() => tree.GetLocalFile(label, broken));
            File.WriteAllText(broken, "<GLOBALLISTS/>");

            // Through DisplayFile the same kind of parse failure opens a window instead of
            // throwing. The Browse click opens a dialog that the timer closes without a file being
            // chosen.
            Assert.NotNull(CloseDialogDuring(() => Display("Left", "<GLOBALLISTS>", "bad")));
            Assert.NotNull(CloseDialogDuring(() => Find<Button>("btnSelectFile").PerformClick()));
            // Neither failure replaces the earlier tree or label text.
            Assert.Equal("Builds", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal("a\\lists.xml", label.Text);
        }
    }
}
