using System;
using System.Collections;
using System.IO;
using DAL.Firmendaten;
using DBAL;

namespace DAL.ImportExport
{
	/// <summary>
	/// Base of import and export: the folder and files, the number ranges, the log and the
	/// progress events. It works on a connection of its own, so that it can run in a thread.
	/// </summary>
	public class ImportExport
	{
		/// <summary>
		/// The import folder.
		/// </summary>
		public readonly string Path;
		/// <summary>
		/// ItemTyp -> data file.
		/// </summary>
		public readonly Hashtable Paths=new Hashtable();
		/// <summary>
		/// ItemTyp -> the SQL resource of its statement.
		/// </summary>
		protected readonly Hashtable ResourceNames=new Hashtable();
		protected readonly FirmenDaten FirmenDaten;
		protected readonly ServerConnection ImportExportServerConnection;

		public int KontaktVon=0;
		public int KontaktBis=int.MaxValue;
		public int ArtikelVon=0;
		public int ArtikelBis=int.MaxValue;

		protected StreamWriter swLog;

		public event Action<ImportExportItemTyp,int> ImportExportItemCount;
		public event Action<ImportExportItemTyp,bool> ImportExportStatus;

		public ImportExport(string Path,FirmenDaten fd)
		{
			this.Path=Path;
			FirmenDaten=fd;
			ImportExportServerConnection=new ServerConnection(fd.Database.Verbindung);
			ImportExportServerConnection.Open();
			foreach(ImportExportItemTyp ItemTyp in Enum.GetValues(typeof(ImportExportItemTyp)))
				ResourceNames[ItemTyp]="DAL.ImportExport.Sql."+ItemTyp.ToString()+".sql";
		}

		#region Log

		protected void OpenLogFile()
		{
			swLog=new StreamWriter(System.IO.Path.Combine(Path,"Import.log"),true);
		}

		protected void WriteLogMessage(string Message)
		{
			swLog.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")+" "+Message);
		}

		protected void CloseLogFile()
		{
			swLog.Close();
		}

		#endregion

		#region Ereignisse

		protected void FireImportExportItemCount(ImportExportItemTyp ItemTyp,int Count)
		{
			if(ImportExportItemCount!=null)ImportExportItemCount(ItemTyp,Count);
		}

		protected void FireImportExportStatus(ImportExportItemTyp ItemTyp,bool Success)
		{
			if(ImportExportStatus!=null)ImportExportStatus(ItemTyp,Success);
		}

		#endregion
	}
}
