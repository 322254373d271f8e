// Stand-in for Crystal Reports (ReportDocument and CrystalReportViewer), which no package serves
// for Mono. Only the members kafeHesap calls. It renders no layout: the viewer shows the report's
// data as plain text, each row of the main table, then each row of each subreport.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace CrystalDecisions.CrystalReports.Engine
{
	public class ReportDocument
	{
		internal DataTable veri;

		internal readonly List<ReportDocument> altRaporlar = new List<ReportDocument>();

		public Database Database { get; }

		public ReportDocument()
		{
			Database = new Database(this);
		}

		/// <summary>
		/// Only checks that the file exists and reads nothing from it, whereas Crystal Reports
		/// loads the report's layout and fields from the .rpt file.
		/// </summary>
		public void Load(string dosya)
		{
			if (!File.Exists(dosya))
			{
				throw new FileNotFoundException("Load report failed.", dosya);
			}
		}

		public void SetDataSource(object kaynak)
		{
			veri = kaynak as DataTable ?? ((DataSet)kaynak).Tables[0];
		}

		public SubreportsCollection Subreports => new SubreportsCollection(this);
	}

	public class SubreportsCollection
	{
		private readonly ReportDocument rapor;

		internal SubreportsCollection(ReportDocument rapor)
		{
			this.rapor = rapor;
		}

		public ReportDocument this[int sira]
		{
			get
			{
				while (rapor.altRaporlar.Count <= sira)
				{
					rapor.altRaporlar.Add(new ReportDocument());
				}
				return rapor.altRaporlar[sira];
			}
		}
	}

	public class Database
	{
		private readonly ReportDocument rapor;

		internal Database(ReportDocument rapor)
		{
			this.rapor = rapor;
		}

		public Tables Tables => new Tables(rapor);
	}

	public class Tables
	{
		private readonly ReportDocument rapor;

		internal Tables(ReportDocument rapor)
		{
			this.rapor = rapor;
		}

		/// <summary>
		/// Only index 0 works here; in Crystal Reports the indexer reaches every table the report
		/// defines.
		/// </summary>
		public Table this[int sira] => sira == 0 ? new Table(rapor) : throw new ArgumentOutOfRangeException(nameof(sira));
	}

	public class Table
	{
		private readonly ReportDocument rapor;

		internal Table(ReportDocument rapor)
		{
			this.rapor = rapor;
		}

		public void SetDataSource(object kaynak)
		{
			rapor.SetDataSource(kaynak);
		}
	}
}

namespace CrystalDecisions.Windows.Forms
{
	using CrystalDecisions.CrystalReports.Engine;

	public class CrystalReportViewer : TextBox
	{
		private object raporKaynagi;

		public CrystalReportViewer()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Both;
			WordWrap = false;
		}

		public object ReportSource
		{
			get => raporKaynagi;
			set
			{
				raporKaynagi = value;
				ReportDocument rapor = (ReportDocument)value;
				IEnumerable<DataRow> satirlar = new[] { rapor }.Concat(rapor.altRaporlar).Where(r => r.veri != null).SelectMany(r => r.veri.Rows.Cast<DataRow>());
				Text = string.Join(Environment.NewLine, satirlar.Select(s => string.Join("\t", s.ItemArray)));
			}
		}
	}
}
