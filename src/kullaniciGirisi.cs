/*
 * Process-wide brand name, empty until Program.baslat copies it from ayarlar.ini.
 */
namespace kafeHesap
{
	public class kullaniciGirisi
	{
		public static string marka = string.Empty;
	}
}
