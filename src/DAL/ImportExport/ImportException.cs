using System;

namespace DAL.ImportExport
{
	/// <summary>
	/// A line that could not be imported, and why.
	/// </summary>
	public class ImportException:Exception
	{
		public readonly ImportLine ImportLine;
		public readonly string Description;

		public ImportException(ImportLine ImportLine,string Description):base(Description)
		{
			this.ImportLine=ImportLine;
			this.Description=Description;
		}
	}
}
