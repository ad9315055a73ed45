using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

namespace ApplicationBase
{
    /// <summary>
    /// The main menu built from the menu XML; a click goes to the handler, the item's ID in its Tag.
    /// </summary>
    public class MainMenuToolBar : MainMenu
    {
        private readonly Hashtable _Items = new Hashtable();
        private readonly Hashtable _Elemente = new Hashtable();
        private readonly EventHandler _Click;

        #region Konstruktoren

        public MainMenuToolBar(XmlElement Menu, EventHandler Click)
        {
            _Click = Click;
            Aufbauen(MenuItems, Menu);
        }

        #endregion

        #region Methoden

        private void Aufbauen(System.Windows.Forms.Menu.MenuItemCollection Items, XmlElement Element)
        {
            foreach (XmlNode n in Element.ChildNodes)
            {
                XmlElement e = n as XmlElement;
                if (e == null) continue;
                string id = e.GetAttribute("ID");
                MenuItem mi = new MenuItem(e.GetAttribute("Text"));
                mi.Visible = e.GetAttribute("Visible") != "false";
                mi.Checked = e.GetAttribute("Checked") == "true";
                Aufbauen(mi.MenuItems, e);
                mi.Tag = id;
                if (mi.MenuItems.Count == 0)
                    mi.Click += _Click;
                Items.Add(mi);
                _Items[id] = mi;
                _Elemente[id] = e;
            }
        }

        public MenuItem FindItem(string ID)
        {
            return (MenuItem)_Items[ID];
        }

        /// <summary>
        /// Shows each item that has Rollen when it names the role and hides it otherwise; items
        /// without Rollen are left as they are.
        /// </summary>
        public void ApplySecurity(string Rolle)
        {
            foreach (DictionaryEntry de in _Elemente)
            {
                XmlElement e = (XmlElement)de.Value;
                if (e.HasAttribute("Rollen"))
                    ((MenuItem)_Items[de.Key]).Visible = MenuReader.IstErlaubt(e, Rolle);
            }
        }

        #endregion
    }
}
