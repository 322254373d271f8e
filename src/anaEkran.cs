/*
 * Holds the selected member id as a process-wide static string, initially empty.
 */
namespace kafeHesap
{
	public class anaEkran
	{
		public static string secilenUyeId = string.Empty;
	}
}
