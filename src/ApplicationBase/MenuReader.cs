using System.Windows.Forms;
using System.Xml;

namespace ApplicationBase
{
    /// <summary>
    /// Reads the menu XML: nested &lt;Item ID=".." Text=".." Rollen=".."&gt;.
    /// </summary>
    public class MenuReader
    {
        /// <summary>
        /// Whether the role may see the item: an item without Rollen is for everyone.
        /// </summary>
        public static bool IstErlaubt(XmlElement Item, string Rolle)
        {
            if (!Item.HasAttribute("Rollen")) return true;
            foreach (string r in Item.GetAttribute("Rollen").Split(','))
                if (r.Trim() == Rolle) return true;
            return false;
        }

        /// <summary>
        /// Gives { root } with a node (Tag = ID) for each item that the role may see.
        /// </summary>
        public static TreeNode[] CreateTreeViewItems(TreeNode root, XmlElement element, string Rolle)
        {
            foreach (XmlNode n in element.ChildNodes)
            {
                XmlElement item = n as XmlElement;
                if (item == null || !IstErlaubt(item, Rolle)) continue;
                TreeNode node = new TreeNode(item.GetAttribute("Text"));
                node.Tag = item.GetAttribute("ID");
                CreateTreeViewItems(node, item, Rolle);
                root.Nodes.Add(node);
            }
            return new TreeNode[] { root };
        }
    }
}
