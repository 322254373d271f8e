/*
 * Reads the balance-movement SMS template and its on/off flag from the smsayarlari table, opening
 * a new connection for each value.
 */
using System;
using System.Data.SqlClient;

namespace kafeHesap.Classlar
{
	internal class smsGonderGeriPlan
	{
		public static string bakiyeHareketSmsMesajGetir()
		{
			return Convert.ToString(smsAyariOku("bakiyehareketmesaj"));
		}

		public static bool bakiyeHareketSmsMesajDurum()
		{
			return Convert.ToBoolean(smsAyariOku("bakiyehareketsms"));
		}

		private static object smsAyariOku(string sutun)
		{
			using (SqlConnection sqlConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer()))
			{
				sqlConnection.Open();
				// ExecuteScalar gives the first row's value, or null when the table is empty;
				// Convert then yields an empty string or false.
				SqlCommand sqlCommand = new SqlCommand("SELECT " + sutun + " FROM smsayarlari", sqlConnection);
				return sqlCommand.ExecuteScalar();
			}
		}
	}
}
