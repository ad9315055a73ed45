using System.IO;
using System.Reflection;
using DAL.Common;
using DBAL;
using DBAL.SQL.Client;

namespace DAL.ImportExport
{
	/// <summary>
	/// The statement of one item type, loaded from its SQL resource with the company's table
	/// names; cmd["@Name"]=Wert sets a parameter.
	/// </summary>
	public class ImportCommand:SqlCommand
	{
		public ImportCommand(ServerConnection Connection,Tabellennamen Tabellennamen,string ResourceName)
		{
			using(StreamReader sr=new StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream(ResourceName)))
				CommandText=Tabellennamen.ReplaceTablenames(sr.ReadToEnd());
			this.Connection=Connection;
		}

		public object this[string Name]
		{
			set{Parameter(Name,value);}
		}
	}
}
