/*
 * Shared test setup and helpers. An assembly fixture starts a Python script serving the database
 * on port 14330 and the openbox window manager once for all tests, which run one at a time. The
 * static ortak helpers open the settings form and find and click controls by name. They also
 * answer modal windows and read the error log. Their SQL runs on the same connection string the
 * program uses.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using kafeHesap.Classlar;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: AssemblyFixture(typeof(kafeHesap.Tests.sunucu))]

namespace kafeHesap.Tests
{
	/// <summary>
	/// Starts the SQL Server stand-in on the tests' port (App.config) with a fresh database file,
	/// and a window manager, so that minimizing a window takes effect.
	/// </summary>
	public class sunucu : IDisposable
	{
		/// <summary>
		/// Static so that tests can stop and restart the server through durdur and baslat.
		/// </summary>
		private static Process islem;

		private readonly Process pencereYoneticisi = Process.Start(new ProcessStartInfo("openbox") { UseShellExecute = false });

		/// <summary>
		/// Static, so a restart after durdur reopens the same database file.
		/// </summary>
		private static readonly string dbDosyasi = Path.Combine(Path.GetTempPath(), "kafeHesapTest" + Guid.NewGuid().ToString("N") + ".db");

		public sunucu()
		{
			Thread.Sleep(1000);
			baslat();
		}

		public static void baslat()
		{
			string betik = Path.Combine(ortak.depoKoku, "stubs", "sqlserver", "sqlserver.py");
			islem = Process.Start(new ProcessStartInfo("python3", "\"" + betik + "\" \"" + dbDosyasi + "\" 14330") { UseShellExecute = false });
			// Polls the port up to 100 times, 100 ms apart (about 10 s), until it accepts a
			// connection. After that, cleared pools keep stale connections to an earlier server
			// process from being reused.
			for (int i = 0; i < 100; i++)
			{
				try
				{
					new TcpClient("127.0.0.1", 14330).Close();
					SqlConnection.ClearAllPools();
					return;
				}
				catch (SocketException)
				{
					Thread.Sleep(100);
				}
			}
			throw new Exception("sqlserver stand-in did not start");
		}

		public static void durdur()
		{
			// Waiting for the exit and clearing the pools make the next Open fail at once instead
			// of picking up a pooled connection to the killed process.
			islem.Kill();
			islem.WaitForExit();
			SqlConnection.ClearAllPools();
		}

		public void Dispose()
		{
			durdur();
			File.Delete(dbDosyasi);
			pencereYoneticisi.Kill();
		}
	}

	public static class ortak
	{
		/// <summary>
		/// Four directories above the test binaries' folder, where stubs/sqlserver/sqlserver.py is
		/// expected.
		/// </summary>
		public static readonly string depoKoku = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

		/// <summary>
		/// The same file Program.baslat reads, so tests steer its settings by writing or deleting
		/// it.
		/// </summary>
		public static readonly string iniDosyasi = Path.Combine(Application.StartupPath, "ayarlar.ini");

		/// <summary>
		/// Runs a UI test on its own STA thread, with the forms it opened closed after it.
		/// </summary>
		public static void ekranda(Action islem)
		{
			// Captured and rethrown on the caller's thread, since xUnit only sees exceptions
			// thrown on its own thread.
			Exception hata = null;
			Thread t = new Thread(() =>
			{
				try
				{
					islem();
				}
				catch (Exception ex)
				{
					hata = ex;
				}
				finally
				{
					// Walks backwards because disposing a form removes it from OpenForms and
					// shifts later indexes.
					for (int i = Application.OpenForms.Count - 1; i >= 0; i--)
					{
						Application.OpenForms[i].Dispose();
					}
				}
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			t.Join();
			if (hata != null)
			{
				throw new Exception(hata.Message, hata);
			}
		}

		public static Ayarlar ac()
		{
			// Does what Main does but uses Show and DoEvents instead of Application.Run. Load
			// handlers then run, and the test keeps control of the thread.
			Ayarlar ayarlar = Program.baslat();
			ayarlar.Show();
			Application.DoEvents();
			return ayarlar;
		}

		public static T bul<T>(Form form, string ad) where T : Control
		{
			// Searches nested controls too and takes the first match; an unknown name throws
			// IndexOutOfRangeException.
			return (T)form.Controls.Find(ad, true)[0];
		}

		public static void tikla(Form form, string ad)
		{
			// OnClick is protected; invoking it raises Click on any control, labels included,
			// without a mouse event.
			typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(bul<Control>(form, ad), new object[] { EventArgs.Empty });
			Application.DoEvents();
		}

		/// <summary>
		/// Answers the modal window titled baslik (a MessageBox or a dialog) once it opens.
		/// </summary>
		public static void yanitla(string baslik, DialogResult yanit)
		{
			// The timer ticks only while a message loop runs, which the modal window's own loop
			// provides. Setting DialogResult on a modal form closes it and makes ShowDialog return
			// that value.
			System.Windows.Forms.Timer zamanlayici = new System.Windows.Forms.Timer { Interval = 100 };
			zamanlayici.Tick += delegate
			{
				Form pencere = acikForm(baslik);
				if (pencere != null)
				{
					zamanlayici.Stop();
					pencere.DialogResult = yanit;
				}
			};
			zamanlayici.Start();
		}

		public static Form acikForm(string baslik)
		{
			foreach (Form form in Application.OpenForms)
			{
				if (form.Text == baslik && !form.IsDisposed)
				{
					return form;
				}
			}
			return null;
		}

		public static string hataKaydi()
		{
			// Returns an empty string when no log exists, so callers can take its Length before an
			// action and Substring after it.
			return File.Exists(hataKayitla.kayitDosyasi) ? File.ReadAllText(hataKayitla.kayitDosyasi) : string.Empty;
		}

		public static int sql(string komut, params object[] degerler)
		{
			using (SqlConnection baglanti = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer()))
			{
				baglanti.Open();
				SqlCommand sqlCommand = new SqlCommand(komut, baglanti);
				for (int i = 0; i < degerler.Length; i++)
				{
					// Values bind to @p0, @p1 and so on, in argument order.
					sqlCommand.Parameters.AddWithValue("@p" + i, degerler[i]);
				}
				return sqlCommand.ExecuteNonQuery();
			}
		}

		public static object sqlDeger(string komut)
		{
			using (SqlConnection baglanti = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer()))
			{
				baglanti.Open();
				return new SqlCommand(komut, baglanti).ExecuteScalar();
			}
		}
	}
}
