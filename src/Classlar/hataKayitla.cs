/*
 * Appends each error to hataKayit.log beside the executable as a time-and-form line, the message
 * text, then a blank line.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace kafeHesap.Classlar
{
	internal class hataKayitla
	{
		public static readonly string kayitDosyasi = Path.Combine(Application.StartupPath, "hataKayit.log");

		public static void hataKabul(string hata, string form, string zaman)
		{
			File.AppendAllText(kayitDosyasi, zaman + " | " + form + Environment.NewLine + hata + Environment.NewLine + Environment.NewLine);
		}
	}
}
