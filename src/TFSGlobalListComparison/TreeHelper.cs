/*
 * Loads an XML file into a WinForms TreeView and reports whether it is a global list export or a
 * work item type definition. GetLocalFile parses the file, sets a label to the parent folder and
 * file name, clears the tree, and then picks the kind by whether the root element name contains
 * "GLOBALLISTS". It hands the document to ShowGlobalList or ShowWorkItem. ShowWorkItem locates
 * WORKITEMTYPE and FIELDS with FindNodeByName and renders each field through the recursive
 * ShowNode, while ShowGlobalList makes one branch per list with its item values as leaves.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace TFSGlobalListComparison
{
    /// <summary>
    /// Result of GetLocalFile; None is returned only when the file name is empty.
    /// </summary>
    public enum XMLType
    {
        GlobalList,
        WIT,
        None
    }

    public static class TreeHelper
    {

        /// <summary>
        /// An empty name returns None and leaves the tree and label untouched. Any failure while
        /// loading or rendering is rethrown as an ApplicationException whose message is the full
        /// text of the original exception. A file that fails to parse changes neither the label nor
        /// the tree, because both are changed only after Load succeeds.
        /// </summary>
        public static XMLType GetLocalFile(this TreeView tv, Label lbl, string fileName)
        {

            if (fileName != string.Empty)
            {
                //read the passed file 
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // Both the document and the reader have their resolver cleared, so DTDs and
                    // external entities are not fetched while parsing.
                    xmlDoc.XmlResolver = null;
                    // The reader is closed once the document is built, or when it fails, so the
                    // file is not left open.
                    using (XmlTextReader reader = new XmlTextReader(fileName))
                    {
                        reader.XmlResolver = null;
                        reader.Read();
                        xmlDoc.Load(reader);
                    }

                    FileInfo fi = new FileInfo(fileName);
                    // For example, C:\exports\lists.xml is shown as "exports\lists.xml".
                    lbl.Text = fi.Directory.Name + "\\" + fi.Name;


                    tv.Nodes.Clear();
                    // The match is case-sensitive and partial. Any other root is treated as a work
                    // item type, and WIT is returned even if ShowWorkItem adds nothing.
                    if (xmlDoc.DocumentElement.Name.Contains("GLOBALLISTS"))
                    {
                        ShowGlobalList(tv, xmlDoc);
                        return XMLType.GlobalList;
                    }
                    else
                    {
                        ShowWorkItem(tv, xmlDoc);
                        return XMLType.WIT;
                    }

                }

                catch (Exception ex)
                {
                    throw new ApplicationException(ex.ToString());
                }
            }
            return XMLType.None;
        }

        /// <summary>
        /// Shows the attribute as a leaf labelled like: name = 'value'.
        /// </summary>
        public static void AddChildNode(this TreeNode treeNode, XmlAttribute attr)
        {
            treeNode.Nodes.Add(new TreeNode(attr.Name + " = '" + attr.Value + "'"));
        }

        /// <summary>
        /// Adds the element's attributes as leaves first, then its children in order. Child
        /// elements become nodes labelled with their element name and are filled recursively with
        /// skipNameAttr false, so only the top call can hide "name". Text nodes become leaves
        /// holding their text, and comments, CDATA and other node types are dropped.
        /// </summary>
        public static void ShowNode(this XmlNode xmlElement, TreeNode treeNode, bool skipNameAttr)
        {

            XmlAttributeCollection attrColl = xmlElement.Attributes;
            foreach (XmlAttribute attr in attrColl)
            {
                if (skipNameAttr)
                {
                    if (attr.Name != "name")
                        AddChildNode(treeNode, attr);

                }
                else
                {
                    AddChildNode(treeNode, attr);
                }
            }

            XmlNodeList xnList = xmlElement.ChildNodes;
          
            foreach (XmlNode xn in xnList)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    TreeNode childNode = new TreeNode(xn.Name);
                    treeNode.Nodes.Add(childNode);
                    ShowNode(xn, childNode, false);
                }
                else if (xn.NodeType == XmlNodeType.Text)
                {
                    TreeNode childNode = new TreeNode(xn.InnerText);
                    treeNode.Nodes.Add(childNode);

                }

            }
        }

        /// <summary>
        /// Builds the same subtree as the three-argument overload, and its recursive calls go to
        /// that overload.
        /// </summary>
        public static void ShowNode(this XmlNode xmlElement, TreeNode treeNode, string path, bool skipNameAttr)
        {

            XmlAttributeCollection attrColl = xmlElement.Attributes;
            foreach (XmlAttribute attr in attrColl)
            {
                if (skipNameAttr)
                {
                    if (attr.Name != "name")
                        AddChildNode(treeNode, attr);

                }
                else
                {
                    AddChildNode(treeNode, attr);
                }
            }

            XmlNodeList xnList = xmlElement.ChildNodes;

            foreach (XmlNode xn in xnList)
            {
                if (xn.NodeType == XmlNodeType.Element)
                {
                    TreeNode childNode = new TreeNode(xn.Name);
                    treeNode.Nodes.Add(childNode);
                    ShowNode(xn, childNode, false);
                }
                else if (xn.NodeType == XmlNodeType.Text)
                {
                    TreeNode childNode = new TreeNode(xn.InnerText);
                    treeNode.Nodes.Add(childNode);

                }

            }
        }

        /// <summary>
        /// Searches direct children only, matches the name exactly and case-sensitively, returns
        /// the first match, and returns null when there is none.
        /// </summary>
        public static XmlNode FindNodeByName(this XmlNode element, string name)
        {
            foreach (XmlNode el in element.ChildNodes)
            {
                if (el.Name == name)
                {
                    return el;
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the work item type and its fields to the tree.
        /// </summary>
        /// <param name="tv">The tree to fill.</param>
        /// <param name="workItemXmlDoc">The loaded work item type definition.</param>
        public static void ShowWorkItem(this TreeView tv, XmlDocument workItemXmlDoc)
        {
        
            // WORKITEMTYPE must be a direct child of the root element; otherwise nothing is added
            // to the tree.
            XmlNode wiType = workItemXmlDoc.DocumentElement.FindNodeByName("WORKITEMTYPE");
            if (wiType != null)
            {
                //create the tree root node
                TreeNode rootNode = new TreeNode(wiType.Attributes["name"].Value);

                // go thru each fields and add it as child to root node
                XmlNode fields = wiType.FindNodeByName("FIELDS");
                if (fields != null)
                {
                    foreach (XmlNode fieldNode in fields.ChildNodes)
                    {
                        // Comments and other non-element children have null Attributes, hence the
                        // null-conditional access. Children without a name attribute are skipped.
                        XmlAttribute nameAttr = fieldNode.Attributes?["name"];
                        if (nameAttr != null)
                        {

                            TreeNode fieldTn = new TreeNode(nameAttr.Value);
                            rootNode.Nodes.Add(fieldTn);
                            // The name attribute is skipped because it is already the node's
                            // label.
                            fieldNode.ShowNode(fieldTn, true);
                        }
                    }
                }

                // root node expand
                rootNode.Expand();
                tv.Nodes.Add(rootNode);
            }


        }

        /// <summary>
        /// Adds each global list and its items to the tree.
        /// </summary>
        /// <param name="tv">The tree to fill.</param>
        /// <param name="globalListXmlDoc">The loaded global list export.</param>
        public static void ShowGlobalList(this TreeView tv, XmlDocument globalListXmlDoc)
        {

            // create the root node for Global Lists
            TreeNode treeNode = new TreeNode("Global List");

            // Each element child of the root becomes one list branch labelled with its name
            // attribute.
            foreach (XmlNode xnList in globalListXmlDoc.DocumentElement.ChildNodes)
            {
                // Comments and other nodes that are not lists are skipped.
                if (xnList.NodeType != XmlNodeType.Element)
                    continue;
                //Add node to our tree as a child node
                TreeNode glTn = new TreeNode(xnList.Attributes["name"].Value);

                foreach (XmlNode itemNode in xnList.ChildNodes)
                {
                    // Children without a value attribute are skipped, so a list with no valid
                    // items still appears as an empty branch.
                    XmlAttribute valueAttr = itemNode.Attributes?["value"];
                    if (valueAttr != null)
                    {

                        TreeNode itemTn = new TreeNode(valueAttr.Value);
                        glTn.Nodes.Add(itemTn);
                    }

                }
                // add child to the main node
                treeNode.Nodes.Add(glTn);
            }
            // expand the node to show by default
            treeNode.Expand();
            // The branch is expanded before it is added, so it appears open when the tree is
            // shown.
            tv.Nodes.Add(treeNode);
        }

    }
}
