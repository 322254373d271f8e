/*
 * xUnit tests of the Ayarlar settings form built on ortak's helpers. Each test opens the form
 * through Program.baslat on an STA thread and drives controls by name or by reflection. The tests
 * then check titles, labels, the ayarlar.ini file and which windows open or get disposed. The
 * self-closing test instead runs kafeHesap.exe under mono and times its exit.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static kafeHesap.Tests.ortak;

namespace kafeHesap.Tests
{
	public class ayarlarTestleri
	{
		[Fact]
		public void ilkAcilistaVarsayilanYaziTipiYazilir()
		{
			// Without ayarlar.ini the form falls back to 8.25pt Microsoft Sans Serif. It writes
			// that font to the new file, while the label and the form's font show 8.
			File.Delete(iniDosyasi);
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				Assert.Equal("genel ayarlar : ", ayarlar.Text);
				Assert.Equal("font boyutu : 8", bul<Label>(ayarlar, "label2").Text);
				Assert.Equal(8f, ayarlar.Font.Size);
			});
			string ini = File.ReadAllText(iniDosyasi);
			Assert.Contains("kalemBuyukluk=8.25", ini);
			Assert.Contains("kalemTipi=Microsoft Sans Serif", ini);
		}

		[Fact]
		public void kaydedilenlerSonrakiAcilistaGorunur()
		{
			// Each section feeds one part of the form: ayarlar sets the font, kullaniciGirisi the
			// brand in the title and text box, and kapanmaZamani the minutes box.
			File.WriteAllText(iniDosyasi, "[ayarlar]\nkalemBuyukluk=12\nkalemTipi=DejaVu Serif\n[kullaniciGirisi]\nmarka=Çınar Kafe\n[kapanmaZamani]\nsure=7\n");
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				Assert.Equal("genel ayarlar : Çınar Kafe", ayarlar.Text);
				Assert.Equal("Çınar Kafe", bul<TextBox>(ayarlar, "markatextBox").Text);
				Assert.Equal("font adı : DejaVu Serif", bul<Label>(ayarlar, "label1").Text);
				Assert.Equal(12f, bul<Label>(ayarlar, "label1").Font.Size);
				Assert.Equal("DejaVu Serif", ayarlar.Font.Name);
				Assert.Equal("7", bul<TextBox>(ayarlar, "textBox1").Text);
			});
		}

		[Fact]
		public void gozatSecilenYaziTipiniGosterir()
		{
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				// fontDialog1 is private, so reflection presets the font the dialog will hold. The
				// asserts then expect the labels to show that font even though the dialog is
				// answered with Cancel.
				FontDialog fontDialog = (FontDialog)typeof(Ayarlar).GetField("fontDialog1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ayarlar);
				fontDialog.Font = new Font("DejaVu Sans Mono", 14.5f);
				// The answer must be armed before the click, because ShowDialog blocks the click
				// until the timer closes the dialog.
				yanitla("Font", DialogResult.Cancel);
				tikla(ayarlar, "gozatbutton");
				Assert.Equal("font adı : DejaVu Sans Mono", bul<Label>(ayarlar, "label1").Text);
				// 14.5pt appears as 14, both in the text and as the label's font size.
				Assert.Equal("font boyutu : 14", bul<Label>(ayarlar, "label2").Text);
				Assert.Equal(14f, bul<Label>(ayarlar, "label2").Font.Size);
			});
		}

		[Fact]
		public void programSuresiDoluncaKendiniKapatir()
		{
			// sure=1 means a 60000 ms timer. The process must still be running after 50 s and must
			// have exited within the next 40 s, that is within 90 s of the start.
			File.WriteAllText(iniDosyasi, "[kapanmaZamani]\nsure=1\n");
			Process program = Process.Start(new ProcessStartInfo("mono", "kafeHesap.exe") { UseShellExecute = false, WorkingDirectory = Application.StartupPath });
			try
			{
				Assert.False(program.WaitForExit(50000));
				Assert.True(program.WaitForExit(40000));
			}
			finally
			{
				if (!program.HasExited)
				{
					program.Kill();
				}
				// Removes the one-minute limit so later tests, which also go through baslat, arm
				// no exit timer.
				File.Delete(iniDosyasi);
			}
		}

		[Fact]
		public void smsSekmesiSablonuDuzenler()
		{
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				CheckBox gonder = bul<CheckBox>(ayarlar, "bakiyeSmsGondercheckBox");
				TextBox mesaj = bul<TextBox>(ayarlar, "bakiyeSmsMesajtextBox");
				gonder.Checked = false;
				Assert.False(mesaj.Enabled);
				gonder.Checked = true;
				Assert.True(mesaj.Enabled);
				mesaj.Text = "plaka ";
				// Each parameter label appends its placeholder after the typed text, in click
				// order. The sample-template label then replaces the whole text.
				tikla(ayarlar, "uyeParametrelabel");
				tikla(ayarlar, "bakiyeParametrelabel");
				tikla(ayarlar, "girisCikislabel1");
				Assert.Equal("plaka [行_1][行_2][行_3]", mesaj.Text);
				tikla(ayarlar, "ornekSablonlabel");
				Assert.Equal("[行_1] numaralı plakanızdan [行_3] : [行_2] bakiye hareketiniz oluştu", mesaj.Text);
			});
		}

		[Fact]
		public void lisansVeTopluSmsPencereleriAcilir()
		{
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				tikla(ayarlar, "lisansIslemlerilabel");
				Assert.NotNull(acikForm("lisans işlemleri"));
				// button2 opens the bulk SMS window and also disposes the settings form, while the
				// licence label leaves it open.
				tikla(ayarlar, "button2");
				Assert.NotNull(acikForm("toplu sms gönder"));
				Assert.True(ayarlar.IsDisposed);
			});
		}

		[Fact]
		public void escapeAyarlariKapatir()
		{
			ekranda(() =>
			{
				Ayarlar ayarlar = ac();
				// ProcessDialogKey is protected, so reflection feeds it Escape as a key press
				// would. DoEvents lets the resulting close run before IsDisposed is checked.
				typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ayarlar, new object[] { Keys.Escape });
				Application.DoEvents();
				Assert.True(ayarlar.IsDisposed);
			});
		}
	}
}
