namespace DAL.ImportExport
{
	/// <summary>
	/// Kind of record in an import or export file.
	/// </summary>
	public enum ImportExportItemTyp
	{
		Konstantenliste,
		Adressliste,
		Kundenzusatzdaten,
		Lieferantenzusatzdaten,
		Vertreterprovisionen,
		Rechnungsanschrift,
		Kundeninfo,
		Artikel,
		Internetartikel,
		Artikelzusatzdaten,
		Einstandspreise,
		Preise,
		Einkaufskonditionen,
		Verkaufskonditionen,
		Artikelbatchnummer,
		Artikelstaffelpreise,
		Artikelfremdsprache,
		Saetze,
		Aktivitaet
	}
}
