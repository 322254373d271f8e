/*
 * Tests of the settings form's report and export buttons. Each test seeds gerceklesenler through
 * hareket, sets the date pickers and clicks a button. It then reads either excel.tsv beside the
 * test binaries or the report viewer's lines, which hold tab-separated rows. The expected values
 * fix which rows each button selects and how the cash report totals them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using kafeHesap.Raporlar;
using Xunit;
using static kafeHesap.Tests.ortak;

namespace kafeHesap.Tests
{
	public class raporTestleri
	{
		/// <summary>
		/// One fixed day, so inserted dates and picker values agree.
		/// </summary>
		private static readonly DateTime gun = new DateTime(2026, 5, 4);

		private static string excelDosyasi => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "excel.tsv");

		/// <summary>
		/// Fills all 22 columns, with texts derived from id: id 4 gives plate "34 KF 4" and member
		/// "u4". Only tarih, the source, kasahareket, bakiye and araccarpanbakiye vary between
		/// calls.
		/// </summary>
		private static void hareket(int id, DateTime tarih, string kaynak, string kasahareket, double bakiye, double araccarpanbakiye = 0)
		{
			sql("INSERT INTO gerceklesenler (id, plakaNo, uyeId, bakiye, aciklama, tarih, saat, ödemeSistemi, kasahareket, personel, aracCarpan, aktifBakiye, maksimum, aracAdi, mevcutbakiye, araccarpanbakiye, bakiyeKaynağı, painen, paicikan, uyeAdi, uyeTel, uyeTc) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21)",
				id, "34 KF " + id, "u" + id, bakiye, "hareket " + id, tarih, tarih.ToString("HH:mm"), "nakit", kasahareket, "Ayşe", 2.0, 40.0, 500.0, "araba", 60.0, araccarpanbakiye, kaynak, "p" + id, "c" + id, "Ali", "555", "123");
		}

		private static Ayarlar kasaAc(string basSaat)
		{
			Ayarlar ayarlar = ac();
			bul<DateTimePicker>(ayarlar, "kasaTarBasdateTimePicker").Value = gun;
			bul<DateTimePicker>(ayarlar, "kasaTarBitidateTimePicker").Value = gun;
			// Four digits as hours and minutes; "0000" starts at midnight.
			bul<MaskedTextBox>(ayarlar, "kasaSaatBasmaskedTextBox").Text = basSaat;
			return ayarlar;
		}

		/// <summary>
		/// Six rows fall on gun. Row 6 falls on the next day, so its 999 and 9 must not appear.
		/// KASA# rows 1 and 2 total 50 + 100 = 150 with araccarpanbakiye 1 + 5 = 6. Rows 3 and 7,
		/// marked C, total 30 + 20 = 50. Rows 4 and 5 are the two "#" rows on gun.
		/// </summary>
		private static void kasaHareketleriniYaz()
		{
			sql("DELETE FROM gerceklesenler");
			hareket(1, gun.AddHours(6), "KASA#", "", 50, 1);
			hareket(2, gun.AddHours(9), "KASA#", "", 100, 5);
			hareket(3, gun.AddHours(10), "$", "C", 30);
			hareket(4, gun.AddHours(11), "$", "#", 7);
			hareket(5, gun.AddHours(12), "$", "#", 8);
			hareket(6, gun.AddDays(1).AddHours(1), "KASA#", "#", 999, 9);
			hareket(7, gun.AddHours(13), "$", "C", 20);
		}

		[Fact]
		public void hareketlerExceleAktarilir()
		{
			sql("DELETE FROM gerceklesenler");
			// Row 2 lies three days after gun, outside the one-day range, so the file holds the
			// header and one row.
			hareket(1, gun, "$", "", 25);
			hareket(2, gun.AddDays(3), "$", "", 26);
			File.Delete(excelDosyasi);
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				bul<DateTimePicker>(ayarlar, "hareketlerBasdateTimePicker").Value = gun;
				bul<DateTimePicker>(ayarlar, "hareketlerBitdateTimePicker").Value = gun.AddDays(1);
				tikla(ayarlar, "gosterbutton");
				// Exporting movements also closes the settings form.
				Assert.True(ayarlar.IsDisposed);
			});
			string[] satirlar = File.ReadAllLines(excelDosyasi);
			Assert.Equal(2, satirlar.Length);
			Assert.StartsWith("id\tplaka no\tmüşteri no\tbakiye\taçıklama\ttarih\tsaat\tödeme sistemi\tgiriş-çıkış\tpersonel\taraç miktar\taktif bakiye\tmaksimum\taraç adı\tmevcutbakiye\t", satirlar[0]);
			Assert.StartsWith("1\t34 KF 1\tu1\t25\thareket 1\t", satirlar[1]);
		}

		[Fact]
		public void hareketlerRaporuSeciliKaynaklariGosterir()
		{
			sql("DELETE FROM gerceklesenler");
			string[] kaynaklar = { "$", "@", "&", "!", "+", "KASA#", "x" };
			for (int i = 0; i < kaynaklar.Length; i++)
			{
				// Gives bakiye 10 to 16 in source order, so the "+" row, fifth in the list, has
				// 14.
				hareket(i + 1, gun, kaynaklar[i], "", 10 + i);
			}
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				bul<DateTimePicker>(ayarlar, "hareketlerBasdateTimePicker").Value = gun;
				bul<DateTimePicker>(ayarlar, "hareketlerBitdateTimePicker").Value = gun;
				tikla(ayarlar, "yazdirbutton");
				Assert.Equal(FormWindowState.Minimized, ayarlar.WindowState);
				string[] satirlar = ((hareketlerGoster)Application.OpenForms.Cast<Form>().Single(f => f is hareketlerGoster)).crystalReportViewer1.Lines;
				// Only the five single-symbol sources appear, in insertion order; the KASA# and
				// "x" rows are left out.
				Assert.Equal(new[] { "durum$", "durum@", "durum&", "durum!", "durum+" }, satirlar.Select(s => s.Split('\t')[1]));
				Assert.Contains("\tbakiye 14 00\t", satirlar[4]);
			});
		}

		[Fact]
		public void kasaRaporuOzetVeHareketleriGosterir()
		{
			kasaHareketleriniYaz();
			ekranda(() =>
			{
				Ayarlar ayarlar = kasaAc("0000");
				tikla(ayarlar, "kasaRaporbutton");
				Assert.Equal(FormWindowState.Minimized, ayarlar.WindowState);
				string[] satirlar = ((kasaHareketleri)Application.OpenForms.Cast<Form>().Single(f => f is kasaHareketleri)).crystalReportViewer1.Lines;
				Assert.Equal(3, satirlar.Length);
				// The summary row carries 150, 50 and 6 from the seeded rows. Its last value, 106,
				// matches 150 − 50 + 6.
				Assert.EndsWith("\t150\t50\t60\t6\tKASA#\t106", satirlar[0]);
				Assert.StartsWith("60\t", satirlar[1]);
				// The detail lines are the "#" rows 4 and 5, with bakiye 7 and 8.
				Assert.Contains("\t7 00\t", satirlar[1]);
				Assert.Contains("\t8 00\t", satirlar[2]);
			});
		}

		[Fact]
		public void kasaSaatiGecersizseRaporAcilmaz()
		{
			kasaHareketleriniYaz();
			ekranda(() =>
			{
				// Hour 25 is not a valid start time. The test expects no report window and a new
				// log entry naming the form's "genel ayarlar" title.
				Ayarlar ayarlar = kasaAc("2500");
				int once = hataKaydi().Length;
				tikla(ayarlar, "kasaRaporbutton");
				Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is kasaHareketleri);
				Assert.Contains("genel ayarlar", hataKaydi().Substring(once));
			});
		}

		[Fact]
		public void kasaHareketleriExceleAktarilir()
		{
			kasaHareketleriniYaz();
			File.Delete(excelDosyasi);
			ekranda(() =>
			{
				Ayarlar ayarlar = kasaAc("0000");
				tikla(ayarlar, "kasaExcelAktarbutton");
				Assert.Contains(Application.OpenForms.Cast<Form>(), f => f is kasaHareketleri);
			});
			string[] satirlar = File.ReadAllLines(excelDosyasi);
			// Header plus rows 4 and 5. This export uses raw column names, unlike the movements
			// export's captions.
			Assert.Equal(3, satirlar.Length);
			Assert.StartsWith("id\tplakaNo\tuyeId\tbakiye\t", satirlar[0]);
			Assert.StartsWith("4\t", satirlar[1]);
			Assert.StartsWith("5\t", satirlar[2]);
		}
	}
}
