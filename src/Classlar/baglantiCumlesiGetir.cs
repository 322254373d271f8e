/*
 * Returns the connection string named kafeHesap from the application configuration; a missing
 * entry throws.
 */
using System.Configuration;

namespace kafeHesap.Classlar
{
	internal class baglantiCumlesiGetir
	{
		public static string baglantiStrVer()
		{
			return ConfigurationManager.ConnectionStrings["kafeHesap"].ConnectionString;
		}
	}
}
