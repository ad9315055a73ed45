/*
 * Imports fixed-format text records of one item type at a time into the company database, one line
 * per record, each turned into a command whose scalar result is a status code. The public
 * ImportItems overloads take a string or the type's file path, store the reader and item type in
 * fields, announce an estimated record count, and start ImportThread on a new thread, which they
 * return. ImportThread looks up the per-type handler in ImportMethods and feeds it one ImportLine
 * at a time with a freshly cleared command. An ImportException from a handler is logged and
 * collected in ImportExceptions, and the loop goes on. Each handler reads its fields in a fixed
 * order, may skip a line outside the configured number ranges, and maps negative status codes to
 * messages.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using DAL.Firmendaten;
using Konstante=DAL.Konstante;

namespace DAL.ImportExport
{
	/// <summary>
	/// The range limits, Path, Paths, ResourceNames, the connection, FirmenDaten, swLog, the log
	/// helpers and the progress events used below are not declared in this class and come from
	/// ImportExport.
	/// </summary>
	public class Import:ImportExport
	{
		/// <summary>
		/// Item type of the run in progress. ImportItems sets it just before starting the thread,
		/// and ImportThread reads it for the handler lookup, the command resource, the exception
		/// list and the log messages.
		/// </summary>
		private ImportExportItemTyp ItemTyp;
		/// <summary>
		/// Reader for the run in progress, passed to the thread through this field because
		/// ThreadStart takes no arguments. ImportThread consumes and closes it. One instance
		/// therefore runs one import at a time: a second ImportItems call before the thread has
		/// read these fields changes what that thread imports.
		/// </summary>
		private TextReader sr=null;
	
		/// <summary>
		/// Keyed by item type, each value an ArrayList of the ImportException objects of the latest
		/// run of that type. ImportThread replaces the list when a run starts, so failures from an
		/// earlier run of the same type are dropped. Read it after the returned thread has
		/// finished.
		/// </summary>
		public SortedList ImportExceptions=new SortedList();

		/// <summary>
		/// Maps each item type to its line handler and is filled only in the constructor. A type
		/// without an entry yields a null delegate, and calling it on the first line throws an
		/// exception that the per-line catch does not handle.
		/// </summary>
		SortedList ImportMethods=new SortedList();

		/// <summary>
		/// Path and fd go to the base constructor. The body registers eighteen handlers keyed by
		/// item type; SortedList keeps them ordered by the enum value, which the lookup does not
		/// depend on.
		/// </summary>
		public Import(string Path,FirmenDaten fd):base(Path,fd)
		{
			ImportMethods[ImportExportItemTyp.Konstantenliste]=new ImportMethod(Import_Konstante);
			ImportMethods[ImportExportItemTyp.Adressliste]=new ImportMethod(Import_Kontakt);
			ImportMethods[ImportExportItemTyp.Kundenzusatzdaten]=new ImportMethod(Import_Kundenzusatzdaten);
			ImportMethods[ImportExportItemTyp.Lieferantenzusatzdaten]=new ImportMethod(Import_Lieferantenzusatzdaten);
			ImportMethods[ImportExportItemTyp.Vertreterprovisionen]=new ImportMethod(Import_Vertreterprovision);
			ImportMethods[ImportExportItemTyp.Rechnungsanschrift]=new ImportMethod(Import_Rechnungsanschrift);
			ImportMethods[ImportExportItemTyp.Kundeninfo]=new ImportMethod(Import_Kundeninfo);
			ImportMethods[ImportExportItemTyp.Artikel]=new ImportMethod(Import_Artikel);
			ImportMethods[ImportExportItemTyp.Artikelzusatzdaten]=new ImportMethod(Import_ArtikelZusatzdaten);
			ImportMethods[ImportExportItemTyp.Einstandspreise]=new ImportMethod(Import_ArtikelEinkaufspreis);
			ImportMethods[ImportExportItemTyp.Preise]=new ImportMethod(Import_ArtikelPreisliste);
			ImportMethods[ImportExportItemTyp.Einkaufskonditionen]=new ImportMethod(Import_Einkaufskondition);
			ImportMethods[ImportExportItemTyp.Verkaufskonditionen]=new ImportMethod(Import_Verkaufskondition);
			ImportMethods[ImportExportItemTyp.Artikelbatchnummer]=new ImportMethod(Import_ArtikelBatchnummer);
			ImportMethods[ImportExportItemTyp.Artikelstaffelpreise]=new ImportMethod(Import_Artikelstaffelpreise);
			ImportMethods[ImportExportItemTyp.Artikelfremdsprache]=new ImportMethod(Import_Artikelfremdsprache);
			ImportMethods[ImportExportItemTyp.Saetze]=new ImportMethod(Import_Textbaustein);
			ImportMethods[ImportExportItemTyp.Aktivitaet]=new ImportMethod(Import_Aktivität);
		}

		/// <summary>
		/// Runs cmd and casts the first column of the first row to int; every handler switches on
		/// this status code. Any exception, whether a database error or a failed cast, is replaced
		/// by an ImportException with a general message for the line. ImportThread then logs that
		/// line and continues with the next one. The details of the original exception are not
		/// kept.
		/// </summary>
		private int ExecuteImportCommand(IDbCommand cmd,ImportLine CurrentImportLine)
		{
			try
			{
				// ExecuteScalar gives null when there is no row. Unboxing null or a value of
				// another type throws, so those cases also end in the catch below.
				return (int)cmd.ExecuteScalar();
			}
			catch(Exception)
			{
				throw new ImportException(CurrentImportLine,"Allgemeiner Fehler beim Import der Zeile.");
			}		
		}

		#region Importmethoden
		
		#region Konstante

		/// <summary>
		/// Constants have no range filter, so every line is sent. Only -1 is mapped to an error; 0
		/// or any other result lets the line count as imported.
		/// </summary>
		private void Import_Konstante(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			#region Felder
			
			cmd["@Kennung"]=CurrentImportLine.ReadString(15);
			cmd["@Nummer"]=CurrentImportLine.ReadInteger(4);
			cmd["@Bezeichnung"]=CurrentImportLine.ReadString(100);
			cmd["@Wert"]=CurrentImportLine.ReadString(4000);
			// Always false for imported constants, because no field of the line sets it.
			cmd["@Steuerkonstante"]=false;
			#endregion

			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case -1: throw new ImportException(CurrentImportLine,"Die Konstante existiert bereits");
			}
		}

		#endregion
		#region Kontakt

		/// <summary>
		/// The leading number is checked against KontaktVon..KontaktBis, both ends inclusive. With
		/// 1000 and 1999, the numbers 1000 and 1999 are imported while 999 and 2000 are skipped. A
		/// skipped line returns normally, so ImportThread reports it as a success even though
		/// nothing is written.
		/// </summary>
		private void Import_Kontakt(ImportCommand cmd, ImportLine CurrentImportLine)
		{
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			#region Felder

			cmd["@Nummer"]=Nummer;
			cmd["@MatchCode"]=CurrentImportLine.ReadString(45);
			cmd["@Titel"]=CurrentImportLine.ReadString(35);
			cmd["@Anrede"]=CurrentImportLine.ReadString(35);
			cmd["@Zuname"]=CurrentImportLine.ReadString(35);
			cmd["@Vorname"]=CurrentImportLine.ReadString(35);
			cmd["@Strasse"]=CurrentImportLine.ReadString(35);			
			cmd["@Land"]=CurrentImportLine.ReadString(3);
			cmd["@PLZ"]=CurrentImportLine.ReadString(8);
			cmd["@Ort"]=CurrentImportLine.ReadString(30);
			cmd["@Name2"]=CurrentImportLine.ReadString(35);
			cmd["@Name3"]=CurrentImportLine.ReadString(35);
			cmd["@Telefon"]=CurrentImportLine.ReadString(35);
			cmd["@Telefon2"]=CurrentImportLine.ReadString(35);
			cmd["@Mobiltelefon"]=CurrentImportLine.ReadString(35);
			cmd["@Fax"]=CurrentImportLine.ReadString(35);
			cmd["@eMail"]=CurrentImportLine.ReadString(50);
			cmd["@Homepage"]=CurrentImportLine.ReadString(50);
			cmd["@PersönlicheAnrede"]=CurrentImportLine.ReadString(40);
			cmd["@Gruppe"]=CurrentImportLine.ReadString(20);			
			cmd["@Art"]=CurrentImportLine.ReadString(20);
			// A deleted contact ends here. The method returns before the remaining fields are read
			// and before the command runs, and the line still counts as a success. Because of
			// this, @Gelöscht is always false when it is set below.
			bool Gelöscht=CurrentImportLine.ReadBool();
			if(Gelöscht) return;
 			cmd["@Gelöscht"]=Gelöscht;
			cmd["@WerbeCodes"]=CurrentImportLine.ReadString(50);
			cmd["@WichtigeBemerkung"]=CurrentImportLine.ReadBool();
			cmd["@FibuKZ"]=CurrentImportLine.ReadBool();
			cmd["@Bemerkung"]=CurrentImportLine.ReadString(12000);

			#endregion


			
			
			// Only -1 has a message here. Any other result counts as success.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case -1: throw new ImportException(CurrentImportLine,"Die Adresse existiert bereits");
			}
			
		}

		#endregion
		#region Kundenzusatzdaten
		
		private void Import_Kundenzusatzdaten(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			#region Felder

			cmd["@Kundennummer"]=Nummer;
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@Branche"]=CurrentImportLine.ReadInteger(4);
			cmd["@Kundengruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Verkaufsgebiet"]=CurrentImportLine.ReadInteger(4);
			cmd["@Versandart"]=CurrentImportLine.ReadInteger(4);
			cmd["@Lieferbedingung"]=CurrentImportLine.ReadInteger(4);

			cmd["@Zahlungsbedingung"]=CurrentImportLine.ReadInteger(4);
			cmd["@Währung"]=CurrentImportLine.ReadInteger(4);
			cmd["@Anzahl_Rechnungen"]=CurrentImportLine.ReadInteger(2);
			cmd["@Anzahl_Auftragsbest"]=CurrentImportLine.ReadInteger(2);
			cmd["@Anzahl_Lieferscheine"]=CurrentImportLine.ReadInteger(2);
			cmd["@Anzahl_Angebote"]=CurrentImportLine.ReadInteger(2);
			cmd["@Vertreter1"]=CurrentImportLine.ReadInteger(8);
			cmd["@Vertreter2"]=CurrentImportLine.ReadInteger(8);
			cmd["@VerrechnungskontoFIBU"]=CurrentImportLine.ReadInteger(6);
			cmd["@Sprache"]=CurrentImportLine.ReadInteger(4);
			
			cmd["@UID_NR"]=CurrentImportLine.ReadString(15);
			cmd["@Bankverbindungstext"]=CurrentImportLine.ReadInteger(4);
			cmd["@BLZ"]=CurrentImportLine.ReadInteger(5);
			cmd["@Konto"]=CurrentImportLine.ReadString(12);
			cmd["@Kreditlimit"]=CurrentImportLine.ReadInteger(8);
			cmd["@Rechnungsart"]=CurrentImportLine.ReadInteger(4);
			cmd["@Erlöskontogruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Umsatzsteuergruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Umsatzsteuerbefreiungstext"]=CurrentImportLine.ReadInteger(4);
			cmd["@Pfandberechnen"]=CurrentImportLine.ReadBool();
			cmd["@HogastMNR"]=CurrentImportLine.ReadInteger(4);
			cmd["@HogastGLN"]=CurrentImportLine.ReadString(20);
			cmd["@BN_Preis"]=CurrentImportLine.ReadBool();

			cmd["@FASteuernummer"]=CurrentImportLine.ReadString(30);
			cmd["@Abgabenkonto"]=CurrentImportLine.ReadString(30);
			cmd["@Vollmacht"]=CurrentImportLine.ReadString(30);
			#endregion


			// 0 is success. Each of -1 to -17 maps to one invalid reference or field, and -18
			// means the record already exists. Results not listed, including positive ones, raise
			// no error and count as success.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Kunde");
				case -2: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Branche");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Kundengruppe");
				case -5: throw new ImportException(CurrentImportLine,"Ungültiges Verkaufsgebiet");
				case -6: throw new ImportException(CurrentImportLine,"Ungültige Versandart");
				case -7: throw new ImportException(CurrentImportLine,"Ungültige Lieferbedingung");
				case -8: throw new ImportException(CurrentImportLine,"Ungültige Zahlungsbedingung");
				case -9: throw new ImportException(CurrentImportLine,"Ungültige Währung");
				case -10: throw new ImportException(CurrentImportLine,"Ungültiger Vertreter1");
				case -11: throw new ImportException(CurrentImportLine,"Ungültiger Vertreter2");
				case -12: throw new ImportException(CurrentImportLine,"Ungültige Sprache");
				case -13: throw new ImportException(CurrentImportLine,"Ungültige Rechnungsart");
				case -14: throw new ImportException(CurrentImportLine,"Ungültige Erlöskontogruppe");
				case -15: throw new ImportException(CurrentImportLine,"Ungültige Umsatzsteuergruppe");
				case -16: throw new ImportException(CurrentImportLine,"Ungültiger Bankverbindungstext");
				case -17: throw new ImportException(CurrentImportLine,"Ungültiger Umsatzsteuerbefreiungstext");
				case -18: throw new ImportException(CurrentImportLine,"Kundenzusatzdaten existieren bereits");
			}
		}

		#endregion
		#region Lieferantenzusatzdaten

		/// <summary>
		/// Applies the same inclusive contact-range filter, here to the supplier number.
		/// </summary>
		private void Import_Lieferantenzusatzdaten(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			#region Felder

			cmd["@Lieferantennummer"]=Nummer;
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@Branche"]=CurrentImportLine.ReadInteger(4);
			cmd["@Lieferantengruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Versandart"]=CurrentImportLine.ReadInteger(4);
			cmd["@Lieferbedingung"]=CurrentImportLine.ReadInteger(4);
			cmd["@Zahlungsbedingung"]=CurrentImportLine.ReadInteger(4);
			cmd["@Währung"]=CurrentImportLine.ReadInteger(4);
			cmd["@VerrechnungskontoFIBU"]=CurrentImportLine.ReadInteger(6);
			cmd["@Sprache"]=CurrentImportLine.ReadInteger(4);
			
			cmd["@AnzahlBestellformulare"]=CurrentImportLine.ReadInteger(2);
			// Read as a string, unlike the integer customer numbers in the other handlers, so its
			// text is passed on without any numeric check.
			cmd["@Kundennummer"]=CurrentImportLine.ReadString(10);
			cmd["@Wareneinkaufskontogruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Umsatzsteuergruppe"]=CurrentImportLine.ReadInteger(4);
			
			#endregion


			// 0 is success; -1 to -10 map to invalid references and -11 to a duplicate. Unlisted
			// results count as success.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Lieferant");
				case -2: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Branche");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Lieferantengruppe");
				case -5: throw new ImportException(CurrentImportLine,"Ungültige Versandart");
				case -6: throw new ImportException(CurrentImportLine,"Ungültige Lieferbedingung");
				case -7: throw new ImportException(CurrentImportLine,"Ungültige Zahlungsbedingung");
				case -8: throw new ImportException(CurrentImportLine,"Ungültige Währung");
				case -9: throw new ImportException(CurrentImportLine,"Ungültige Wareneinkaufskontogruppe");
				case -10: throw new ImportException(CurrentImportLine,"Ungültige Umsatzsteuergruppe");
				case -11: throw new ImportException(CurrentImportLine,"Lieferantenzusatzdaten existieren bereits");
			}
		}

		#endregion
		#region Vertreterprovision

		/// <summary>
		/// The range filter applies to the representative number in the first field. The customer
		/// number read next is not range-checked.
		/// </summary>
		private void Import_Vertreterprovision(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			#region Felder
			
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			cmd["@Vertreternummer"]=Nummer;
			cmd["@Kundennummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@Warengruppe"]=CurrentImportLine.ReadInteger(4);
			// Left-padded with zeros to 20 characters, so "4711" becomes sixteen zeros followed by
			// 4711; a value already 20 characters long stays unchanged. Unlike the article
			// handlers, this handler does not parse the value, so any text is padded and passed
			// on.
			cmd["@Artikelnummer"]=CurrentImportLine.ReadString(20).PadLeft(20,'0');
			cmd["@GültigVon"]=CurrentImportLine.ReadDate();
			cmd["@GültigBis"]=CurrentImportLine.ReadDate();
			cmd["@Bis_Menge_1"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_2"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_3"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_4"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_5"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Provision_1"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Provision_2"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Provision_3"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Provision_4"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Provision_5"]=CurrentImportLine.ReadDouble(5,2);
			
			#endregion
			
			// 0 is success, -1 to -5 map to invalid references, and -6 to a duplicate.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Kunde");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Vertreter");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Warengruppe");
				case -5: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -6: throw new ImportException(CurrentImportLine,"Vertreterprovision existieren bereits");
			}
		}


		#endregion
		#region Rechnungsanschrift
		
		/// <summary>
		/// The filter applies to the customer number. The address number read next is not
		/// range-checked here; the command reports a bad reference as -2.
		/// </summary>
		private void Import_Rechnungsanschrift(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			#region Felder

			cmd["@Kundennummer"]=Nummer;
			cmd["@Anschriftnummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Anrede"]=CurrentImportLine.ReadString(35);
			cmd["@Zuname"]=CurrentImportLine.ReadString(35);
			cmd["@Vorname"]=CurrentImportLine.ReadString(35);
			cmd["@Name2"]=CurrentImportLine.ReadString(35);
			cmd["@Name3"]=CurrentImportLine.ReadString(35);
			cmd["@Strasse"]=CurrentImportLine.ReadString(35);
			cmd["@Land"]=CurrentImportLine.ReadString(3);
			cmd["@PLZ"]=CurrentImportLine.ReadString(8);
			cmd["@Ort"]=CurrentImportLine.ReadString(30);
			cmd["@UID_Nr"]=CurrentImportLine.ReadString(15);

			#endregion

			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Kunde");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf Anschrift");
				case -3: throw new ImportException(CurrentImportLine,"Rechnungsanschrift existiert bereits");
			}
		}

		#endregion
		#region Kundeninfo

		private void Import_Kundeninfo(ImportCommand cmd,ImportLine CurrentImportLine)
		{

			// Applies the same inclusive contact-range filter to the customer number. Nummer is
			// kept in a local so the -1 message can name it.
			int Nummer=CurrentImportLine.ReadInteger(8);

			if(Nummer<KontaktVon || Nummer>KontaktBis) return ;

			#region Felder

			cmd["@Kundennummer"]=Nummer;
			cmd["@Rechnungsnummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Rechnungsdatum"]=CurrentImportLine.ReadDate();
			// The short description is held back until the long one at the end of the line has
			// been read. Then one of the two becomes @Bezeichnung.
			string Bezeichnung=CurrentImportLine.ReadString(200);
			cmd["@Menge"]=CurrentImportLine.ReadDouble(11,3);
			// Kept in a local as well, so the -2 message can name the currency.
			int Währung=CurrentImportLine.ReadInteger(4);
			cmd["@Währung"]=Währung;
			cmd["@Einzelpreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Positionswert"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Lieferscheinnummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Positionsnummer"]=CurrentImportLine.ReadInteger(4);
			cmd["@Artikelnummer"]=CurrentImportLine.ReadString(20).PadLeft(20,'0');
			cmd["@Garantie"]=CurrentImportLine.ReadBool();
			cmd["@Konditionenrabatt"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Sonderrabatt"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Auftragsart"]=CurrentImportLine.ReadInteger(4);
			cmd["@Rechnungsart"]=CurrentImportLine.ReadInteger(4);
			string BezeichnungLang=CurrentImportLine.ReadString(4000);
			// The long text wins whenever it is non-empty, and it replaces the short one
			// completely. For example, a short text "Schraube M6" with an empty long text gives
			// "Schraube M6"; any non-empty long text is used alone.
			cmd["@Bezeichnung"]=BezeichnungLang!=""?BezeichnungLang:Bezeichnung;

			#endregion

			// The messages for -1 and -2 include the number read from the line, so the log shows
			// which reference failed.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf die Adresse "+Nummer.ToString());
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf die Währung "+Währung.ToString());
				case -3: throw new ImportException(CurrentImportLine,"Die Kundeninformation besteht bereits");
			}
		}

		#endregion
		#region Artikel

		private void Import_Artikel(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			// The article number must be purely numeric. A blank, non-numeric or overlong value
			// fails the line with an ImportException, as any other field that does not parse.
			// The original string, not the parsed value, is stored after zero-padding.
			int Nummer;
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			// Inclusive article range, checked after the numeric parse and before any other field
			// is read. With ArtikelVon 1 and ArtikelBis 99999, "123" is imported while "0" and
			// "100000" are skipped and reported as success.
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;
			
			#region Felder
			
			// Padded from the original string, not from the parsed value. "0123" and "123" both
			// become 17 zeros followed by 123, so they address the same article.
			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@MatchCode"]=CurrentImportLine.ReadString(45);
			cmd["@Teilenummer"]=CurrentImportLine.ReadString(15);
			cmd["@Siehenummer"]=CurrentImportLine.ReadString(15);
            // Picks the description reader by whether the project switch value for OrgaPath
            // contains the marker text. IndexOf here is case-sensitive. Both branches pass the
            // same arguments; only the reading method differs.
            if (FirmenDaten.Projektschalter(Konstante.ProjektschalterID.OrgaPath).IndexOf("VELNOLOR") != -1)
            {
                cmd["@Bezeichnung"] = CurrentImportLine.ReadStringCRLF(4, 45);
            }
            else
            {
                cmd["@Bezeichnung"] = CurrentImportLine.ReadString(4, 45);
            }
			cmd["@Kassabezeichnung"]=CurrentImportLine.ReadString(20);
			cmd["@Warengruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Lager"]=CurrentImportLine.ReadInteger(4);
			cmd["@Lagerplatz"]=CurrentImportLine.ReadString(6);
			cmd["@Verpackungsmenge"]=CurrentImportLine.ReadDouble(8,3);
			cmd["@VerpackungsmengeEinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Nachkommastellen"]=CurrentImportLine.ReadInteger(2);
			cmd["@Rabatt"]=CurrentImportLine.ReadBool();
			cmd["@Verkaufspreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Verkaufspreisdatum"]=CurrentImportLine.ReadDate();
			cmd["@Verrechnungsmenge"]=CurrentImportLine.ReadDouble(8,3);
			cmd["@VerrechnungsmengeEinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Umsatzsteuerschlüssel"]=CurrentImportLine.ReadInteger(4);
			cmd["@Erlöskonto"]=CurrentImportLine.ReadInteger(4);
			cmd["@Hersteller"]=CurrentImportLine.ReadBool();
			cmd["@Lagerartikel"]=CurrentImportLine.ReadBool();
			cmd["@Teillieferung"]=CurrentImportLine.ReadBool();
			cmd["@Rückstand"]=CurrentImportLine.ReadBool();
			cmd["@Seriennummer"]=CurrentImportLine.ReadBool();
			cmd["@Etikettendruck"]=CurrentImportLine.ReadBool();
			cmd["@Etikettenformular"]=CurrentImportLine.ReadInteger(4);
			cmd["@BN_Verkaufspreis"]=CurrentImportLine.ReadBool();
			cmd["@BN_Einkaufspreis"]=CurrentImportLine.ReadBool();
			cmd["@Einkaufspreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Währung"]=CurrentImportLine.ReadInteger(4);
			cmd["@EK_Faktor"]=CurrentImportLine.ReadDouble(7,3);
			cmd["@Aktiv"]=CurrentImportLine.ReadBool();
			cmd["@Wareneinkaufskontogruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Garantiepreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Preiscode"]=CurrentImportLine.ReadInteger(4);
			cmd["@Batchnummer"]=CurrentImportLine.ReadInteger(4);
			cmd["@ESTVERW"]=CurrentImportLine.ReadBool();
			cmd["@CENR"]=CurrentImportLine.ReadBool();
			cmd["@Katalog"]=CurrentImportLine.ReadString(20);
			cmd["@TextKennung"]=CurrentImportLine.ReadString(15);
			cmd["@TextNummer"]=CurrentImportLine.ReadInteger(7);
			// Held back until BemerkungLang has been read at the end of the line.
			string Bemerkung=CurrentImportLine.ReadString(200);
			// A deleted article returns here, after Bemerkung has been read and before the
			// remaining fields are read or the command runs. The line counts as a success, and
			// @Gelöscht is always false when it is set.
			bool Gelöscht=CurrentImportLine.ReadBool();
			if(Gelöscht) return;
			cmd["@Gelöscht"]=Gelöscht;
			cmd["@Einstandspreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Internetartikel"]=CurrentImportLine.ReadBool();
			cmd["@EinzelstueckVerwaltung"]=CurrentImportLine.ReadBool();
			cmd["@Biersteuer"]=CurrentImportLine.ReadDouble(11,2);
			// The only field in this handler read with ReadStringOhneTrim instead of ReadString.
			cmd["@Artikelcode"]=CurrentImportLine.ReadStringOhneTrim(20);
			cmd["@WichtigeBemerkung"]=CurrentImportLine.ReadBool();
			cmd["@Statistik"]=CurrentImportLine.ReadInteger(4);
			cmd["@Litermenge"]=CurrentImportLine.ReadDouble(11,2);
			string BemerkungLang=CurrentImportLine.ReadString(4000);
			// Same rule as for the customer info description: a non-empty long remark replaces the
			// short one, and an empty one keeps the short remark.
			cmd["@Bemerkung"]=BemerkungLang!=""?BemerkungLang:Bemerkung;
			
			#endregion

			// 0 is success, -1 to -12 map to invalid references, and -13 means the article already
			// exists. Unlisted results count as success.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültige Warengruppe");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiges Lager");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Verpackungsmengeeinheit");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Verrechnungsmengeeinheit");
				case -5: throw new ImportException(CurrentImportLine,"Ungültiger Umsatzsteuerschlüssel");
				case -6: throw new ImportException(CurrentImportLine,"Ungültiges Erlöskonto");
				case -7: throw new ImportException(CurrentImportLine,"Ungültiges Etikettenformular");
				case -8: throw new ImportException(CurrentImportLine,"Ungültige Währung");
				case -9: throw new ImportException(CurrentImportLine,"Ungültige Wareneinkaufskontogruppe");
				case -10: throw new ImportException(CurrentImportLine,"Ungültiger Preiscode");
				case -11: throw new ImportException(CurrentImportLine,"Ungültiger Textbaustein");
				case -12: throw new ImportException(CurrentImportLine,"Ungültiger StatistikCode");
				case -13: throw new ImportException(CurrentImportLine,"Artikel existiert bereits");
			}
		}

		#endregion
		#region Artikelzusatzdaten
		
		private void Import_ArtikelZusatzdaten(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			int Nummer;
			// Uses the same numeric check and inclusive article range as Import_Artikel. The
			// padded number names the article the extra data belong to, and the command returns -1
			// if that article does not exist.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@Gewicht"]=CurrentImportLine.ReadDouble(7,2);
			cmd["@Mindestbestand"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Höchstbestand"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Bestellrhytmus"]=CurrentImportLine.ReadInteger(2);
			cmd["@EAN_Nummer"]=CurrentImportLine.ReadString(15);
			cmd["@Tarifnummer"]=CurrentImportLine.ReadString(15);
			cmd["@Kalkulatinszeit"]=CurrentImportLine.ReadDouble(6,2);
			cmd["@VAR_Kosten"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Vollkosten"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Nettopreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Materialzusammensetzung1"]=CurrentImportLine.ReadString(29);
			cmd["@Materialzusammensetzung2"]=CurrentImportLine.ReadString(29);
			cmd["@Breite"]=CurrentImportLine.ReadDouble(7,2);
			cmd["@Ursprung"]=CurrentImportLine.ReadString(20);
			cmd["@TextcaAndrucken"]=CurrentImportLine.ReadBool();
			cmd["@Gewichteinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Gewichtmengeneinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Bonus"]=CurrentImportLine.ReadBool();
			cmd["@Materialart"]=CurrentImportLine.ReadInteger(4);
			cmd["@Oberflaeche"]=CurrentImportLine.ReadInteger(4);
			cmd["@Abriebgruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Frostbestaendig"]=CurrentImportLine.ReadBool();
			cmd["@GiftKlasse"]=CurrentImportLine.ReadString(2);
			cmd["@StueckProME"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Stueckmengeneinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@HogastWarengruppe"]=CurrentImportLine.ReadInteger(4);

			// 0 is success, -1 means an unknown article, -2 to -7 mean unknown units, material or
			// surface values, and -8 means a duplicate.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Gewichteinheit unbekannt.");
				case -3: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Gewichtmengeneinheit unbekannt.");
				case -4: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Stückmengeneinheit unbekannt");
				case -5: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Materialart unbekannt.");
				case -6: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Oberfläche unbekannt.");
				case -7: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten Abriebgruppe unbekannt.");
				case -8: throw new ImportException(CurrentImportLine,"Artikelzusatzdaten exisiteren bereits.");
			}
		}

		#endregion
		#region Artikelbatchnummer

		private void Import_ArtikelBatchnummer(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			int Nummer;
			// Same numeric check and article range as the other article handlers.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			// Read with ReadInteger(10), wider than the ReadInteger(4) batch field in
			// Import_Artikel.
			cmd["@Batchnummer"]=CurrentImportLine.ReadInteger(10);
			cmd["@MatchCode"]=CurrentImportLine.ReadString(45);
			cmd["@Bezeichnung"]=CurrentImportLine.ReadString(4,45);
			cmd["@ErstelltAm"]=CurrentImportLine.ReadDate();
			
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Artikelbatchnummern exisiteren bereits.");
			}
		}

		#endregion
		#region Artikelstaffelpreise

		private void Import_Artikelstaffelpreise(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			int Nummer;
			// Same numeric check and article range as the other article handlers.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			// Ten pairs of quantity and price are read alternately, quantity first. The reads have
			// to follow this order because each one continues where the previous one stopped.
			cmd["@Ab_Menge1"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis1"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge2"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis2"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge3"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis3"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge4"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis4"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge5"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis5"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge6"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis6"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge7"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis7"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge8"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis8"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge9"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis9"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Ab_Menge10"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Preis10"]=CurrentImportLine.ReadDouble(11,2);

			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Artikelstaffelpreise exisiteren bereits.");
			}
		}

		#endregion
		#region Artikelfremdsprache

		private void Import_Artikelfremdsprache(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			int Nummer;
			// Same numeric check and article range as the other article handlers.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@Sprache"]=CurrentImportLine.ReadInteger(4);
			cmd["@Bezeichnung"]=CurrentImportLine.ReadString(4,45);
			cmd["@Verpackungsmengeeinheit"]=CurrentImportLine.ReadString(4);
			cmd["@Verrechnungsmengeeinheit"]=CurrentImportLine.ReadString(4);
			
			// 0 is success, -1 means an unknown article, -2 a duplicate, and -3 an unknown
			// language.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Artikelfremdsprache exisiteren bereits.");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Sprache");
			}
		}

		#endregion
		#region Einkaufspreis

		private void Import_ArtikelEinkaufspreis(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);

			int Nummer;
			// Same numeric check and article range as the other article handlers. The supplier
			// number read next is not range-checked here; the command reports a bad supplier as
			// -2.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@Lieferantnummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Lieferant_Matchcode"]=CurrentImportLine.ReadString(45);
			cmd["@Lieferant_Artikelnummer"]=CurrentImportLine.ReadString(20);
			cmd["@Lieferant_Bezeichnung"]=CurrentImportLine.ReadString(4,45);
			cmd["@Produzent"]=CurrentImportLine.ReadString(30);
			cmd["@Einkaufspreis"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Währung"]=CurrentImportLine.ReadInteger(4);
			cmd["@Verrechnungsmenge"]=CurrentImportLine.ReadDouble(7,2);
			cmd["@VerrechnungsmengeEinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@VerrechnungsAMenge"]=CurrentImportLine.ReadDouble(7,2);
			cmd["@Einkaufsfaktor"]=CurrentImportLine.ReadDouble(7,3);
			cmd["@Verkaufsfaktor"]=CurrentImportLine.ReadDouble(7,3);
			cmd["@Lieferant_Einkaufspreis"]=CurrentImportLine.ReadDouble(12,3);
			cmd["@Lieferant_Einstandspreis"]=CurrentImportLine.ReadDouble(12,3);
			cmd["@Lieferant_Bemerkung"]=CurrentImportLine.ReadString(50);
			cmd["@Datum"]=CurrentImportLine.ReadDate();
			cmd["@EAN_Nummer"]=CurrentImportLine.ReadString(30);
			
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Lieferant");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Währung");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Verrechnungsmengeeinheit");
				case -5: throw new ImportException(CurrentImportLine,"Einkaufspreis exisiteren bereits.");
			}
		}

		#endregion
		#region Preisliste

		private void Import_ArtikelPreisliste(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			string ArtNummer=CurrentImportLine.ReadString(20);
			int Nummer;
			// Same numeric check and article range as the other article handlers.
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
		
			if(Nummer<ArtikelVon || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@GültikkeitAb"]=CurrentImportLine.ReadDate();
			cmd["@Verrechnungsmenge"]=CurrentImportLine.ReadDouble(8,3);
			cmd["@VerrechnungsmengeEinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Verkaufspreis"]=CurrentImportLine.ReadDouble(11,2);
			
			// The handled codes are 0, -1 to -3 and -5. Any other result, -4 included, raises no
			// error and counts as success.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Verrechnungsmengeeinheit");
				case -5: throw new ImportException(CurrentImportLine,"Preislisteneintrag exisiteren bereits.");
			}
		}
		#endregion
		#region Einkaufskondition
		
		private void Import_Einkaufskondition(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			// Supplier, price list and product group are read and stored before the article
			// number. On a skipped line they stay in the command until the Parameters.Clear in
			// ImportThread removes them before the next line.
			cmd["@Lieferantnummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@Warengruppe"]=CurrentImportLine.ReadInteger(4);
			string ArtNummer=CurrentImportLine.ReadString(20);
			int Nummer;
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
			// Article number 0 is exempt from the lower bound but not from the upper one. With
			// ArtikelVon 100 and ArtikelBis 500, the value 0 is imported while 50 and 600 are
			// skipped.
			if((Nummer!=0 && Nummer<ArtikelVon) || Nummer>ArtikelBis) return;

			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@GültigVon"]=CurrentImportLine.ReadDate();
			cmd["@GültigBis"]=CurrentImportLine.ReadDate();
			cmd["@Bis_Menge_1"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_2"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_3"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_4"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_5"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Rabatt_1"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_2"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_3"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_4"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_5"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Einkaufspreis_1"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Einkaufspreis_2"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Einkaufspreis_3"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Einkaufspreis_4"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Einkaufspreis_5"]=CurrentImportLine.ReadDouble(11,2);
			
			// 0 is success, -1 to -4 map to invalid article, supplier, price list or group, and -5
			// to a duplicate.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Lieferant");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Warengruppe");
				case -5: throw new ImportException(CurrentImportLine,"Einkaufskonditionseintrag exisitert bereits.");
			}
		}

		#endregion
		#region Verkaufskondition

		private void Import_Verkaufskondition(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			// As for purchase conditions, the customer, price list and group enter the command
			// before the article range check.
			cmd["@Kundenummer"]=CurrentImportLine.ReadInteger(8);
			cmd["@Preisliste"]=CurrentImportLine.ReadInteger(4);
			cmd["@Warengruppe"]=CurrentImportLine.ReadInteger(4);
			string ArtNummer=CurrentImportLine.ReadString(20);
			int Nummer;
			if(!int.TryParse(ArtNummer,out Nummer)) throw new ImportException(CurrentImportLine,"Ungültige Artikelnummer '"+ArtNummer+"'");
			// Same rule as for purchase conditions: article 0 ignores ArtikelVon but must not
			// exceed ArtikelBis.
			if((Nummer!=0 && Nummer<ArtikelVon) || Nummer>ArtikelBis) return;
			
			cmd["@Artikelnummer"]=ArtNummer.PadLeft(20,'0');
			cmd["@GültigVon"]=CurrentImportLine.ReadDate();

			// Abgelaufene Verkaufskonditionen nicht importieren
			DateTime GültigBis = CurrentImportLine.ReadDate();
			// Conditions whose end date is already past at import time are skipped without error.
			// A condition that ends today is still imported.
			if (GültigBis < DateTime.Today)
				return;
			cmd["@GültigBis"]= GültigBis;

			cmd["@Bis_Menge_1"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_2"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_3"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_4"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Bis_Menge_5"]=CurrentImportLine.ReadDouble(11,3);
			cmd["@Rabatt_1"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_2"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_3"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_4"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Rabatt_5"]=CurrentImportLine.ReadDouble(5,2);
			cmd["@Verkaufspreis_1"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Verkaufspreis_2"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Verkaufspreis_3"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Verkaufspreis_4"]=CurrentImportLine.ReadDouble(11,2);
			cmd["@Verkaufspreis_5"]=CurrentImportLine.ReadDouble(11,2);
			
			// 0 is success, -1 to -4 map to invalid article, customer, price list or group, and -5
			// to a duplicate.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Artikel");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Kunde");
				case -3: throw new ImportException(CurrentImportLine,"Ungültige Preisliste");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Warengruppe");
				case -5: throw new ImportException(CurrentImportLine,"Verkaufskonditionseintrag exisitert bereits.");
			}
		}

		#endregion
		#region Textbaustein

		/// <summary>
		/// Text blocks have no range filter, so every line reaches the command.
		/// </summary>
		private void Import_Textbaustein(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			cmd["@Kennung"]=CurrentImportLine.ReadString(15);
			cmd["@Nummer"]=CurrentImportLine.ReadInteger(7);
			cmd["@Warengruppe"]=CurrentImportLine.ReadInteger(4);
			cmd["@Umsatzsteuerschlüssel"]=CurrentImportLine.ReadInteger(4);
			cmd["@Erlöskonto"]=CurrentImportLine.ReadInteger(4);
			cmd["@Mengeneinheit"]=CurrentImportLine.ReadInteger(4);
			cmd["@Bezeichnung"]=CurrentImportLine.ReadString(50);
			cmd["@Text"]=CurrentImportLine.ReadString(3000);

			// 0 is success, -1 to -4 map to invalid references, and -5 to a duplicate.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültige Warengruppe");
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Umsatzsteuerschlüssel");
				case -3: throw new ImportException(CurrentImportLine,"Ungültiges Erlöskonto");
				case -4: throw new ImportException(CurrentImportLine,"Ungültige Mengeneinheit");
				case -5: throw new ImportException(CurrentImportLine,"Texbaustein existiert bereits");
			}
		}

		#endregion
		#region Aktivität

		private void Import_Aktivität(ImportCommand cmd,ImportLine CurrentImportLine)
		{
			// Every field, the remark included, is read before the range check. A field that fails
			// to parse therefore fails the line even when the line would have been skipped.
			cmd["@ErfassungsDatum"] = CurrentImportLine.ReadDate();
			int Erfasser = CurrentImportLine.ReadInteger(8);
			cmd["@Beschreibung"] = CurrentImportLine.ReadString(35);
			cmd["@Termin"] = CurrentImportLine.ReadDate();
			int Verantwortlicher = CurrentImportLine.ReadInteger(8);
			int Kunde = CurrentImportLine.ReadInteger(8);
			int Status = CurrentImportLine.ReadInteger(4);
			cmd["@Bemerkung"]=CurrentImportLine.ReadString(3000);

			// The line is skipped only when recorder, responsible person and customer all lie
			// outside the contact range; one number in range is enough to import it. With a range
			// of 1000..1999, the values 5, 1500, 0 are imported and 5, 0, 2500 are skipped.
			if ((Erfasser < KontaktVon || Erfasser > KontaktBis)
				&& (Verantwortlicher < KontaktVon || Verantwortlicher > KontaktBis)
				&& (Kunde < KontaktVon || Kunde > KontaktBis)) return;

			// These four are added only after the check, so a skipped line never gets them.
			cmd["@Status"]= Status;
			cmd["@Erfasser"] = Erfasser;
			cmd["@Verantwortlicher"] = Verantwortlicher;
			cmd["@Kontakt"] = Kunde;
			
	
			// Each reference error names the number read from the line, so the log shows which
			// address or status was rejected.
			switch (ExecuteImportCommand(cmd,CurrentImportLine))
			{
				case 0: return;
				case -1: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf die Adresse des Erfassers "+Erfasser.ToString());
				case -2: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf die Adresse des Verantwortlichen "+Verantwortlicher.ToString());
				case -3: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf die Adresse des Kunden "+Kunde.ToString());
				case -4: throw new ImportException(CurrentImportLine,"Ungültiger Verweis auf den Aktivitätsstatus mit der Nummer "+Status.ToString());
				case -5: throw new ImportException(CurrentImportLine,"Die Aktivität existiert bereits.");
			}
		}
		#endregion
		#endregion
	
		#region Logik
		
		/// <summary>
		/// Adds up the field lengths in ImportLine.Lengths for the type to get one record's length.
		/// The input length divided by that gives the announced item count. Integer division drops
		/// the remainder: 10,050 divided by 200 gives 50. A zero total would throw
		/// DivideByZeroException before any thread starts.
		/// </summary>
		private Thread ImportItems(TextReader sr,ImportExportItemTyp ItemTyp,int Length)
		{
			this.sr=sr;
			this.ItemTyp=ItemTyp;
			int LineLength=0;
			foreach(int i in (int[])ImportLine.Lengths[ItemTyp])
				LineLength+=i;
					
			// Only an estimate sent to listeners before reading starts. The actual progress comes
			// per line from FireImportExportStatus.
			FireImportExportItemCount(ItemTyp,Length/LineLength);
					
			// Not marked as background, so the thread keeps the process alive until the import
			// ends. Callers can Join the returned thread before reading ImportExceptions.
			Thread ImportThread=new Thread(new ThreadStart(this.ImportThread));
			ImportThread.Start();

			return ImportThread;
		}

		/// <summary>
		/// Here Length is the string's character count, used for the count estimate.
		/// </summary>
		public Thread ImportItems(ImportExportItemTyp ItemTyp,string s)
		{
			return ImportItems(new StringReader(s),ItemTyp,s.Length);
		}
		public Thread ImportItems(ImportExportItemTyp ItemTyp)
		{ 
			// Opens the file stored in Paths for the type with Encoding.Default. The count
			// estimate then uses the file size in bytes, not in characters.
			StreamReader sr=new StreamReader((string)Paths[ItemTyp],Encoding.Default);
			return ImportItems(sr,ItemTyp,(int)sr.BaseStream.Length);
		}

		/// <summary>
		/// Public so it can be bound to ThreadStart. Called directly, it runs on the caller's
		/// thread with whatever reader and type were last stored in the fields.
		/// </summary>
		public void ImportThread()
		{
			// Opens the main log before swLog is used in the catch below.
			OpenLogFile();
			// log.log goes into the import directory and gets one error description per failed
			// line. This constructor overwrites an existing file, so each run starts it empty.
			// System.IO.Path is written out because Path here names the inherited import path.
			StreamWriter swIgnoredRows=new StreamWriter(System.IO.Path.Combine(Path,"log.log"));
			try
			{
				WriteLogMessage("Import von "+ItemTyp.ToString());

				// Starts at 0 and goes up once for each line object created, so a failed line also
				// uses up a number.
				int LineNumber=0;
			
				// Replaces any list left from an earlier run of this type.
				ImportExceptions[ItemTyp]=new ArrayList();
				int ErrorCount=0;

				// One command, built from the connection, the table names and the type's resource
				// name, is reused for every line.
				ImportCommand cmd=new ImportCommand(ImportExportServerConnection,FirmenDaten.Tabellennamen,(string)ResourceNames[ItemTyp]);
				ImportMethod Method=(ImportMethod)ImportMethods[ItemTyp];
				// Peek returns -1 at the end of input. The loop can only advance because each new
				// ImportLine takes its record from sr.
				while(sr.Peek()!=-1)
				{
					try
					{
						ImportLine il=new ImportLine(sr,ItemTyp,FirmenDaten,LineNumber++);

						// Clearing before each call keeps parameters of the previous line out of
						// this one, including those left by a line that returned early.
						cmd.Parameters.Clear();

						Method(cmd,il);

						// Lines skipped by a range filter or a deleted flag also reach this point
						// and are reported as successes.
						FireImportExportStatus(ItemTyp,true);
					}
					catch(ImportException ie)
					{
						// The raw line goes to the main log and its description to log.log, one
						// entry each per failure, so the two files stay in step.
						swLog.WriteLine(ie.ImportLine.Line);
						swIgnoredRows.WriteLine(ie.Description);
						((ArrayList)ImportExceptions[ItemTyp]).Add(ie);
					
						// Only ImportException is caught. Any other exception leaves the loop,
						// skips the error summary, and propagates out of the thread method after
						// the finally block has run.
						FireImportExportStatus(ItemTyp,false);
						ErrorCount++;
					}
				}
				// Written only when the loop reaches the end of input. ErrorCount counts only
				// lines that failed with ImportException.
				WriteLogMessage(ErrorCount.ToString()+" Fehler beim Importieren von "+ItemTyp.ToString()+" Zeilen.");
			}
			finally
			{
				// The reader is closed here, on the import thread, so a caller must not reuse it
				// after starting the import; the two logs are closed even when a line fails with
				// an exception of another kind.
				sr.Close();
				swIgnoredRows.Close();
				CloseLogFile();
			}
		}
		#endregion
	}
}
