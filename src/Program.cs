/*
 * Starts the WinForms application on the Ayarlar form after applying settings from ayarlar.ini
 * beside the executable. baslat copies the marka value into kullaniciGirisi.marka. When sure is a
 * positive whole number, baslat arms a WinForms timer that exits the application after that many
 * minutes. Keeping this in baslat rather than Main lets the tests get the same configured form
 * without Application.Run.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using kafeHesap.Classlar;

namespace kafeHesap
{
	internal static class Program
	{
		private static string dataYolu = Application.StartupPath + "\\";

		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int iSize, string strDosya);

		[STAThread]
		private static void Main()
		{
			Application.Run(baslat());
		}

		/// <summary>
		/// Applies what the settings form saved for the next start: the brand and the minutes after
		/// which the program closes itself.
		/// </summary>
		internal static Ayarlar baslat()
		{
			StringBuilder marka = new StringBuilder(255);
			// A missing file, section or key leaves the buffer empty, so marka becomes an empty
			// string.
			GetPrivateProfileString("kullaniciGirisi", "marka", string.Empty, marka, 255, dataYolu + "ayarlar.ini");
			kullaniciGirisi.marka = marka.ToString();
			StringBuilder sure = new StringBuilder(255);
			GetPrivateProfileString("kapanmaZamani", "sure", string.Empty, sure, 255, dataYolu + "ayarlar.ini");
			// A missing, non-numeric, zero or negative sure arms no timer, so the program runs
			// until closed.
			if (int.TryParse(sure.ToString(), out int dakika) && dakika > 0)
			{
				Timer kapanmaZamanlayici = new Timer();
				// Interval is in milliseconds: sure=7 gives 7 × 60000 = 420000.
				kapanmaZamanlayici.Interval = dakika * 60000;
				kapanmaZamanlayici.Tick += delegate
				{
					try
					{
						Application.Exit();
					}
					catch (Exception ex)
					{
						hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), "kafeHesap", DateTime.Now.ToString());
					}
				};
				kapanmaZamanlayici.Start();
			}
			return new Ayarlar();
		}
	}
}
