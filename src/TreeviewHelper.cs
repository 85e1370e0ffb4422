namespace Obsalin
{
    using System.Collections.Generic;
    using System.Windows.Forms;

    public static class TreeviewHelper
    {
        /// <summary>
        /// Every node of the collection, each followed by its children.
        /// </summary>
        public static IEnumerable<TreeNode> Descendants(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in Descendants(node.Nodes))
                {
                    yield return child;
                }
            }
        }
    }
}
