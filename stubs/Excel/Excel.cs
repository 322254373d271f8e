// Stand-in for Microsoft.Office.Interop.Excel, which Mono cannot have (no Excel, no COM).
// Only the members kafeHesap calls. It keeps the cells it is given and writes the workbook as
// tab-separated text, one line a row, to excel.tsv beside the executable, so the sheet a user
// would see can be read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Office.Interop.Excel
{
	public class Application
	{
		/// <summary>
		/// Setting this shows no window here, unlike Excel.
		/// </summary>
		public bool Visible { get; set; }

		public Workbooks Workbooks { get; } = new Workbooks();
	}

	public class Workbooks
	{
		/// <summary>
		/// The template argument is ignored here, unlike Excel.
		/// </summary>
		public Workbook Add(object sablon)
		{
			return new Workbook();
		}
	}

	public class Workbook
	{
		public static readonly string dosyaYolu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "excel.tsv");

		private readonly Worksheet sayfa;

		public Workbook()
		{
			sayfa = new Worksheet(this);
			yaz();
		}

		public Sheets Sheets => new Sheets(sayfa);

		internal void yaz()
		{
			StringBuilder metin = new StringBuilder();
			int satirSayisi = sayfa.hucreler.Count == 0 ? 0 : sayfa.hucreler.Keys.Max(h => h.Item1);
			int sutunSayisi = sayfa.hucreler.Count == 0 ? 0 : sayfa.hucreler.Keys.Max(h => h.Item2);
			for (int satir = 1; satir <= satirSayisi; satir++)
			{
				for (int sutun = 1; sutun <= sutunSayisi; sutun++)
				{
					if (sutun > 1)
					{
						metin.Append('\t');
					}
					if (sayfa.hucreler.TryGetValue(Tuple.Create(satir, sutun), out object deger))
					{
						metin.Append(Convert.ToString(deger));
					}
				}
				metin.Append('\n');
			}
			File.WriteAllText(dosyaYolu, metin.ToString());
		}
	}

	public class Sheets
	{
		private readonly Worksheet sayfa;

		internal Sheets(Worksheet sayfa)
		{
			this.sayfa = sayfa;
		}

		/// <summary>
		/// Only sheet 1 exists here; Excel also accepts a sheet name.
		/// </summary>
		public object this[int sira] => sira == 1 ? sayfa : throw new ArgumentOutOfRangeException(nameof(sira));
	}

	public class Worksheet
	{
		internal readonly Dictionary<Tuple<int, int>, object> hucreler = new Dictionary<Tuple<int, int>, object>();

		internal readonly Workbook kitap;

		internal Worksheet(Workbook kitap)
		{
			this.kitap = kitap;
		}

		public Cells Cells => new Cells(this);
	}

	public class Cells
	{
		private readonly Worksheet sayfa;

		internal Cells(Worksheet sayfa)
		{
			this.sayfa = sayfa;
		}

		public object this[int satir, int sutun] => new Range(sayfa, Tuple.Create(satir, sutun));
	}

	public class Range
	{
		private readonly Worksheet sayfa;

		private readonly Tuple<int, int> yer;

		internal Range(Worksheet sayfa, Tuple<int, int> yer)
		{
			this.sayfa = sayfa;
			this.yer = yer;
		}

		public object Value2
		{
			get => sayfa.hucreler.TryGetValue(yer, out object deger) ? deger : null;
			set
			{
				sayfa.hucreler[yer] = value;
				// Each write rewrites excel.tsv, while Excel saves nothing until asked.
				sayfa.kitap.yaz();
			}
		}
	}
}
