namespace DAL.ImportExport
{
	/// <summary>
	/// Handler that reads one line of a type and runs its statement.
	/// </summary>
	public delegate void ImportMethod(ImportCommand cmd,ImportLine CurrentImportLine);
}
