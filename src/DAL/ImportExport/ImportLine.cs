using System;
using System.Collections;
using System.Globalization;
using System.IO;
using DAL.Firmendaten;

namespace DAL.ImportExport
{
	/// <summary>
	/// One record of a data file: fields of fixed width one after another, read in the order of
	/// Lengths[ItemTyp].
	/// </summary>
	public class ImportLine
	{
		/// <summary>
		/// ItemTyp -> the widths of its fields, in the order its handler reads them.
		/// </summary>
		public static readonly Hashtable Lengths=new Hashtable();

		static ImportLine()
		{
			Lengths[ImportExportItemTyp.Konstantenliste]=new int[]{15,4,100,4000};
			Lengths[ImportExportItemTyp.Adressliste]=new int[]{8,45,35,35,35,35,35,3,8,30,35,35,35,35,35,35,50,50,40,20,20,1,50,1,1,12000};
			Lengths[ImportExportItemTyp.Kundenzusatzdaten]=new int[]{8,4,4,4,4,4,4,4,4,2,2,2,2,8,8,6,4,15,4,5,12,8,4,4,4,4,1,4,20,1,30,30,30};
			Lengths[ImportExportItemTyp.Lieferantenzusatzdaten]=new int[]{8,4,4,4,4,4,4,4,6,4,2,10,4,4};
			Lengths[ImportExportItemTyp.Vertreterprovisionen]=new int[]{8,8,4,4,20,8,8,11,11,11,11,11,5,5,5,5,5};
			Lengths[ImportExportItemTyp.Rechnungsanschrift]=new int[]{8,8,35,35,35,35,35,35,3,8,30,15};
			Lengths[ImportExportItemTyp.Kundeninfo]=new int[]{8,8,8,200,11,4,11,11,8,4,20,1,5,5,4,4,4000};
			Lengths[ImportExportItemTyp.Artikel]=new int[]{20,45,15,15,180,20,4,4,6,8,4,2,1,11,8,8,4,4,4,1,1,1,1,1,1,4,1,1,11,4,7,1,4,11,4,4,1,1,20,15,7,200,1,11,1,1,11,20,1,4,11,4000};
			Lengths[ImportExportItemTyp.Artikelzusatzdaten]=new int[]{20,7,11,11,2,15,15,6,11,11,11,29,29,7,20,1,4,4,1,4,4,4,1,2,11,4,4};
			Lengths[ImportExportItemTyp.Einstandspreise]=new int[]{20,8,45,20,180,30,11,4,7,4,7,7,7,12,12,50,8,30};
			Lengths[ImportExportItemTyp.Preise]=new int[]{20,4,8,8,4,11};
			Lengths[ImportExportItemTyp.Einkaufskonditionen]=new int[]{8,4,4,20,8,8,11,11,11,11,11,5,5,5,5,5,11,11,11,11,11};
			Lengths[ImportExportItemTyp.Verkaufskonditionen]=new int[]{8,4,4,20,8,8,11,11,11,11,11,5,5,5,5,5,11,11,11,11,11};
			Lengths[ImportExportItemTyp.Artikelbatchnummer]=new int[]{20,10,45,180,8};
			Lengths[ImportExportItemTyp.Artikelstaffelpreise]=new int[]{20,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11,11};
			Lengths[ImportExportItemTyp.Artikelfremdsprache]=new int[]{20,4,180,4,4};
			Lengths[ImportExportItemTyp.Saetze]=new int[]{15,7,4,4,4,4,50,3000};
			Lengths[ImportExportItemTyp.Aktivitaet]=new int[]{8,8,35,8,8,8,4,3000};
		}

		private readonly TextReader sr;
		private string Rest;
		private int Pos=0;

		/// <summary>
		/// The line as it was read.
		/// </summary>
		public string Line;
		public readonly int LineNumber;
		/// <summary>
		/// The line cut into its fields; together they give Line again.
		/// </summary>
		public readonly ArrayList Items=new ArrayList();

		public ImportLine(TextReader sr,ImportExportItemTyp ItemTyp,FirmenDaten fd,int LineNumber)
		{
			this.sr=sr;
			this.LineNumber=LineNumber;
			Line=sr.ReadLine()??"";
			Rest=Line;
			int Start=0;
			foreach(int Length in (int[])Lengths[ItemTyp])
			{
				if(Start>=Line.Length)break;
				Items.Add(Line.Substring(Start,Math.Min(Length,Line.Length-Start)));
				Start+=Length;
			}
			if(Start<Line.Length)Items.Add(Line.Substring(Start));
		}

		#region Lesen

		private string Read(int Length)
		{
			string s=Pos>=Rest.Length?"":Rest.Substring(Pos,Math.Min(Length,Rest.Length-Pos));
			Pos+=Length;
			return s;
		}

		private ImportException Fehler(int Length,string Text)
		{
			return new ImportException(this,Text+" in Spalte "+(Pos-Length+1).ToString());
		}

		public string ReadStringOhneTrim(int Length)
		{
			return Read(Length);
		}

		public string ReadString(int Length)
		{
			return Read(Length).Trim();
		}

		/// <summary>
		/// Count pieces of Length, joined by line breaks.
		/// </summary>
		public string ReadString(int Count,int Length)
		{
			string[] Teile=new string[Count];
			for(int i=0;i<Count;i++)Teile[i]=ReadString(Length);
			return string.Join("\r\n",Teile).TrimEnd();
		}

		/// <summary>
		/// Count pieces, each ending at a line break of the file; the fields after them go on at
		/// the next line of the reader.
		/// </summary>
		public string ReadStringCRLF(int Count,int Length)
		{
			string[] Teile=new string[Count];
			for(int i=0;i<Count;i++)
			{
				string Teil=Pos>=Rest.Length?"":Rest.Substring(Pos);
				Teile[i]=Teil.Substring(0,Math.Min(Length,Teil.Length)).Trim();
				string Naechste=sr.ReadLine()??"";
				Line+="\r\n"+Naechste;
				Rest=Naechste;
				Pos=0;
			}
			return string.Join("\r\n",Teile).TrimEnd();
		}

		public int ReadInteger(int Length)
		{
			string s=Read(Length).Trim();
			if(s=="")return 0;
			int i;
			if(!int.TryParse(s,NumberStyles.AllowLeadingSign,CultureInfo.InvariantCulture,out i))throw Fehler(Length,"Ungültige Zahl '"+s+"'");
			return i;
		}

		/// <summary>
		/// A number with Decimals implied decimal places and an optional minus.
		/// </summary>
		public double ReadDouble(int Length,int Decimals)
		{
			string s=Read(Length).Trim();
			if(s=="")return 0;
			long l;
			if(!long.TryParse(s,NumberStyles.AllowLeadingSign,CultureInfo.InvariantCulture,out l))throw Fehler(Length,"Ungültige Zahl '"+s+"'");
			return l/Math.Pow(10,Decimals);
		}

		/// <summary>
		/// yyyyMMdd; blank: DateTime.MinValue.
		/// </summary>
		public DateTime ReadDate()
		{
			string s=Read(8).Trim();
			if(s=="")return DateTime.MinValue;
			DateTime d;
			if(!DateTime.TryParseExact(s,"yyyyMMdd",CultureInfo.InvariantCulture,DateTimeStyles.None,out d))throw Fehler(8,"Ungültiges Datum '"+s+"'");
			return d;
		}

		/// <summary>
		/// 1 or J: true.
		/// </summary>
		public bool ReadBool()
		{
			string s=Read(1);
			return s=="1" || s=="J";
		}

		#endregion
	}
}
