/*
 * Builds the main window for several companies. InitializeApplicationControls creates, for each
 * company, a FirmenDaten object and a FirmaControls set of screens keyed by FirmaControl, and
 * stores it in FirmenControls under the company name. InitializeOutlookbar adds one band per
 * stored company, and MenuItem_Click maps menu and tree IDs to those screens through SwitchTo. A
 * company change from the combo box or the outlook bar goes through ChangeFirma, which sets
 * _AktuelleControls, static report values, menu security and the matching band. UpdateMenuBarView
 * then shows or hides special entries from the company's project switches and role.
 */
using System;
using System.Windows.Forms;
using DAL.Common.Forms;
using DAL.Masterdaten;
using DAL;
using Common = DAL.Common;

namespace GalleLin
{
	/// <summary>
	/// Main window that ties company data, screens, the main menu and the outlook bar together.
	/// Most members override hooks of MainWindowFrame, and the base class decides when they are
	/// called.
	/// </summary>
	public class MainWindow : ApplicationBase.MainWindowFrame
    {
        /// <summary>
        /// Parameterless constructor. It loads no menu XML, sets no icon resources and does not
        /// subscribe to the company combo box, so an instance made this way has no menu or company
        /// switching from this class.
        /// </summary>
        public MainWindow()
        {
        }

        /// <summary>
        /// Loads the menu definitions and hooks up company switching; the database, master data and
        /// user view are handed to the base frame.
        /// </summary>
        public MainWindow(DBAL.Database Database, MasterDaten MasterDaten, BenutzerItemView BenutzerItemView)
            : base(Database, MasterDaten, BenutzerItemView)
        {
            // Names of embedded manifest resources in the executing assembly; they must match the
            // resource names exactly, because GetManifestResourceStream finds resources by full
            // name.
            string XMLMenuFile = "ML_Soft.MainMenu.xml";
            string XMLOutlookFile = "ML_Soft.Outlookbar.xml";

            // Base name of the icon resource set, looked up in the entry assembly rather than the
            // executing assembly.
            string iconResourcesName = "ML_Soft.MenuIcons";
            this.IconResourceManager = new System.Resources.ResourceManager(iconResourcesName, System.Reflection.Assembly.GetEntryAssembly());
            //Menü initialisieren
            this.MenuXML.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(XMLMenuFile));
            // MenuXML and OutlookBarXML must be loaded here, because InitializeOutlookbar later
            // builds the tree from OutlookBarXML.DocumentElement.
            this.OutlookBarXML.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(XMLOutlookFile));
            // Choosing another company in the combo box goes to ChangeFirma(object, EventArgs),
            // which passes the item text on as the company name.
            base.ComboBoxFirma.SelectedIndexChanged += new EventHandler(ChangeFirma);
        }

        /// <summary>
        /// Returns the user role of the company whose controls are passed in. The role string is
        /// used to filter the menu and the outlook tree. ac must be a FirmaControls; otherwise the
        /// 'as' cast yields null and reading FirmenDaten throws.
        /// </summary>
        protected override String GetSecurity(ApplicationBase.ApplicationControls ac)
        {
            FirmaControls fc = ac as FirmaControls;
            return fc.FirmenDaten.Benutzerrolle;
        }
        /// <summary>
        /// Builds the window title from the base text, the current company name and the licence
        /// text. Example: base text "X", company "A", licence text "L" give "X - A L". The text
        /// uses _AktuelleControls, not the control passed in, so it follows whichever company is
        /// current.
        /// </summary>
        protected override String GetHeaderText(ControlBase c)
        {
            FirmaControls fc = _AktuelleControls as FirmaControls;
            string HeaderString = base.GetHeaderText(c) + " - " + fc.FirmenDaten.Bezeichnung;
            HeaderString += " " + fc.FirmenDaten.Lizenz.LizenzText;
            return HeaderString;
        }
        /// <summary>
        /// Creates the data object and every screen for one company and registers the set under the
        /// company name. Every screen gets the same FirmenDaten instance, so they all share the
        /// company's tables, user and settings.
        /// </summary>
        protected override void InitializeApplicationControls(FirmaItemView f)
        {
            FirmaControls fc = new FirmaControls();
            // Table names come from the company item: a table prefix plus the address, article,
            // constants and text block tables, so each company can work on its own set of tables.
            DAL.Common.Tabellennamen tabellennamen = new DAL.Common.Tabellennamen(f.TabellenPräfix, f.Adresstabelle, f.Artikeltabelle, f.Konstantentabelle, f.Textbausteintabelle);
            fc.FirmenDaten = new DAL.Firmendaten.FirmenDaten(this._Database, f, tabellennamen, _MasterDaten, this._BenutzerItemView.Benutzername);

            // Role "*" stops here before any screen is created or registered. Such a company never
            // enters FirmenControls, so it gets no outlook band and ChangeFirma cannot select it.
            if (fc.FirmenDaten.Benutzerrolle == "*") return;

            // From here, each screen is stored under its FirmaControl key. MenuItem_Click later
            // switches to these same keys, so a key used there must be filled here.
            fc[FirmaControl.Berechtigungen] = new DAL.Berechtigungen.Forms.BerechtigungenControl(fc.FirmenDaten);
            fc[FirmaControl.Konstanten] = new DAL.Konstante.Forms.KonstanteControl(fc.FirmenDaten);

            fc[FirmaControl.AuftragsbearbeitungEinstellungen] = new DAL.Konfiguration.Forms.Auftragsbearbeitung(fc.FirmenDaten);
            fc[FirmaControl.BelegnummernEinstellungen] = new DAL.Konfiguration.Forms.Belegnummern(fc.FirmenDaten);
            fc[FirmaControl.BelegdruckEinstellungen] = new DAL.Konfiguration.Forms.Belegdruck(fc.FirmenDaten);
            fc[FirmaControl.FormulartexteEinstellungen] = new DAL.Konfiguration.Forms.FormulartexteControl(fc.FirmenDaten);
            fc[FirmaControl.FremdsprachenFormulartexteEinstellungen] = new DAL.Konfiguration.Forms.FremdSprachenFormularTexteControl(fc.FirmenDaten);
            fc[FirmaControl.TagesabschlussEinstellungen] = new DAL.Konfiguration.Forms.TagesabschlussControl(fc.FirmenDaten);

            fc[FirmaControl.Kontakte] = new DAL.Kontakt.Forms.KontakteControl(fc.FirmenDaten);
            fc[FirmaControl.Artikel] = new DAL.Artikel.Forms.ArtikelControl(fc.FirmenDaten);
            fc[FirmaControl.Textbausteine] = new DAL.Textbausteine.Forms.TextbausteineControl(fc.FirmenDaten);
            fc[FirmaControl.Einkaufskonditionen] = new DAL.Einkaufskonditionen.Forms.EinkaufskonditionenControl(fc.FirmenDaten);
            fc[FirmaControl.Verkaufskonditionen] = new DAL.Verkaufskonditionen.Forms.VerkaufskonditionenControl(fc.FirmenDaten);
            fc[FirmaControl.Vertreterprovisionen] = new DAL.Vertreterprovisionen.Forms.VertreterprovisionenControl(fc.FirmenDaten);
            fc[FirmaControl.Rechnungsanschriften] = new DAL.Rechnungsanschrift.Forms.RechnungsanschriftControl(fc.FirmenDaten);

            fc[FirmaControl.Stammdaten_ArtikelPreisAenderung] = new DAL.Stammdaten.Forms.ArtikelPreisAenderung(fc.FirmenDaten);
            fc[FirmaControl.ArtikelVerkaufspreisliste] = new DAL.Artikel.Forms.Verkaufspreisliste(fc.FirmenDaten);
            fc[FirmaControl.ArtikelEtiketten] = new DAL.Artikel.Forms.Etikettendrucken(fc.FirmenDaten);
            fc[FirmaControl.Konstantenliste] = new DAL.Konstante.Forms.KonstanteDruckControl(fc.FirmenDaten);

            fc[FirmaControl.Aktivitäten] = new DAL.Aktivitäten.Forms.AktivitätenControl(fc.FirmenDaten);

            // AuftragControl serves several document kinds; the Kopfzeilenart argument picks
            // quotes here, and invoices, material slips and orders further down.
            fc[FirmaControl.Angebotsbearbeitung] = new DAL.Auftrag.Forms.AuftragControl(fc.FirmenDaten, Common.Kopfzeilenart.Angebot);
            fc[FirmaControl.Angebot_Schnellerfassung] = new DAL.Auftrag.Forms.AngebotSchnellerfassungControl(fc.FirmenDaten);
            fc[FirmaControl.Angebotkopieren] = new DAL.Auftrag.Forms.KopfzeileKopierenControl(fc.FirmenDaten, Common.Kopfzeilenart.Angebot);
            fc[FirmaControl.AngebotArchivieren] = new DAL.Auftrag.Forms.KopfzeileArchivierenControl(fc.FirmenDaten, Common.Kopfzeilenart.Angebot);
            fc[FirmaControl.Auftragserstellung] = new DAL.Auftrag.Forms.AngebotAuftragserstellungControl(fc.FirmenDaten);
            fc[FirmaControl.Angebotslisten] = new DAL.Auftrag.Forms.AngebotsListenControl(fc.FirmenDaten);
            // Stapeldruck and Wiederholungsdruck keys are shared by quotes, orders and purchasing.
            // MenuItem_Click tells them apart for Wiederholungsdruck by passing a
            // WiederholungsdruckEventArg with the document type instead of the menu event args.
            fc[FirmaControl.Stapeldruck] = new DAL.Auftrag.Forms.StapeldruckControl(fc.FirmenDaten);
            fc[FirmaControl.Wiederholungsdruck] = new DAL.Auftrag.Forms.WiederholungsdruckControl(fc.FirmenDaten);

            fc[FirmaControl.Auftragsbearbeitung] = new DAL.Auftrag.Forms.AuftragControl(fc.FirmenDaten, Common.Kopfzeilenart.Rechnung);
            fc[FirmaControl.RESchnellerfassung] = new DAL.Auftrag.Forms.RESchnellerfassungControl(fc.FirmenDaten);
            fc[FirmaControl.Auftragkopieren] = new DAL.Auftrag.Forms.KopfzeileKopierenControl(fc.FirmenDaten, Common.Kopfzeilenart.Rechnung);
            fc[FirmaControl.AuftragArchivieren] = new DAL.Auftrag.Forms.KopfzeileArchivierenControl(fc.FirmenDaten, Common.Kopfzeilenart.Rechnung);
            // Open items, dunning and summary invoice screens are taken from
            // DAL.Auftragsbearbeitung directly, not from a Forms sub-namespace.
            fc[FirmaControl.OffenePosten] = new DAL.Auftragsbearbeitung.OffenePostenControl(fc.FirmenDaten);
            fc[FirmaControl.Mahnungsdruck] = new DAL.Auftragsbearbeitung.MahnungDruckControl(fc.FirmenDaten);
            fc[FirmaControl.Auftragslisten] = new DAL.Auftrag.Forms.AuftragsListenControl(fc.FirmenDaten);
            fc[FirmaControl.Stapeldruck] = new DAL.Auftrag.Forms.StapeldruckControl(fc.FirmenDaten);
            fc[FirmaControl.Wiederholungsdruck] = new DAL.Auftrag.Forms.WiederholungsdruckControl(fc.FirmenDaten);
            fc[FirmaControl.Rechnungsjournal] = new DAL.Rechnungsjournal.Forms.RechnungsjournalControl(fc.FirmenDaten);
            fc[FirmaControl.ZusammenfassendeRechnungDrucken] = new DAL.Auftragsbearbeitung.ZusammenfassendeRechnungDruckControl(fc.FirmenDaten);
            fc[FirmaControl.Fakturierungsfreigabe] = new DAL.Auftrag.Forms.FakturierungsfreigabeControl(fc.FirmenDaten);
            fc[FirmaControl.Tagesabschluss] = new DAL.Auftrag.Forms.TagesabschlussControl(fc.FirmenDaten);
            fc[FirmaControl.Fibu] = new DAL.Auftrag.Forms.FibuControl(fc.FirmenDaten);

            // Material slip editing reuses AuftragControl with Kopfzeilenart.Materialzettel.
            fc[FirmaControl.Materialerfassung_Bearbeiten] = new DAL.Auftrag.Forms.AuftragControl(fc.FirmenDaten, Common.Kopfzeilenart.Materialzettel);
            fc[FirmaControl.Materialerfassung_PreiseAktualisieren] = new DAL.Auftrag.Forms.MaterialPreiseAktualisierenControl(fc.FirmenDaten);
            fc[FirmaControl.Materialerfassung_Auftragserstellung] = new DAL.Auftrag.Forms.MaterialscheinAuftragserstellungControl(fc.FirmenDaten);
            fc[FirmaControl.Materialerfassung_Drucken] = new DAL.Auftrag.Forms.MaterialListenControl(fc.FirmenDaten);

            fc[FirmaControl.Bestellinformationen] = new DAL.Artikel.Forms.ArtikelinfoControl(fc.FirmenDaten);
            fc[FirmaControl.Bestellvorschlag] = new DAL.Bestellwesen.Forms.BestellvorschlagControl(fc.FirmenDaten);
            // Purchase order editing reuses AuftragControl with Kopfzeilenart.Bestellung.
            fc[FirmaControl.Bestellbearbeitung] = new DAL.Auftrag.Forms.AuftragControl(fc.FirmenDaten, Common.Kopfzeilenart.Bestellung);
            fc[FirmaControl.Bestelllisten] = new DAL.Bestellwesen.Forms.BestellListenControl(fc.FirmenDaten);
            fc[FirmaControl.Wiederholungsdruck] = new DAL.Auftrag.Forms.WiederholungsdruckControl(fc.FirmenDaten);

            fc[FirmaControl.Lagerbewegungen] = new DAL.Lagerbuchhaltung.Forms.LagerbewegungsControl(fc.FirmenDaten);
            fc[FirmaControl.Stücklängen] = new DAL.Lagerbuchhaltung.Forms.StücklängenControl(fc.FirmenDaten);
            fc[FirmaControl.Lagerliste] = new DAL.Statistik.Forms.LagerlisteControl(fc.FirmenDaten);
            fc[FirmaControl.Lagerbewegungsliste] = new DAL.Statistik.Forms.Lagerbewegungsliste (fc.FirmenDaten);

            fc[FirmaControl.Inventur_Artikelbestand] = new DAL.Inventur.Forms.ArtikelbestandControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_Erfassung] = new DAL.Inventur.Forms.InventurControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_NegativBestandNull] = new DAL.Inventur.Forms.NegativBestandNullControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_Abwertung] = new DAL.Inventur.Forms.InventurAbwertungControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_Artikelbestandliste] = new DAL.Inventur.Forms.ArtikelbestandlisteControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_Inventurliste] = new DAL.Inventur.Forms.InventurlisteControl(fc.FirmenDaten);
            fc[FirmaControl.Inventur_Löschen] = new DAL.Inventur.Forms.InventurLöschenControl(fc.FirmenDaten);

            fc[FirmaControl.Artikelstatistik] = new DAL.Statistik.Forms.Artikelstatistik(fc.FirmenDaten);
            fc[FirmaControl.Kundenstatistik] = new DAL.Statistik.Forms.Kundenstatistik(fc.FirmenDaten);
            fc[FirmaControl.Provisionsabrechnung] = new DAL.Statistik.Forms.ProvisionsabrechnungControl(fc.FirmenDaten);
            fc[FirmaControl.Statistik_Export] = new DAL.Statistik.Forms.CSVExportControl(fc.FirmenDaten);

            fc[FirmaControl.Import] = new DAL.ImportExport.Forms.ImportControl(fc.FirmenDaten);
            fc[FirmaControl.ExportStammdaten] = new DAL.ImportExport.Forms.ExportControl(fc.FirmenDaten);
            fc[FirmaControl.ExportSerienbriefdatei] = new DAL.ImportExport.Forms.ExportSerienbriefControl(fc.FirmenDaten);
            fc[FirmaControl.ExportAdressendatei] = new DAL.ImportExport.Forms.ExportAdressendateiControl(fc.FirmenDaten);
            fc[FirmaControl.ExportScannerArtikeldatei] = new DAL.ImportExport.Forms.ExportScannerArtikelstammControl(fc.FirmenDaten);

            // The backup screen gets the database and master data taken from FirmenDaten, not the
            // FirmenDaten object itself like the other screens.
            fc[FirmaControl.DatenbankSicherung] = new DAL.Masterdaten.Forms.SicherungControl(fc.FirmenDaten.Database, fc.FirmenDaten.MasterDaten);
            // The screens under the Diverses keys are always created; UpdateMenuBarView decides
            // whether their menu entries are visible.
            fc[FirmaControl.Diverses_MoosburgerExcelVerarbeitung] = new DAL.Diverses.Forms.MoosburgerExcelVerarbeitung(fc.FirmenDaten);
            fc[FirmaControl.Diverses_BarcodeCS1504Einlesen] = new DAL.Diverses.Forms.BarcodeCS1504Einlesen(fc.FirmenDaten);
            fc[FirmaControl.Diverses_CocaColaStatistik] = new DAL.Statistik.Forms.CocaColaStatistik(fc.FirmenDaten);
            fc[FirmaControl.Diverses_CheckDatabase] = new DAL.Diverses.Forms.CheckDatabaseControl(fc.FirmenDaten);
            fc[FirmaControl.Diverses_DatabaseTools] = new DAL.Diverses.Forms.DatabaseTools(fc.FirmenDaten);

            // Overview screens are created for every company, but their menu entries are only
            // shown when the Diverses switch contains DEBUG.
            fc[FirmaControl.ÜbersichtRechnungsjournal] = new DAL.Rechnungsjournal.Forms.RechnungsjournalÜbersichtControl(fc.FirmenDaten);
            fc[FirmaControl.ÜbersichtKundenkonten] = new DAL.Rechnungsjournal.Forms.KundenkontenÜbersichtControl(fc.FirmenDaten);
            fc[FirmaControl.ÜbersichtOffenePosten] = new DAL.Rechnungsjournal.Forms.OffenePostenÜbersichtControl(fc.FirmenDaten);
            fc[FirmaControl.ÜbersichtProvisionen] = new DAL.Rechnungsjournal.Forms.ProvisionenÜbersichtControl(fc.FirmenDaten);
            fc[FirmaControl.ÜbersichtLagerbewegungen] = new DAL.Lagerbuchhaltung.Forms.LagerbewegungenÜbersichtControl(fc.FirmenDaten);
            fc[FirmaControl.ÜbersichtInventur] = new DAL.Inventur.Forms.InventurÜbersichtControl(fc.FirmenDaten);



            //Beziehungen zwischen den Controls herstellen
            fc.CurrentActiveControlKey = FirmaControl.Kontakte;

            // Each screen goes through the base SetupControl. This has to run after all screens
            // are created, because AllControls holds only the entries assigned so far.
            foreach (ControlBase cb in fc.AllControls)
                base.SetupControl(cb);

            // These casts rely on the exact types assigned above for the Aktivitäten and Kontakte
            // keys; a different type there would throw InvalidCastException at this point.
            DAL.Aktivitäten.Forms.AktivitätenControl activitiesControl = (DAL.Aktivitäten.Forms.AktivitätenControl)fc[FirmaControl.Aktivitäten];
            DAL.Kontakt.Forms.KontakteControl adressenControl = (DAL.Kontakt.Forms.KontakteControl)fc[FirmaControl.Kontakte];

            // Selecting an activity in the activity screen notifies the contact screen.
            activitiesControl.AktivitätSelected += new EventHandler(adressenControl.AktivitätSelected);

            // The contact screen's embedded activity list forwards its forward and backward
            // navigation to the activity screen, so both screens move through the same activity
            // list.
            adressenControl.AktivitätenControl.ForwardActivity += new EventHandler(activitiesControl.ExternForwardActivity_Click);
            adressenControl.AktivitätenControl.BackwardActivity += new EventHandler(activitiesControl.ExternBackwardActivity_Click);

            // Registers the set under the company name. That name also names the outlook band and
            // is the key ChangeFirma compares; two companies with the same name would share one
            // entry, and the later one replaces the earlier.
            base.FirmenControls[f.Bezeichnung] = fc;
        }
        /// <summary>
        /// Adds one outlook bar band per registered company, each holding its own tree menu, after
        /// the base bands are built.
        /// </summary>
        protected override void InitializeOutlookbar()
        {
            base.InitializeOutlookbar();

            // Only companies registered by InitializeApplicationControls get a band, so a company
            // whose role is "*" has none.
            foreach (FirmaControls FC in this.FirmenControls.Values)
            {
                TreeView tv = new TreeView();
                // TreeView
                tv.BorderStyle = BorderStyle.None;
                tv.Dock = DockStyle.Fill;
                // ImageIndex -1 means tree nodes show no image by default; only the root node sets
                // index 0 below.
                tv.ImageIndex = -1;
                tv.Name = "TreeView";
                tv.SelectedImageIndex = -1;
                tv.Size = new System.Drawing.Size(292, 266);
                tv.TabIndex = 0;

                // The tree items are built under this root node from the OutlookBarXML definition.
                TreeNode rootNode = new TreeNode("GALLELIN");
                rootNode.ImageIndex = 0;
                rootNode.SelectedImageIndex = 0;

                // The company's role is passed to the menu reader and stored in the band, so each
                // band's tree can differ by role.
                String security = GetSecurity(FC);

                TreeNode[] tns = ApplicationBase.MenuReader.CreateTreeViewItems(rootNode, this.OutlookBarXML.DocumentElement, security);

                tv.Nodes.AddRange(tns);

                // Tree selection and clicks go to the base handlers, which are expected to turn a
                // node into a menu ID for MenuItem_Click.
                tv.AfterSelect += new TreeViewEventHandler(base.TreeViewTreeViewAfterSelectHandler);
                tv.Click += new EventHandler(base.TreeViewClickHandler);
                tv.CollapseAll();
                // The band is named with the company name. ChangeFirma finds bands by this name,
                // and OutlookbarChanged passes it back as a company name.
                Teslab.Outlookbar.OutlookBarBand obb = new Teslab.Outlookbar.OutlookBarBand(FC.FirmenDaten.Bezeichnung, security, tv);
                base.OutlookBar.Bands.Add(obb);
            }
        }
        /// <summary>
        /// Dispatches a menu or tree ID to an action. Most IDs switch the current company's screen
        /// set to one FirmaControl key; IDs not listed here go to the base class.
        /// </summary>
        protected override void MenuItem_Click(String ID, EventArgs e)
        {
            switch (ID)
            {
                // The window's load event is handled like the address menu entry, so the contact
                // screen is shown first.
                case "MainWindow.Load":
                    goto case "Stammdaten.Adressen";
                case "Datei.Drucken":
                    // Printing is offered only for screens flagged Printable; such a screen must
                    // also be a ControlPrint, or the cast throws.
                    if (_AktuelleControls.CurrentActiveControl.Printable)
                        ((ControlPrint)_AktuelleControls.CurrentActiveControl).Print(this, null);
                    break;
                case "Datei.Seitenansicht":
                    if (_AktuelleControls.CurrentActiveControl.Printable)
                        ((ControlPrint)_AktuelleControls.CurrentActiveControl).PrintPreview(this, null);
                    break;
                // Printer selection is stored per company, because the dialog receives the company
                // name.
                case "Datei.Druckereinstellungen":
                    new DAL.Common.Forms.PrinterSelectDialog(((FirmaControls)_AktuelleControls).FirmenDaten.Bezeichnung).ShowDialog();
                    break;
                case "Datei.LokaleEinstellungen":
                    new DAL.Common.Forms.LocalSettingsDialog(((FirmaControls)_AktuelleControls).FirmenDaten).ShowDialog();
                    break;
                // Toggles the check mark and sets the contact filter: checked shows all addresses
                // (KontakteItemView.AlleAdressen), unchecked limits to the logged-in user of the
                // current company.
                case "Ansicht.Aktivitäten":
                    {
                        MenuItem mi = base.MainMenuToolBar.FindItem(ID);
                        mi.Checked = !mi.Checked;
                        DAL.Firmendaten.FirmenDaten fd = ((FirmaControls)_AktuelleControls).FirmenDaten;
                        fd.Benutzerfilter = mi.Checked ? DAL.Kontakt.KontakteItemView.AlleAdressen : fd.Benutzer;
                    }
                    break;
                // Toggles the check mark and shows or hides the outlook bar to match it.
                case "Ansicht.Navigationsleiste":
                    {
                        MenuItem mi = base.MainMenuToolBar.FindItem(ID);
                        mi.Checked = !mi.Checked;
                        base.OutlookBar.Visible = mi.Checked;
                    }
                    break;

                case "Stammdaten.Konfiguration.Berechtigungen":
                    SwitchTo(_AktuelleControls, FirmaControl.Berechtigungen, e);
                    break;
                case "Stammdaten.Konfiguration.Konstanten":
                    SwitchTo(_AktuelleControls, FirmaControl.Konstanten, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.Auftragsbearbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.AuftragsbearbeitungEinstellungen, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.Belegnummern":
                    SwitchTo(_AktuelleControls, FirmaControl.BelegnummernEinstellungen, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.Belegdruck":
                    SwitchTo(_AktuelleControls, FirmaControl.BelegdruckEinstellungen, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.Formulartexte":
                    SwitchTo(_AktuelleControls, FirmaControl.FormulartexteEinstellungen, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.FremdSprachenFormulartexte":
                    SwitchTo(_AktuelleControls, FirmaControl.FremdsprachenFormulartexteEinstellungen, e);
                    break;
                case "Stammdaten.Konfiguration.Programmeinstellungen.Tagesabschluss":
                    SwitchTo(_AktuelleControls, FirmaControl.TagesabschlussEinstellungen, e);
                    break;
                case "Stammdaten.Adressen":
                    SwitchTo(_AktuelleControls, FirmaControl.Kontakte, e);
                    break;
                case "Stammdaten.Artikel":
                    SwitchTo(_AktuelleControls, FirmaControl.Artikel, e);
                    break;
                case "Stammdaten.Textbausteine":
                    SwitchTo(_AktuelleControls, FirmaControl.Textbausteine, e);
                    break;
                case "Stammdaten.Einkaufskonditionen":
                    SwitchTo(_AktuelleControls, FirmaControl.Einkaufskonditionen, e);
                    break;
                case "Stammdaten.Verkaufskonditionen":
                    SwitchTo(_AktuelleControls, FirmaControl.Verkaufskonditionen, e);
                    break;
                case "Stammdaten.Vertreterprovisionen":
                    SwitchTo(_AktuelleControls, FirmaControl.Vertreterprovisionen, e);
                    break;
                case "Stammdaten.Rechnungsanschriften":
                    SwitchTo(_AktuelleControls, FirmaControl.Rechnungsanschriften, e);
                    break;
                case "Stammdaten.Drucken.Artikelverkaufspreisliste":
                    SwitchTo(_AktuelleControls, FirmaControl.ArtikelVerkaufspreisliste, e);
                    break;
                case "Stammdaten.Drucken.ArtikelEtiketten":
                    SwitchTo(_AktuelleControls, FirmaControl.ArtikelEtiketten, e);
                    break;
                case "Stammdaten.Drucken.Konstantenliste":
                    SwitchTo(_AktuelleControls, FirmaControl.Konstantenliste, e);
                    break;
                case "Stammdaten.ArtikelPreisAenderung":
                    SwitchTo(_AktuelleControls, FirmaControl.Stammdaten_ArtikelPreisAenderung, e);
                    break;
                case "Aktivitätenverwaltung":
                    SwitchTo(_AktuelleControls, FirmaControl.Aktivitäten, e);
                    break;
                // The group entry opens the same editing screen as its first sub-entry.
                case "Angebote":
                    goto case "Angebote.Bearbeitung";
                case "Angebote.Bearbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.Angebotsbearbeitung, e);
                    break;
                case "Angebote.Schnellerfassung.Angebote":
                    SwitchTo(_AktuelleControls, FirmaControl.Angebot_Schnellerfassung, e);
                    break;
                case "Angebote.Kopieren":
                    SwitchTo(_AktuelleControls, FirmaControl.Angebotkopieren, e);
                    break;
                case "Angebote.Archivverwaltung":
                    SwitchTo(_AktuelleControls, FirmaControl.AngebotArchivieren, e);
                    break;
                case "Angebote.Auftragserstellung":
                    SwitchTo(_AktuelleControls, FirmaControl.Auftragserstellung, e);
                    break;
                case "Angebote.Listendruck":
                    SwitchTo(_AktuelleControls, FirmaControl.Angebotslisten, e);
                    break;
                case "Angebote.Stapeldruck":
                    SwitchTo(_AktuelleControls, FirmaControl.Stapeldruck, e);
                    break;
                case "Angebote.Wiederholungsdruck":
                    // Reprint uses a WiederholungsdruckEventArg carrying Belegart.Angebot, so the
                    // shared reprint screen knows which document type to list.
                    SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new DAL.Auftrag.Forms.WiederholungsdruckEventArg(DAL.Konfiguration.Belegart.Angebot));
                    break;
                // The group entry opens the same editing screen as its first sub-entry.
                case "Aufträge":
                    goto case "Aufträge.Bearbeitung";
                case "Aufträge.Bearbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.Auftragsbearbeitung, e);
                    break;
                case "Aufträge.Schnellerfassung.Rechnung":
                    SwitchTo(_AktuelleControls, FirmaControl.RESchnellerfassung, e);
                    break;
                case "Aufträge.Kopieren":
                    SwitchTo(_AktuelleControls, FirmaControl.Auftragkopieren, e);
                    break;
                case "Aufträge.Archivverwaltung":
                    SwitchTo(_AktuelleControls, FirmaControl.AuftragArchivieren, e);
                    break;
                case "Aufträge.OffenePosten":
                    SwitchTo(_AktuelleControls, FirmaControl.OffenePosten, e);
                    break;
                case "Aufträge.Mahnungsdruck":
                    SwitchTo(_AktuelleControls, FirmaControl.Mahnungsdruck, e);
                    break;
                case "Aufträge.Listendruck":
                    SwitchTo(_AktuelleControls, FirmaControl.Auftragslisten, e);
                    break;
                case "Aufträge.Stapeldruck":
                    SwitchTo(_AktuelleControls, FirmaControl.Stapeldruck, e);
                    break;
                case "Aufträge.Wiederholungsdruck":
                    // Same shared reprint screen, here with Belegart.Rechnung.
                    SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new DAL.Auftrag.Forms.WiederholungsdruckEventArg(DAL.Konfiguration.Belegart.Rechnung));
                    break;
                case "Aufträge.Rechnungsjournal":
                    SwitchTo(_AktuelleControls, FirmaControl.Rechnungsjournal, e);
                    break;
                case "Aufträge.ZusammenfassendeRechnungdruck":
                    SwitchTo(_AktuelleControls, FirmaControl.ZusammenfassendeRechnungDrucken, e);
                    break;
                case "Aufträge.Fakturierungsfreigabe":
                    SwitchTo(_AktuelleControls, FirmaControl.Fakturierungsfreigabe, e);
                    break;
                case "Aufträge.Tagesabschluss":
                    SwitchTo(_AktuelleControls, FirmaControl.Tagesabschluss, e);
                    break;
                case "Aufträge.Fibu":
                    SwitchTo(_AktuelleControls, FirmaControl.Fibu, e);
                    break;
                case "Materialerfassung.Bearbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Bearbeiten, e);
                    break;
                case "Materialerfassung.PreiseAktualisieren":
                    SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_PreiseAktualisieren, e);
                    break;
                case "Materialerfassung.Auftragserstellung":
                    SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Auftragserstellung, e);
                    break;
                case "Materialerfassung.Drucken.Materialscheine":
                    SwitchTo(_AktuelleControls, FirmaControl.Materialerfassung_Drucken, e);
                    break;
                case "Bestellwesen.ArtikelBestellInformationen":
                    SwitchTo(_AktuelleControls, FirmaControl.Bestellinformationen, e);
                    break;
                case "Bestellwesen.Bestellvorschlag":
                    SwitchTo(_AktuelleControls, FirmaControl.Bestellvorschlag, e);
                    break;
                case "Bestellwesen.Bearbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.Bestellbearbeitung, e);
                    break;
                case "Bestellwesen.Drucken.OffeneBestellungen":
                    SwitchTo(_AktuelleControls, FirmaControl.Bestelllisten, e);
                    break;
                case "Bestellwesen.Wiederholungsdruck":
                    // Same shared reprint screen, here with Belegart.Bestellung.
                    SwitchTo(_AktuelleControls, FirmaControl.Wiederholungsdruck, new DAL.Auftrag.Forms.WiederholungsdruckEventArg(DAL.Konfiguration.Belegart.Bestellung));
                    break;
                case "Lagerbuchhaltung.Erfassen":
                    SwitchTo(_AktuelleControls, FirmaControl.Lagerbewegungen, e);
                    break;
                case "Lagerbuchhaltung.Bearbeitung.Stücklängen":
                    SwitchTo(_AktuelleControls, FirmaControl.Stücklängen, e);
                    break;
                case "Lagerbuchhaltung.Lagerbestandsliste":
                    SwitchTo(_AktuelleControls, FirmaControl.Lagerliste, e);
                    break;
                case "Lagerbuchhaltung.Lagerbewegungsliste":
                    SwitchTo(_AktuelleControls, FirmaControl.Lagerbewegungsliste, e);
                    break;
                case "Inventur.AbspeichernArtikelbestand":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Artikelbestand, e);
                    break;
                case "Inventur.Inventurmengenerfassung":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Erfassung, e);
                    break;
                case "Inventur.MinusBestandNull":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_NegativBestandNull, e);
                    break;
                case "Inventur.Inventurabwertung":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Abwertung, e);
                    break;
                case "Inventur.Drucken.Artikelbestand":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Artikelbestandliste, e);
                    break;
                case "Inventur.Drucken.Inventurliste":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Inventurliste, e);
                    break;
                case "Inventur.Löschen":
                    SwitchTo(_AktuelleControls, FirmaControl.Inventur_Löschen, e);
                    break;
                case "Statistik.KundenStatistik":
                    SwitchTo(_AktuelleControls, FirmaControl.Kundenstatistik, e);
                    break;
                case "Statistik.Provisionsabrechnung":
                    SwitchTo(_AktuelleControls, FirmaControl.Provisionsabrechnung, e);
                    break;
                case "Statistik.ArtikelStatistik":
                    SwitchTo(_AktuelleControls, FirmaControl.Artikelstatistik, e);
                    break;
                case "Statistik.Statistikdaten.exportieren":
                    SwitchTo(_AktuelleControls, FirmaControl.Statistik_Export, e);
                    break;
                case "Diverses.DatenImport.Stammdaten.Import":
                    SwitchTo(_AktuelleControls, FirmaControl.Import, e);
                    break;
                case "Diverses.DatenImport.MoosburgerExcelVerarbeitung":
                    SwitchTo(_AktuelleControls, FirmaControl.Diverses_MoosburgerExcelVerarbeitung, e);
                    break;
                case "Diverses.DatenImport.BarcodeCS1504Einlesen":
                    SwitchTo(_AktuelleControls, FirmaControl.Diverses_BarcodeCS1504Einlesen, e);
                    break;
                case "Diverses.DatenExport.Stammdaten.Export":
                    SwitchTo(_AktuelleControls, FirmaControl.ExportStammdaten, e);
                    break;
                case "Diverses.DatenExport.Serienbriefdatei":
                    SwitchTo(_AktuelleControls, FirmaControl.ExportSerienbriefdatei, e);
                    break;
                case "Diverses.DatenExport.Adressendatei":
                    SwitchTo(_AktuelleControls, FirmaControl.ExportAdressendatei, e);
                    break;
                case "Diverses.DatenExport.ScannerArtikeldatei":
                    SwitchTo(_AktuelleControls, FirmaControl.ExportScannerArtikeldatei, e);
                    break;
                 case "Diverses.DatenExport.CocaColaStatistik":
                    SwitchTo(_AktuelleControls, FirmaControl.Diverses_CocaColaStatistik, e);
                    break;
                case "Diverses.DatenbankSicherung":
                    SwitchTo(_AktuelleControls, FirmaControl.DatenbankSicherung, e);
                    break;
                case "Diverses.CheckDatabase":
                    SwitchTo(_AktuelleControls, FirmaControl.Diverses_CheckDatabase, e);
                    break;
                case "Diverses.DatabaseTools":
                    SwitchTo(_AktuelleControls, FirmaControl.Diverses_DatabaseTools, e);
                    break;
                case "Übersicht.Rechnungsjournal":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtRechnungsjournal, e);
                    break;
                case "Übersicht.Kundenkonten":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtKundenkonten, e);
                    break;
                case "Übersicht.OffenePosten":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtOffenePosten, e);
                    break;
                case "Übersicht.Provisionen":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtProvisionen, e);
                    break;
                case "Übersicht.Lagerbewegungen":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtLagerbewegungen, e);
                    break;
                case "Übersicht.Inventur":
                    SwitchTo(_AktuelleControls, FirmaControl.ÜbersichtInventur, e);
                    break;
                // Unknown IDs go to the base class, which can handle general entries not listed
                // here.
                default:
                    base.MenuItem_Click(ID, e);
                    break;
            }
        }
        /// <summary>
        /// A band change in the outlook bar is treated as a company change, because each band
        /// carries the company name.
        /// </summary>
        protected override void OutlookbarChanged(String BandName)
        {
            ChangeFirma(BandName);
        }
        /// <summary>
        /// Combo box handler. Senders that are not a ComboBox are ignored; otherwise the selected
        /// item's text is used as the company name.
        /// </summary>
        void ChangeFirma (object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if (cb == null) return;
            ChangeFirma(cb.SelectedItem.ToString());
        }
        /// <summary>
        /// Makes the named company current. It sets static report and data filter values, shows the
        /// licence message, applies menu security, reopens the company's last screen and selects
        /// the matching outlook band. An unknown name changes nothing.
        /// </summary>
        public void ChangeFirma(String Bezeichnung)
        {
            foreach (FirmaControls FC in this.FirmenControls.Values)
            {
                // Company names are compared exactly, with case; only the entry with the same
                // Bezeichnung is used.
                if (FC.FirmenDaten.Bezeichnung != Bezeichnung) continue;

                // These are static fields shared by all reports and data reads, so they must be
                // reset on every company change or the previous company's values stay in effect.
                DAL.Common.Reports.MLReport.Firmenbezeichnung = FC.FirmenDaten.Bezeichnung;
                DAL.Common.Reports.MLReport.Lizenznehmer = FC.FirmenDaten.Lizenz.Lizenznehmer;
                DAL.Common.Reports.MLReport.Lizenziert = FC.FirmenDaten.Lizenz.Lizenziert;
                DAL.Stammdaten.DatenEinlesenBegrenzung.Datum.Ab = FC.FirmenDaten.DatenEinlesenAbAnzeigen;
                // From here on, every handler that reads _AktuelleControls acts on this company.
                _AktuelleControls = FC;

                DAL.Masterdaten.Lizenz l = FC.FirmenDaten.Lizenz;
                // The licence message appears on every switch to a company whose licence text is
                // not empty.
                if (l.LizenzText != "")
                {
                    string LicenceMessage =
                            l.Firmenbezeichnung + "\n" +
                            l.LizenzText;

                    MessageBox.Show(LicenceMessage, "Lizenzinformation", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // Menu security is applied before the screen switch, so the menu matches the new
                // company's role.
                base.MainMenuToolBar.ApplySecurity(this.GetSecurity(_AktuelleControls));
                // CurrentActiveControlKey starts as Kontakte and otherwise holds the last key used
                // for this company, so switching back returns to that screen. The event args are
                // null here.
                SwitchTo(_AktuelleControls, _AktuelleControls.CurrentActiveControlKey, null);
                // If the current band already carries this company's name, the method ends here.
                // Otherwise the first band with that name is selected.
                if (base.OutlookBar.Bands[base.OutlookBar.GetCurrentBand()].Name == Bezeichnung) return;
                for (int i = 0; i < base.OutlookBar.Bands.Count; i++)
                {
                    if (base.OutlookBar.Bands[i].Name == Bezeichnung)
                    {
                        base.OutlookBar.SetCurrentBand(i);
                        break;
                    }
                }
            }
        }
        /// <summary>
        /// Sets which menu entries are enabled or visible for the current screen and company. Print
        /// and preview follow the screen's Printable flag; special entries follow the company's
        /// project switches and role.
        /// </summary>
        protected override void UpdateMenuBarView(ControlBase CurrentActiveControl)
        {
            base.MainMenuToolBar.FindItem("Datei.Drucken").Enabled = CurrentActiveControl.Printable;
            base.MainMenuToolBar.FindItem("Datei.Seitenansicht").Enabled = CurrentActiveControl.Printable;

            // The project switches and role come from the current company, not from the control
            // passed in.
            FirmaControls FC = _AktuelleControls as FirmaControls;
            DAL.Firmendaten.FirmenDaten fd = FC.FirmenDaten;

            // The overview entries are shown only by the DEBUG switch below; they are hidden first,
            // so that they do not stay visible for a company without it.
            base.MainMenuToolBar.FindItem("Übersicht.Rechnungsjournal").Visible = false;
            base.MainMenuToolBar.FindItem("Übersicht.Kundenkonten").Visible = false;
            base.MainMenuToolBar.FindItem("Übersicht.OffenePosten").Visible = false;
            base.MainMenuToolBar.FindItem("Übersicht.Provisionen").Visible = false;
            base.MainMenuToolBar.FindItem("Übersicht.Lagerbewegungen").Visible = false;
            base.MainMenuToolBar.FindItem("Übersicht.Inventur").Visible = false;

            // Project switches are matched as substrings. "ILAM" shows all four special entries
            // and takes precedence over "MOOSBURGER", which shows only its own. Every branch sets
            // all four, so changing company hides the entries the new company does not use.
            if(fd.Projektschalter(DAL.Konstante.ProjektschalterID.Diverses).IndexOf("ILAM") != -1)
            {
                base.MainMenuToolBar.FindItem("Diverses.DatenImport.MoosburgerExcelVerarbeitung").Visible = true;
                base.MainMenuToolBar.FindItem("Diverses.DatenImport.BarcodeCS1504Einlesen").Visible = true;
                base.MainMenuToolBar.FindItem("Diverses.DatenExport.ScannerArtikeldatei").Visible = true;
                base.MainMenuToolBar.FindItem("Diverses.DatenExport.CocaColaStatistik").Visible = true;
            }
            else if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Diverses).IndexOf("MOOSBURGER") != -1)
            {
                base.MainMenuToolBar.FindItem("Diverses.DatenImport.MoosburgerExcelVerarbeitung").Visible = true;
                base.MainMenuToolBar.FindItem("Diverses.DatenImport.BarcodeCS1504Einlesen").Visible = false;
                base.MainMenuToolBar.FindItem("Diverses.DatenExport.ScannerArtikeldatei").Visible = false;
                base.MainMenuToolBar.FindItem("Diverses.DatenExport.CocaColaStatistik").Visible = false;
            }
            else
            {
                // Outside ILAM and MOOSBURGER, the Moosburger import stays hidden unless the role
                // "D" branch below shows it.
                base.MainMenuToolBar.FindItem("Diverses.DatenImport.MoosburgerExcelVerarbeitung").Visible = false;
                // The barcode entry depends on the Diverses switch, while the scanner and beverage
                // entries below read the Textbaustein switch.
                if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Diverses).IndexOf("CS1504") != -1)
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenImport.BarcodeCS1504Einlesen").Visible = true;
                }
                else
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenImport.BarcodeCS1504Einlesen").Visible = false;
                }

                if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Textbaustein).IndexOf("SCANNER") != -1)
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.ScannerArtikeldatei").Visible = true;
                }
                else
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.ScannerArtikeldatei").Visible = false;
                }

                //Menüeintrag Coca Cola Statistikdaten exportieren nur sichtbar bei Getränke
                if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Textbaustein).IndexOf("GETRÄNKE") != -1)
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.CocaColaStatistik").Visible = true;
                }
                else
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.CocaColaStatistik").Visible = false;
                }

                // Role "D" runs after the switch checks and turns all four special entries on,
                // whatever the switches set. It applies only in this branch; under ILAM or
                // MOOSBURGER the role is not checked.
                if (fd.Benutzerrolle == "D")
                {
                    base.MainMenuToolBar.FindItem("Diverses.DatenImport.MoosburgerExcelVerarbeitung").Visible = true;
                    base.MainMenuToolBar.FindItem("Diverses.DatenImport.BarcodeCS1504Einlesen").Visible = true;
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.ScannerArtikeldatei").Visible = true;
                    base.MainMenuToolBar.FindItem("Diverses.DatenExport.CocaColaStatistik").Visible = true;
                }

                // DEBUG shows the overview entries hidden above. The check is reached only when
                // neither ILAM nor MOOSBURGER is set.
                if (fd.Projektschalter(DAL.Konstante.ProjektschalterID.Diverses).IndexOf("DEBUG") != -1)
                {
                    base.MainMenuToolBar.FindItem("Übersicht.Rechnungsjournal").Visible = true;
                    base.MainMenuToolBar.FindItem("Übersicht.Kundenkonten").Visible = true;
                    base.MainMenuToolBar.FindItem("Übersicht.OffenePosten").Visible = true;
                    base.MainMenuToolBar.FindItem("Übersicht.Provisionen").Visible = true;
                    base.MainMenuToolBar.FindItem("Übersicht.Lagerbewegungen").Visible = true;
                    base.MainMenuToolBar.FindItem("Übersicht.Inventur").Visible = true;
                }
            }
        }
        /// <summary>
        /// Gives the current outlook band's child control the context menu of the sender or its
        /// nearest parent before the base status update runs.
        /// </summary>
        protected override void UpdateStatusToolBar(object sender, EventArgs e)
        {
            Control sndr = sender as Control;
            ContextMenu cm = null;
            // Walks up the parent chain until some control carries a context menu; the nearest one
            // wins, and cm stays null if none is found.
            while (cm == null && sndr != null)
            {
                cm = sndr.ContextMenu;
                sndr = sndr.Parent;
            }
            // The result is always assigned, so when no context menu is found the band's earlier
            // context menu is cleared to null.
            base.OutlookBar.Bands[base.OutlookBar.CurrentBand].ChildControl.ContextMenu = cm;
            // The base update runs after the context menu is set.
            base.UpdateStatusToolBar(sender, e);
        }

    }
}
