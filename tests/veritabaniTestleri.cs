/*
 * Tests that the settings form reads and writes the database. They cover the SMS template round
 * trip, deleting movements in a date range after a confirmation, and logging an error when the
 * server is down. Each test checks both the message box the form shows and what the tables hold
 * afterwards.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static kafeHesap.Tests.ortak;

namespace kafeHesap.Tests
{
	public class veritabaniTestleri
	{
		[Fact]
		public void smsAyarlariGosterilirVeKaydedilir()
		{
			// Seeds both columns so the values the form loads are known.
			sql("UPDATE smsayarlari SET bakiyehareketmesaj=@p0, bakiyehareketsms=@p1", "bakiye hareketiniz oluştu", true);
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				TextBox mesaj = bul<TextBox>(ayarlar, "bakiyeSmsMesajtextBox");
				Assert.Equal("bakiye hareketiniz oluştu", mesaj.Text);
				Assert.True(bul<CheckBox>(ayarlar, "bakiyeSmsGondercheckBox").Checked);
				Assert.True(mesaj.Enabled);
				mesaj.Text = "çıkış ücreti ödendi";
				bul<CheckBox>(ayarlar, "bakiyeSmsGondercheckBox").Checked = false;
				tikla(ayarlar, "bakiyeSmsMesajKaydetbutton");
				// The save confirmation is a mesajKutusu titled "ayarlar".
				Form kutu = acikForm("ayarlar");
				Assert.NotNull(kutu);
				Assert.Equal("bakiye hareket sms ayarları kaydedildi.", bul<Label>(kutu, "aciklamalabel").Text);
			});
			Assert.Equal("çıkış ücreti ödendi", sqlDeger("SELECT bakiyehareketmesaj FROM smsayarlari"));
			Assert.Equal(false, sqlDeger("SELECT bakiyehareketsms FROM smsayarlari"));
		}

		[Fact]
		public void kayitSilOnaylanincaAraliktakiHareketleriSiler()
		{
			sql("DELETE FROM gerceklesenler");
			for (int gun = 1; gun <= 4; gun++)
			{
				sql("INSERT INTO gerceklesenler (id, tarih) VALUES (@p0, @p1)", gun, new DateTime(2026, 3, gun));
			}
			// No runs first on the same four rows, dated 1 to 4 March. Yes then deletes 2 and 3
			// March, leaving ids 1 and 4, whose sum is 5.
			foreach (DialogResult yanit in new[] { DialogResult.No, DialogResult.Yes })
			{
				ekranda(() =>
				{
					Ayarlar ayarlar = ac();
					bul<DateTimePicker>(ayarlar, "hareketlerBasdateTimePicker").Value = new DateTime(2026, 3, 2);
					bul<DateTimePicker>(ayarlar, "hareketlerBitdateTimePicker").Value = new DateTime(2026, 3, 3);
					yanitla("onay", yanit);
					tikla(ayarlar, "temizlebutton");
					Assert.Equal(yanit == DialogResult.Yes ? "kayıtlar silindi" : "silme işlemi iptal edildi", bul<Label>(acikForm("kayıt silme"), "aciklamalabel").Text);
				});
				Assert.Equal(yanit == DialogResult.Yes ? 2 : 4, sqlDeger("SELECT COUNT(*) FROM gerceklesenler"));
			}
			Assert.Equal(5, sqlDeger("SELECT SUM(id) FROM gerceklesenler"));
		}

		[Fact]
		public void sunucuYokkenHataKayitDosyasinaGider()
		{
			// The server stays down for this test only; the finally block restarts it for later
			// tests.
			sunucu.durdur();
			try
			{
				ekranda(() =>
				{
					Ayarlar ayarlar = ac();
					int once = hataKaydi().Length;
					tikla(ayarlar, "bakiyeSmsMesajKaydetbutton");
					// No confirmation box opens; the log entry names the form title and the click
					// handler instead.
					Assert.Null(acikForm("ayarlar"));
					string yeni = hataKaydi().Substring(once);
					Assert.Contains("genel ayarlar", yeni);
					Assert.Contains("bakiyeSmsMesajKaydetbutton_Click", yeni);
				});
			}
			finally
			{
				sunucu.baslat();
			}
		}
	}
}
