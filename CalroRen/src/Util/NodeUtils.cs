using System;
using CalroRen;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace CalroRen.Util
{
    class NodeUtils
    {
        /// <summary>
        /// Parse the path into an array of strings, one for each node in the tree, where the first entry is a direct child of the TreeNodeCollection
        /// </summary>
        /// <param name="nodeCollection">The nodeCollection or WolfTree that represents all of the nodes defined in the WolfGUIDefinitions.xml</param>
        /// <param name="path">A path in the form of tagChild1.tagChild2.tagChild3 etc</param>
        /// <returns>Returns a WolfTreeNode node specified by the path, null if none exists.</returns>
        public static WolfTreeNode FindNodeFromPath(TreeNodeCollection nodeCollection, string path)
        {
            // Split keeps empty segments, so "a..b" or an empty path looks for a child whose Tag
            // is "" and normally returns null.
            string[] parts = path.Split(new char[] { '.' });
            WolfTreeNode node = null;

            // Each segment must match a direct child of the node found for the previous segment,
            // so "a.b" never finds "b" nested deeper under "a".
            foreach (string p in parts)
            {
                node = FindDirectChildNode(nodeCollection, p);

                if (node == null)
                    break;

                nodeCollection = node.Nodes;
            }

            return node;
        }

        /// <summary>
        /// Find the child node with the specified name in the passed TreeNodeCollection, returns null if it can't be found.   Only searches the nodes in nodeCollection, 
        /// ie, doesn't look through all children.
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="childName"></param>
        /// <returns></returns>
        public static WolfTreeNode FindDirectChildNode(TreeNodeCollection nodeCollection, string childName)
        {
            WolfTreeNode node = null;

            foreach (TreeNode n in nodeCollection)
            {
                // Matching is on Tag, not on the displayed Text, and is exact and case-sensitive;
                // the first match wins if tags repeat.
                if ((string)n.Tag == childName)
                {
                    // Every node in the collection is assumed to be a WolfTreeNode; any other
                    // TreeNode type whose tag matches makes this cast throw.
                    node = (WolfTreeNode)n;
                    break;
                }

            }

            return node;
        }

        /// <summary>
        /// Find the adjustable with the specified name in the passed treeNode, returns null if it can't be found.   Only searches the nodes of the node passed in.
        /// </summary>
        /// <param name="node"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static AdjustableDataItem FindAdjustable(WolfTreeNode node, string name)
        {
            AdjustableDataItem adj = null;

            foreach (AdjustableDataItem adjTmp in node.AdjustableItems)
            {
                if (adjTmp.Name == name)
                {
                    adj = adjTmp;
                    break;
                }
            }

            return adj;
        }

        /// <summary>
        /// Builds the full node path name starting at the passed node and moving up.  Name will be "this.parent.grandparent.etc".  If you need it joined
        /// by a different delimeter, specify the joiner string. 
        /// </summary>
        /// <param name="startingNode"></param>
        /// <param name="joiner"></param>
        /// <returns></returns>
        public static string BuildNodePathName(TreeNode startingNode, string joiner, string invalidCharsString = null)
        {
            TreeNode newNode = startingNode;
            // The starting node contributes its Text while every ancestor contributes its Tag, so
            // the result mixes display and internal names.
            string path = newNode.Text;

            if (invalidCharsString != null)
                path = RemoveInvalidCharacters(path, invalidCharsString);

            while (newNode.Parent != null)
            {
                string parentName = (string)newNode.Parent.Tag;
                if (invalidCharsString != null)
                    parentName = RemoveInvalidCharacters(parentName, invalidCharsString);

                // Ancestors are prepended, so for a node "C" under "B" under "A" with joiner "."
                // the result is "A.B.C", root first.
                string tempPath = parentName + joiner;

                path = tempPath + path;

                newNode = newNode.Parent;
            }
            return path;
        }

        public static string RemoveInvalidCharacters(string text, string invalidCharReplacement)
        {
            // Matches | \ / > < : * " ? and replaces each with the given string, so "a>b" with "_"
            // becomes "a_b".
            Regex r = new Regex("[\\|\\\\/><:\\*\"\\?]");  // Regex export invalid filename chars
            return r.Replace(text, invalidCharReplacement);
        }

        /// <summary>
        /// Updates nodeCount by the # of wolfItems in the nodes and all their children.
        /// </summary>
        /// <param name="nodes">All of the nodes defined in the WolfGUIDefinitions.xml file</param>
        /// <param name="nodeCount">The current count, initially 0 but returns the summed value</param>
        public static void CountAdjustables(TreeNodeCollection nodes, ref int nodeCount)
        {
            foreach (WolfTreeNode wtn in nodes)
            {
                foreach (AdjustableDataItem wa in wtn.AdjustableItems)
                {
                    // The self-assignment runs Offset's setter for every item, so counting also
                    // triggers whatever that setter does.
                    wa.Offset = wa.Offset;
                    nodeCount++;
                }

                CountAdjustables(wtn.Nodes, ref nodeCount);
            }

        }

        /// <summary>
        /// Attempts to find any Adjustable items that matches a Nasty name
        /// </summary>
        /// <param name="nodes"></param>
        /// <param name="strNastyName"></param>
        public static AdjustableDataItem FindAdjustableNasty(TreeNodeCollection nodes, string strNastyName)
        {
            AdjustableDataItem wtResult = null;
            foreach (WolfTreeNode node in nodes)
            {
                foreach (AdjustableDataItem adj in node.AdjustableItems)
                {
                    if (adj.NastyName == strNastyName)
                    {
                        wtResult = adj;
                        break;
                    }
                }
                if (wtResult != null)
                    break;
                
                // Checked after this node's own items, so a match here is found before later
                // siblings; a null result lets the loop go on to the next sibling.
                wtResult = FindAdjustableNasty(node.Nodes, strNastyName);
            }

            return wtResult;
        }

        /// <summary>
        /// Builds the string of the folder path complete with spaces between the > characters
        /// </summary>
        /// <param name="startingNode"></param>
        /// <returns></returns>
        public static string GetFolderString(TreeNode startingNode)
        {
            // With "A" > "B" > "C" this yields "A >> B >> C", with no character replacement.
            return BuildNodePathName(startingNode," >> ", null);
        }

    }
}
