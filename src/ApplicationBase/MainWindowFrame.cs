/*
 * Lays out the main window in code and, when it loads, builds the menu, the modules of every
 * company, the navigation bands and the company list, leaving the behaviour to virtual methods
 * that the program's own window overrides. Menu clicks, tree selections and the load itself all
 * end in MenuItem_Click(string, EventArgs), keyed by an ID string. SetupControl puts a module into
 * PanelModule, and SwitchTo later shows it alone and activates it. The data fields must be set
 * through the three-argument constructor before the window loads.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using DAL.Common.Forms;
using DAL.Masterdaten;

namespace ApplicationBase
{
    /// <summary>
    /// Frame of the main window: menu, navigation bar with a band per company, header, the module
    /// panel, status bar and the company box. The program's own window fills in the virtuals.
    /// </summary>
    public class MainWindowFrame : Form
    {
        protected DBAL.Database _Database;
        protected MasterDaten _MasterDaten;
        protected BenutzerItemView _BenutzerItemView;
        protected ApplicationControls _AktuelleControls;

        /// <summary>
        /// Bezeichnung -> ApplicationControls of that company.
        /// </summary>
        protected SortedList FirmenControls = new SortedList();
        protected ResourceManager IconResourceManager;
        protected XmlDocument MenuXML = new XmlDocument();
        protected XmlDocument OutlookBarXML = new XmlDocument();
        protected MainMenuToolBar MainMenuToolBar;
        protected Teslab.Outlookbar.OutlookBar OutlookBar = new Teslab.Outlookbar.OutlookBar();
        protected Label LabelHeader = new Label();
        protected Panel PanelModule = new Panel();
        protected StatusBar StatusBar = new StatusBar();
        protected ComboBox ComboBoxFirma = new ComboBox();

        #region Konstruktoren

        public MainWindowFrame()
        {
            Panel kopf = new Panel();
            kopf.Dock = DockStyle.Top;
            kopf.Height = 28;
            LabelHeader.Dock = DockStyle.Fill;
            LabelHeader.Font = new Font(Font.FontFamily, 11F, FontStyle.Bold);
            LabelHeader.TextAlign = ContentAlignment.MiddleLeft;
            ComboBoxFirma.Dock = DockStyle.Right;
            ComboBoxFirma.Width = 200;
            ComboBoxFirma.DropDownStyle = ComboBoxStyle.DropDownList;
            kopf.Controls.Add(LabelHeader);
            kopf.Controls.Add(ComboBoxFirma);
            PanelModule.Dock = DockStyle.Fill;
            OutlookBar.Dock = DockStyle.Left;
            OutlookBar.Width = 220;
            // Hands the name of the band now showing to OutlookbarChanged, so overrides react to
            // band switches by name.
            OutlookBar.BandChanged += delegate { OutlookbarChanged(OutlookBar.Bands[OutlookBar.CurrentBand].Name); };

            // PanelModule fills, so it is added first and docks last, taking what is left. The
            // status bar, added last, claims the bottom edge first, so the navigation bar runs the
            // full height above it and the header spans only the space to its right.
            Controls.Add(PanelModule);
            Controls.Add(kopf);
            Controls.Add(OutlookBar);
            Controls.Add(StatusBar);
            ClientSize = new Size(1024, 700);
            Text = "GalleLin";
        }

        public MainWindowFrame(DBAL.Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView)
            : this()
        {
            _Database = Database;
            _MasterDaten = MasterDaten;
            _BenutzerItemView = BenutzerItemView;
        }

        #endregion

        #region Methoden

        protected override void OnLoad(EventArgs e)
        {
            // MenuXML must already hold a loaded document here; with no root element,
            // DocumentElement is null and building the menu fails.
            MainMenuToolBar = new MainMenuToolBar(MenuXML.DocumentElement, new EventHandler(MenuItem_Click));
            Menu = MainMenuToolBar;
            // Modules are created per company before the bands are built and before the company
            // box is filled, so both can use what the overrides stored in FirmenControls.
            foreach (FirmaItemView f in _MasterDaten.Firmen)
                InitializeApplicationControls(f);
            InitializeOutlookbar();
            // FirmenControls is a SortedList, so the box lists the companies sorted by
            // Bezeichnung.
            foreach (string Bezeichnung in FirmenControls.Keys)
                ComboBoxFirma.Items.Add(Bezeichnung);
            // With no bands nothing is announced; otherwise the first band's name is passed once.
            if (OutlookBar.Bands.Count > 0)
                OutlookbarChanged(OutlookBar.Bands[0].Name);
            // Sends the pseudo-ID "MainWindow.Load" so overrides can do their start-up work; the
            // base method ignores it.
            MenuItem_Click("MainWindow.Load", EventArgs.Empty);
            base.OnLoad(e);
        }

        /// <summary>
        /// Shows the module of the key alone and activates it.
        /// </summary>
        protected void SwitchTo(ApplicationControls ac, object key, EventArgs e)
        {
            // If the key has no module, control is null: every panel control is hidden and the
            // call to Aktivieren then throws.
            ac.CurrentActiveControlKey = key;
            ControlBase control = ac.CurrentActiveControl;
            foreach (Control c in PanelModule.Controls)
                c.Visible = c == control;
            control.Aktivieren(e);
            LabelHeader.Text = GetHeaderText(control);
            UpdateMenuBarView(control);
        }

        /// <summary>
        /// Puts the module into the panel, hidden, and hooks Enter of it and its children.
        /// </summary>
        protected void SetupControl(ControlBase cb)
        {
            // Stays hidden until SwitchTo makes it the one visible module.
            cb.Visible = false;
            cb.Dock = DockStyle.Fill;
            PanelModule.Controls.Add(cb);
            EnterVerbinden(cb);
        }

        /// <summary>
        /// Hooks only the controls present at this moment; children added later get no Enter
        /// handler.
        /// </summary>
        private void EnterVerbinden(Control c)
        {
            c.Enter += new EventHandler(UpdateStatusToolBar);
            foreach (Control child in c.Controls)
                EnterVerbinden(child);
        }

        /// <summary>
        /// Click of a menu item: hands its ID on.
        /// </summary>
        protected void MenuItem_Click(object sender, EventArgs e)
        {
            // MainMenuToolBar stores each item's ID string in Tag.
            MenuItem_Click((string)((MenuItem)sender).Tag, e);
        }

        protected void TreeViewTreeViewAfterSelectHandler(object sender, TreeViewEventArgs e)
        {
            MenuItem_Click((string)e.Node.Tag, e);
        }

        protected void TreeViewClickHandler(object sender, EventArgs e)
        {
            // SelectedNode is null when nothing is selected, and the click is then dropped.
            TreeNode node = ((TreeView)sender).SelectedNode;
            if (node != null) MenuItem_Click((string)node.Tag, e);
        }

        #endregion

        #region Virtuelle Methoden

        protected virtual string GetSecurity(ApplicationControls ac)
        {
            return "";
        }

        protected virtual string GetHeaderText(ControlBase c)
        {
            return c.HeaderText;
        }

        protected virtual void InitializeApplicationControls(FirmaItemView f)
        {
        }

        protected virtual void InitializeOutlookbar()
        {
            // With nothing added by an override, the bar has no bands and OnLoad announces none.
            OutlookBar.Bands.Clear();
        }

        protected virtual void MenuItem_Click(string ID, EventArgs e)
        {
            // This is the only ID the base method handles.
            if (ID == "Datei.Beenden") Close();
        }

        protected virtual void OutlookbarChanged(string BandName)
        {
        }

        protected virtual void UpdateMenuBarView(ControlBase CurrentActiveControl)
        {
        }

        protected virtual void UpdateStatusToolBar(object sender, EventArgs e)
        {
            // Runs on Enter of any hooked module or child and writes the active module's header
            // into the status bar.
            if (_AktuelleControls != null && _AktuelleControls.CurrentActiveControl != null)
                StatusBar.Text = _AktuelleControls.CurrentActiveControl.HeaderText;
        }

        #endregion
    }
}
