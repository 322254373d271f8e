/*
 * Windows Forms settings dialog for the cafe program, organised as tabs for font, session timeout,
 * brand name, movement history, cash summary, SMS template and licence. Font, timeout and brand
 * are kept in ayarlar.ini in the program folder through the kernel32 profile-string calls. After
 * saving any of them, the program starts a new copy of its own executable and exits. The history
 * and cash tabs query the gerceklesenler table with date bounds taken from the pickers. They
 * either fill one of two hidden grids and copy it cell by cell into a new visible Excel workbook,
 * or build DataTables and bind them to a Crystal report shown in a separate viewer. Every handler
 * wraps its work in try/catch and passes the message, stack trace, form title and current time to
 * hataKayitla.hataKabul.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using kafeHesap.Classlar;
using kafeHesap.Raporlar;
using Excel = Microsoft.Office.Interop.Excel;

namespace kafeHesap
{
	public class Ayarlar : Form
	{
		/// <summary>
		/// Program folder with a trailing backslash; each INI call appends "ayarlar.ini" to it, so
		/// all settings live in one file beside the executable.
		/// </summary>
		private string dataYolu = Application.StartupPath + "\\";

		/// <summary>
		/// Set only by gozatbutton_Click and written by kaydetbutton_Click. If kaydet is pressed
		/// without browsing first, both keys are written as empty strings, and the next
		/// yaziTipiUygula sees an empty size and reseeds the defaults.
		/// </summary>
		private string yaziTipi = string.Empty;

		private string yaziBoyutu = string.Empty;

		private IContainer components;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private Button gozatbutton;

		private Label label2;

		private Label label1;

		private TabPage tabPage2;

		private FontDialog fontDialog1;

		private Button kaydetbutton;

		private Label label4;

		private TextBox textBox1;

		private Label label3;

		private Button oturumKapaSurebutton;

		private TabPage tabPage3;

		private Label label6;

		private DateTimePicker hareketlerBitdateTimePicker;

		private Label label5;

		private DateTimePicker hareketlerBasdateTimePicker;

		private Button gosterbutton;

		private DataGridView tumDegisimdataGridView;

		private Button temizlebutton;

		private TabPage tabPage4;

		private Button button1;

		private Label label7;

		private TextBox markatextBox;

		private TabPage tabPage5;

		private Label lisansIslemlerilabel;

		private Button cikisbutton;

		private TabPage tabPage6;

		private Label label8;

		private DateTimePicker kasaTarBitidateTimePicker;

		private Label label9;

		private DateTimePicker kasaTarBasdateTimePicker;

		private MaskedTextBox kasaSaatBitismaskedTextBox;

		private MaskedTextBox kasaSaatBasmaskedTextBox;

		private Label label11;

		private Label label10;

		private Button kasaRaporbutton;

		private Label kasaBakiyeOzetlabel;

		private Button kasaExcelAktarbutton;

		private DataGridView kasaBakiyedataGridView;

		private TabPage tabPage7;

		private Button button2;

		private TextBox bakiyeSmsMesajtextBox;

		private CheckBox bakiyeSmsGondercheckBox;

		private Label uyeParametrelabel;

		private Button bakiyeSmsMesajKaydetbutton;

		private Label bakiyeParametrelabel;

		private Label girisCikislabel1;

		private Label ornekSablonlabel;

		private Button yazdirbutton;

		/// <summary>
		/// Writes strVal under strKey in section strSection of the INI file strDosya, adding the
		/// section or key if it is not there.
		/// </summary>
		[DllImport("kernel32")]
		private static extern long WritePrivateProfileString(string strSection, string strKey, string strVal, string strDosya);

		/// <summary>
		/// Copies the key's value into retVal, up to iSize characters, or strDef when the key is
		/// absent. Every call here passes an empty default, so a missing key reads back as "".
		/// </summary>
		[DllImport("kernel32")]
		private static extern int GetPrivateProfileString(string strSection, string strKey, string strDef, StringBuilder retVal, int iSize, string strDosya);

		public Ayarlar()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads kalemBuyukluk and kalemTipi from the [ayarlar] section and applies that font to
		/// the two preview labels and to the form itself. The form's Font is inherited by child
		/// controls that do not set their own font.
		/// </summary>
		private void yaziTipiUygula()
		{
			try
			{
				StringBuilder kalemBuyukluk = new StringBuilder(255);
				GetPrivateProfileString("ayarlar", "kalemBuyukluk", string.Empty, kalemBuyukluk, 255, dataYolu + "ayarlar.ini");
				StringBuilder kalemTipi = new StringBuilder(255);
				GetPrivateProfileString("ayarlar", "kalemTipi", string.Empty, kalemTipi, 255, dataYolu + "ayarlar.ini");
				// Only the size key decides whether defaults are seeded; an empty kalemTipi alone
				// does not trigger this branch.
				if (kalemBuyukluk.ToString() == string.Empty)
				{
					WritePrivateProfileString("ayarlar", "kalemBuyukluk", "8.25", dataYolu + "ayarlar.ini");
					WritePrivateProfileString("ayarlar", "kalemTipi", "Microsoft Sans Serif", dataYolu + "ayarlar.ini");
					// The buffer gets "8" while the file gets "8.25". On the first run the label
					// therefore reads "font boyutu : 8", and from the next run it reads 8.25.
					kalemBuyukluk.Append('8');
					kalemTipi.Append("Microsoft Sans Serif");
					label1.Text = "font adı : " + kalemTipi;
					label2.Text = "font boyutu : " + kalemBuyukluk;
					label1.Font = new Font(kalemTipi.ToString(), Convert.ToSingle(kalemBuyukluk.ToString()), FontStyle.Regular, GraphicsUnit.Point, 162);
					label2.Font = new Font(kalemTipi.ToString(), Convert.ToSingle(kalemBuyukluk.ToString()), FontStyle.Regular, GraphicsUnit.Point, 162);
				}
				// Runs whether or not defaults were just seeded. Only here is the whole form's
				// Font replaced.
				label1.Text = "font adı : " + kalemTipi;
				label2.Text = "font boyutu : " + kalemBuyukluk;
				label1.Font = new Font(kalemTipi.ToString(), Convert.ToSingle(kalemBuyukluk.ToString()), FontStyle.Regular, GraphicsUnit.Point, 162);
				label2.Font = new Font(kalemTipi.ToString(), Convert.ToSingle(kalemBuyukluk.ToString()), FontStyle.Regular, GraphicsUnit.Point, 162);
				Font = new Font(kalemTipi.ToString(), Convert.ToSingle(kalemBuyukluk.ToString()), FontStyle.Regular, GraphicsUnit.Point, 162);
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Previews a font chosen in the dialog on label1 and label2 only; nothing is stored until
		/// kaydet. The dialog result is not checked, so Cancel still reads fontDialog1.Font. The
		/// size is truncated through an int cast, so 10.5 becomes "10".
		/// </summary>
		private void gozatbutton_Click(object sender, EventArgs e)
		{
			try
			{
				fontDialog1.ShowDialog();
				yaziTipi = fontDialog1.Font.FontFamily.Name;
				yaziBoyutu = Convert.ToString((int)fontDialog1.Font.Size);
				label1.Text = "font adı : " + yaziTipi;
				label2.Text = "font boyutu : " + yaziBoyutu;
				label1.Font = new Font(yaziTipi, Convert.ToSingle(yaziBoyutu), FontStyle.Regular, GraphicsUnit.Point, 162);
				label2.Font = new Font(yaziTipi, Convert.ToSingle(yaziBoyutu), FontStyle.Regular, GraphicsUnit.Point, 162);
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Fills every tab from its store. The brand comes from kullaniciGirisi.marka, the timeout
		/// from [kapanmaZamani] sure, and the SMS template and on/off state from smsGonderGeriPlan.
		/// </summary>
		private void Ayarlar_Load(object sender, EventArgs e)
		{
			try
			{
				Text = "genel ayarlar : " + kullaniciGirisi.marka;
				markatextBox.Text = kullaniciGirisi.marka;
				yaziTipiUygula();
				StringBuilder sure = new StringBuilder(255);
				GetPrivateProfileString("kapanmaZamani", "sure", string.Empty, sure, 255, dataYolu + "ayarlar.ini");
				// A missing key yields "", which replaces the designer's default text of "30".
				textBox1.Text = sure.ToString();
				bakiyeSmsMesajtextBox.Text = smsGonderGeriPlan.bakiyeHareketSmsMesajGetir();
				if (smsGonderGeriPlan.bakiyeHareketSmsMesajDurum())
				{
					// Setting Checked can also raise CheckedChanged, which sets the same Enabled
					// value, so the two stay consistent.
					bakiyeSmsGondercheckBox.Checked = true;
					bakiyeSmsMesajtextBox.Enabled = true;
				}
				else
				{
					bakiyeSmsGondercheckBox.Checked = false;
					bakiyeSmsMesajtextBox.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Saves the previewed font, then launches a new instance of the executable and exits this
		/// one. Process.Start comes before Application.Exit so the new process is running before
		/// this one ends.
		/// </summary>
		private void kaydetbutton_Click(object sender, EventArgs e)
		{
			try
			{
				WritePrivateProfileString("ayarlar", "kalemBuyukluk", yaziBoyutu, dataYolu + "ayarlar.ini");
				WritePrivateProfileString("ayarlar", "kalemTipi", yaziTipi, dataYolu + "ayarlar.ini");
				Process.Start(Application.ExecutablePath);
				Application.Exit();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void oturumKapaSurebutton_Click(object sender, EventArgs e)
		{
			try
			{
				// The text is stored exactly as typed, with no numeric check.
				WritePrivateProfileString("kapanmaZamani", "sure", textBox1.Text, dataYolu + "ayarlar.ini");
				Process.Start(Application.ExecutablePath);
				Application.Exit();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Loads every gerceklesenler row with tarih in the inclusive range, where both bounds are
		/// the picked days at 00:00. The rows go into the hidden tumDegisimdataGridView, headers
		/// are renamed by position, and the grid is exported to a new Excel workbook before this
		/// form closes.
		/// </summary>
		private void gosterbutton_Click(object sender, EventArgs e)
		{
			try
			{
				SqlConnection selectConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT * FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih", selectConnection);
				sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@basTarih", hareketlerBasdateTimePicker.Value.Date);
				sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@bitTarih", hareketlerBitdateTimePicker.Value.Date);
				DataSet dataSet = new DataSet();
				sqlDataAdapter.Fill(dataSet, "Test");
				tumDegisimdataGridView.DataSource = dataSet.Tables[0];
				// Indexes 0 to 13 require the result to have at least 14 columns. With fewer, the
				// indexer throws, the outer catch logs the error, and no workbook is opened.
				tumDegisimdataGridView.Columns[0].Visible = false;
				tumDegisimdataGridView.Columns[1].HeaderText = "plaka no";
				tumDegisimdataGridView.Columns[2].HeaderText = "müşteri no";
				tumDegisimdataGridView.Columns[3].HeaderText = "bakiye";
				tumDegisimdataGridView.Columns[4].HeaderText = "açıklama";
				tumDegisimdataGridView.Columns[5].HeaderText = "tarih";
				tumDegisimdataGridView.Columns[6].HeaderText = "saat";
				tumDegisimdataGridView.Columns[7].HeaderText = "ödeme sistemi";
				tumDegisimdataGridView.Columns[8].HeaderText = "giriş-çıkış";
				tumDegisimdataGridView.Columns[9].HeaderText = "personel";
				tumDegisimdataGridView.Columns[10].HeaderText = "araç miktar";
				tumDegisimdataGridView.Columns[11].HeaderText = "aktif bakiye";
				tumDegisimdataGridView.Columns[12].HeaderText = "maksimum";
				tumDegisimdataGridView.Columns[13].HeaderText = "araç adı";
				Excel.Application excelApplication = new Excel.Application();
				excelApplication.Visible = true;
				Excel.Workbook workbook = excelApplication.Workbooks.Add(Missing.Value);
				Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Sheets[1];
				int ilkSutun = 1;
				int satir = 1;
				// The loop covers all columns, including column 0 that was hidden above, so the
				// export still includes it under its database name. Grid column i goes to Excel
				// column i + 1.
				for (int i = 0; i < tumDegisimdataGridView.Columns.Count; i++)
				{
					Excel.Range range = (Excel.Range)worksheet.Cells[satir, ilkSutun + i];
					range.Value2 = tumDegisimdataGridView.Columns[i].HeaderText;
				}
				satir++;
				// Data starts on sheet row 2, so three grid rows land in rows 2 to 4. A cell whose
				// Value is null throws on ToString and is skipped by the empty catch, which leaves
				// that Excel cell blank.
				for (int j = 0; j < tumDegisimdataGridView.Rows.Count; j++)
				{
					for (int i = 0; i < tumDegisimdataGridView.Columns.Count; i++)
					{
						try
						{
							Excel.Range range = (Excel.Range)worksheet.Cells[satir + j, ilkSutun + i];
							range.Value2 = tumDegisimdataGridView[i, j].Value.ToString();
						}
						catch
						{
						}
					}
				}
				Close();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void temizlebutton_Click(object sender, EventArgs e)
		{
			try
			{
				// Deletion runs only on Yes and uses the same day-at-midnight, inclusive bounds as
				// the display query. Either answer ends with a mesajKutusu.
				if (MessageBox.Show("girilen tarihe göre hareketler tablosundaki tüm veriler silinecek. silmek istediğinize emin misiniz?", "onay", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					SqlConnection sqlConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
					sqlConnection.Open();
					SqlCommand sqlCommand = new SqlCommand("DELETE FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih", sqlConnection);
					sqlCommand.Parameters.AddWithValue("@basTarih", hareketlerBasdateTimePicker.Value.Date);
					sqlCommand.Parameters.AddWithValue("@bitTarih", hareketlerBitdateTimePicker.Value.Date);
					sqlCommand.ExecuteNonQuery();
					sqlConnection.Close();
					mesajKutusu kutu = new mesajKutusu();
					// baslik and aciklama are set on the mesajKutusu type, not on the instance,
					// and are assigned before Show.
					mesajKutusu.baslik = "kayıt silme";
					mesajKutusu.aciklama = "kayıtlar silindi";
					kutu.Show();
				}
				else
				{
					mesajKutusu kutu = new mesajKutusu();
					mesajKutusu.baslik = "kayıt silme";
					mesajKutusu.aciklama = "silme işlemi iptal edildi";
					kutu.Show();
				}
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void button1_Click(object sender, EventArgs e)
		{
			try
			{
				// Stores the brand under the [kullaniciGirisi] section, then restarts the program
				// the same way as the other save buttons.
				WritePrivateProfileString("kullaniciGirisi", "marka", markatextBox.Text, dataYolu + "ayarlar.ini");
				Process.Start(Application.ExecutablePath);
				Application.Exit();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void lisansIslemlerilabel_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the licence form modelessly, so this dialog stays open behind it.
				anahtarBasvuru anahtarBasvuru = new anahtarBasvuru();
				anahtarBasvuru.Show();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// cikisbutton is the form's CancelButton and is one pixel wide, so pressing Esc is the
		/// practical way to reach this handler and close the form.
		/// </summary>
		private void cikisbutton_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Builds a one-row summary table and a detail table from three queries, then shows them in
		/// the kasaHareketleri Crystal report and minimizes this form. The masked boxes use mask
		/// "00:00", and their Text includes the colon, so the designer value "0000" parses as 00:00
		/// and "2359" as 23:59. An incomplete time fails TimeSpan.Parse, and the whole report is
		/// abandoned through the catch.
		/// </summary>
		private void kasaRaporbutton_Click(object sender, EventArgs e)
		{
			try
			{
				string bakiye = string.Empty;
				string aracCarpanBakiye = string.Empty;
				string kasaHareketBakiye = string.Empty;
				string mevcutBakiye = string.Empty;
				string bakiyeKaynagi = string.Empty;
				double bakiyeToplam = 0.0;
				double aracCarpanToplam = 0.0;
				double kasaHareketToplam = 0.0;
				DataSet dataSet = new DataSet();
				DataTable dataTable = new DataTable("veriler");
				dataTable.Columns.Add("basTarSaat", typeof(string));
				dataTable.Columns.Add("bitTarSaat", typeof(string));
				dataTable.Columns.Add("uyeNo", typeof(string));
				dataTable.Columns.Add("Mevcutbakiye", typeof(string));
				dataTable.Columns.Add("girisbakiye", typeof(string));
				dataTable.Columns.Add("cikisbakiye", typeof(string));
				dataTable.Columns.Add("kalanbakiye", typeof(string));
				dataTable.Columns.Add("painen", typeof(string));
				dataTable.Columns.Add("paicikan", typeof(string));
				DateTime basZamani = kasaTarBasdateTimePicker.Value.Date + TimeSpan.Parse(kasaSaatBasmaskedTextBox.Text);
				DateTime bitZamani = kasaTarBitidateTimePicker.Value.Date + TimeSpan.Parse(kasaSaatBitismaskedTextBox.Text);
				SqlConnection sqlConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
				sqlConnection.Open();
				SqlCommand sqlCommand = new SqlCommand("SELECT * FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih and bakiyeKaynağı='KASA#'", sqlConnection);
				sqlCommand.Parameters.AddWithValue("@basTarih", basZamani);
				sqlCommand.Parameters.AddWithValue("@bitTarih", bitZamani);
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				// bakiye and aracCarpanBakiye hold the totals of bakiye and araccarpanbakiye over the
				// matching rows, an empty value counting as 0; mevcutBakiye and bakiyeKaynagi hold the
				// last row's mevcutbakiye and bakiyeKaynağı. With no rows they stay empty and are set to
				// "0" below, except mevcutBakiye, which stays empty.
				while (sqlDataReader.Read())
				{
					bakiyeToplam += sqlDataReader["bakiye"] is DBNull ? 0.0 : Convert.ToDouble(sqlDataReader["bakiye"]);
					bakiye = bakiyeToplam.ToString();
					mevcutBakiye = sqlDataReader["mevcutbakiye"].ToString();
					aracCarpanToplam += sqlDataReader["araccarpanbakiye"] is DBNull ? 0.0 : Convert.ToDouble(sqlDataReader["araccarpanbakiye"]);
					aracCarpanBakiye = aracCarpanToplam.ToString();
					bakiyeKaynagi = sqlDataReader["bakiyeKaynağı"].ToString();
				}
				sqlConnection.Close();
				if (bakiye == string.Empty)
				{
					bakiye = "0";
				}
				if (aracCarpanBakiye == string.Empty)
				{
					aracCarpanBakiye = "0";
				}
				if (bakiyeKaynagi == string.Empty)
				{
					bakiyeKaynagi = "0";
				}
				sqlConnection.Dispose();
				sqlCommand.Dispose();
				sqlDataReader.Dispose();
				// The same connection and command objects are reused. Because the parameter
				// collection is untouched, @basTarih and @bitTarih keep the date-plus-time bounds
				// for every later query.
				sqlConnection.ConnectionString = baglantiCumlesiGetir.baglantiStrVer();
				sqlConnection.Open();
				// LIKE '%C%' matches any kasahareket containing a C anywhere. Only the bakiye
				// column of those rows is summed.
				sqlCommand.CommandText = "SELECT *  FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih and kasahareket LIKE '%C%'";
				sqlCommand.Connection = sqlConnection;
				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read())
				{
					kasaHareketToplam += sqlDataReader["bakiye"] is DBNull ? 0.0 : Convert.ToDouble(sqlDataReader["bakiye"]);
					kasaHareketBakiye = kasaHareketToplam.ToString();
				}
				sqlConnection.Close();
				if (kasaHareketBakiye == string.Empty)
				{
					kasaHareketBakiye = "0";
				}
				// Values go in by position, so column names do not match contents: Mevcutbakiye
				// gets the bakiye total, girisbakiye the second query's total, cikisbakiye
				// mevcutbakiye, kalanbakiye the araccarpanbakiye total, and painen bakiyeKaynağı.
				// The last value is bakiye − second bakiye + araccarpanbakiye, over the totals, so
				// 150 − 30 + 6 gives "126".
				dataTable.Rows.Add("basTarih " + kasaTarBasdateTimePicker.Value.Date.ToShortDateString() + " " + kasaSaatBasmaskedTextBox.Text + " ile ", kasaTarBitidateTimePicker.Value.Date.ToShortDateString() + " " + kasaSaatBitismaskedTextBox.Text, anaEkran.secilenUyeId, bakiye, kasaHareketBakiye, mevcutBakiye, aracCarpanBakiye, bakiyeKaynagi, (Convert.ToSingle(bakiye) - Convert.ToSingle(kasaHareketBakiye) + Convert.ToSingle(aracCarpanBakiye)).ToString());
				dataSet.Tables.Add(dataTable);
				// Writes the table's schema to kasaHareketi.xml in the program folder, overwriting
				// any earlier file on each run.
				dataSet.WriteXmlSchema(Application.StartupPath + "\\kasaHareketi.xml");
				DataSet dataSet2 = new DataSet();
				DataTable dataTable2 = new DataTable("veri");
				dataTable2.Columns.Add("Mevcutbakiye", typeof(string));
				dataTable2.Columns.Add("basTarSaat", typeof(string));
				dataTable2.Columns.Add("personel", typeof(string));
				dataTable2.Columns.Add("aracCarpan", typeof(string));
				dataTable2.Columns.Add("bakiye", typeof(string));
				dataTable2.Columns.Add("ödemeSistemi", typeof(string));
				dataTable2.Columns.Add("aciklama", typeof(string));
				dataTable2.Columns.Add("painen", typeof(string));
				dataTable2.Columns.Add("paicikan", typeof(string));
				sqlConnection.Dispose();
				sqlCommand.Dispose();
				sqlDataReader.Dispose();
				sqlConnection.ConnectionString = baglantiCumlesiGetir.baglantiStrVer();
				sqlConnection.Open();
				// Without wildcards, this LIKE matches only a kasahareket that equals "#" exactly.
				sqlCommand.CommandText = "SELECT * FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih and kasahareket LIKE '#'";
				sqlCommand.Connection = sqlConnection;
				sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read())
				{
					// One detail row per match, with fixed decorations: " 00" is appended to
					// personel, bakiye and ödemeSistemi, and "C." is prepended to aracCarpan. A
					// bakiye of 150 shows as "150 00".
					dataTable2.Rows.Add(sqlDataReader["mevcutbakiye"].ToString(), sqlDataReader["tarih"].ToString(), sqlDataReader["personel"].ToString() + " 00", "C." + sqlDataReader["aracCarpan"].ToString(), sqlDataReader["bakiye"].ToString() + " 00", sqlDataReader["ödemeSistemi"].ToString() + " 00", sqlDataReader["aciklama"].ToString(), sqlDataReader["painen"].ToString(), sqlDataReader["paicikan"].ToString());
				}
				sqlConnection.Close();
				dataSet2.Tables.Add(dataTable2);
				dataSet2.WriteXmlSchema(Application.StartupPath + "\\kasaHareketi2.xml");
				ReportDocument reportDocument = new ReportDocument();
				reportDocument.Load(Application.StartupPath + "\\Raporlar\\kasaHareketleri.rpt");
				// Binding is by position: the summary table goes to the report's first table and
				// the detail table to its first subreport. Both depend on the table and subreport
				// order inside kasaHareketleri.rpt.
				reportDocument.Database.Tables[0].SetDataSource(dataTable);
				reportDocument.Subreports[0].SetDataSource(dataTable2);
				kasaHareketleri kasaHareketleri = new kasaHareketleri();
				kasaHareketleri.crystalReportViewer1.ReportSource = reportDocument;
				kasaHareketleri.Show();
				ekranMinMax(durum: false);
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Runs the full report first, which opens the viewer and minimizes this form. It then
		/// repeats the "#" detail query with the same date-plus-time bounds into the hidden
		/// kasaBakiyedataGridView and copies that grid to Excel. Headers are not renamed, so the
		/// sheet's first row uses database column names, and this form stays open.
		/// </summary>
		private void kasaExcelAktarbutton_Click(object sender, EventArgs e)
		{
			try
			{
				kasaRaporbutton_Click(null, null);
				SqlConnection selectConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
				SqlDataAdapter sqlDataAdapter = new SqlDataAdapter("SELECT *  FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih and kasahareket LIKE '#'", selectConnection);
				sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@basTarih", kasaTarBasdateTimePicker.Value.Date + TimeSpan.Parse(kasaSaatBasmaskedTextBox.Text));
				sqlDataAdapter.SelectCommand.Parameters.AddWithValue("@bitTarih", kasaTarBitidateTimePicker.Value.Date + TimeSpan.Parse(kasaSaatBitismaskedTextBox.Text));
				DataSet dataSet = new DataSet();
				sqlDataAdapter.Fill(dataSet, "Test");
				kasaBakiyedataGridView.DataSource = dataSet.Tables[0];
				Excel.Application excelApplication = new Excel.Application();
				excelApplication.Visible = true;
				Excel.Workbook workbook = excelApplication.Workbooks.Add(Missing.Value);
				Excel.Worksheet worksheet = (Excel.Worksheet)workbook.Sheets[1];
				int ilkSutun = 1;
				int satir = 1;
				for (int i = 0; i < kasaBakiyedataGridView.Columns.Count; i++)
				{
					Excel.Range range = (Excel.Range)worksheet.Cells[satir, ilkSutun + i];
					range.Value2 = kasaBakiyedataGridView.Columns[i].HeaderText;
				}
				satir++;
				for (int j = 0; j < kasaBakiyedataGridView.Rows.Count; j++)
				{
					for (int i = 0; i < kasaBakiyedataGridView.Columns.Count; i++)
					{
						try
						{
							Excel.Range range = (Excel.Range)worksheet.Cells[satir + j, ilkSutun + i];
							range.Value2 = kasaBakiyedataGridView[i, j].Value.ToString();
						}
						catch
						{
						}
					}
				}
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void bakiyeSmsGondercheckBox_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The template box is editable only while SMS sending is ticked.
				bakiyeSmsMesajtextBox.Enabled = bakiyeSmsGondercheckBox.Checked;
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void uyeParametrelabel_Click(object sender, EventArgs e)
		{
			try
			{
				// Appends the placeholder token that this label's own text displays.
				bakiyeSmsMesajtextBox.Text += "[行_1]";
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void bakiyeSmsMesajKaydetbutton_Click(object sender, EventArgs e)
		{
			try
			{
				SqlConnection sqlConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
				sqlConnection.Open();
				// The UPDATE has no WHERE clause, so every row of smsayarlari gets the same
				// template and flag. The checkbox becomes 1 or 0 for the bit column.
				SqlCommand sqlCommand = new SqlCommand("UPDATE smsayarlari SET bakiyehareketmesaj=@bakiyehareketmesaj,bakiyehareketsms=@bakiyehareketsms", sqlConnection);
				sqlCommand.Parameters.Add("bakiyehareketmesaj", SqlDbType.VarChar);
				sqlCommand.Parameters["bakiyehareketmesaj"].Value = bakiyeSmsMesajtextBox.Text;
				sqlCommand.Parameters.Add("bakiyehareketsms", SqlDbType.Bit);
				sqlCommand.Parameters["bakiyehareketsms"].Value = Convert.ToInt32(bakiyeSmsGondercheckBox.Checked);
				sqlCommand.ExecuteNonQuery();
				sqlConnection.Close();
				mesajKutusu kutu = new mesajKutusu();
				mesajKutusu.baslik = "ayarlar";
				mesajKutusu.aciklama = "bakiye hareket sms ayarları kaydedildi.";
				kutu.Show();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void bakiyeParametrelabel_Click(object sender, EventArgs e)
		{
			try
			{
				// Appends the placeholder token shown on the bakiye label.
				bakiyeSmsMesajtextBox.Text += "[行_2]";
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens the bulk SMS form, then closes this one.
				new topluSmsGonder().Show();
				Close();
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void girisCikislabel1_Click(object sender, EventArgs e)
		{
			try
			{
				// Appends the placeholder token shown on the giriş/çıkış label.
				bakiyeSmsMesajtextBox.Text += "[行_3]";
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void ornekSablonlabel_Click(object sender, EventArgs e)
		{
			try
			{
				// Replaces the whole template with a sample that uses all three tokens, discarding
				// any text already typed.
				bakiyeSmsMesajtextBox.Text = "[行_1] numaralı plakanızdan [行_3] : [行_2] bakiye hareketiniz oluştu";
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// Builds a 14-column table from gerceklesenler rows in the picked day range and shows it
		/// in the hareketlerGoster report. Only rows whose bakiyeKaynağı is $, @, &amp;, ! or + are
		/// kept, and all others are skipped.
		/// </summary>
		private void yazdirbutton_Click(object sender, EventArgs e)
		{
			try
			{
				DataSet dataSet = new DataSet();
				DataTable dataTable = new DataTable("veriler");
				dataTable.Columns.Add("tarih", typeof(string));
				dataTable.Columns.Add("plakaNo", typeof(string));
				dataTable.Columns.Add("aciklama", typeof(string));
				dataTable.Columns.Add("personel", typeof(string));
				dataTable.Columns.Add("painen", typeof(string));
				dataTable.Columns.Add("bakiye", typeof(string));
				dataTable.Columns.Add("aktifbakiye", typeof(string));
				dataTable.Columns.Add("aracCarpan", typeof(string));
				dataTable.Columns.Add("araccarpanbakiye", typeof(string));
				dataTable.Columns.Add("bakiyeKaynagi", typeof(string));
				dataTable.Columns.Add("uyeId", typeof(string));
				dataTable.Columns.Add("uyeAd", typeof(string));
				dataTable.Columns.Add("uyeCepNo", typeof(string));
				dataTable.Columns.Add("uyeTc", typeof(string));
				SqlConnection sqlConnection = new SqlConnection(baglantiCumlesiGetir.baglantiStrVer());
				sqlConnection.Open();
				SqlCommand sqlCommand = new SqlCommand("SELECT * FROM gerceklesenler WHERE tarih >= @basTarih and tarih <= @bitTarih", sqlConnection);
				sqlCommand.Parameters.AddWithValue("@basTarih", hareketlerBasdateTimePicker.Value.Date);
				sqlCommand.Parameters.AddWithValue("@bitTarih", hareketlerBitdateTimePicker.Value.Date);
				SqlDataReader sqlDataReader = sqlCommand.ExecuteReader();
				while (sqlDataReader.Read())
				{
					if (sqlDataReader["bakiyeKaynağı"].ToString() == "$" || sqlDataReader["bakiyeKaynağı"].ToString() == "@" || sqlDataReader["bakiyeKaynağı"].ToString() == "&")
					{
						// Values go in by position, so column names do not describe their
						// contents: plakaNo receives "durum" plus the source, and bakiye receives
						// "veren " plus uyeTc. Every row's first value is the same picked date
						// range.
						dataTable.Rows.Add("tarih " + hareketlerBasdateTimePicker.Value.ToShortDateString() + " ile " + hareketlerBitdateTimePicker.Value.ToShortDateString(), "durum" + sqlDataReader["bakiyeKaynağı"].ToString(), "mü.barkod" + sqlDataReader["uyeId"].ToString(), "mü.ad " + sqlDataReader["uyeAdi"].ToString(), "mü.tel " + sqlDataReader["uyeTel"].ToString(), "veren " + sqlDataReader["uyeTc"].ToString(), "plaka " + sqlDataReader["plakaNo"].ToString(), "bakiye " + sqlDataReader["bakiye"].ToString(), "aktif " + sqlDataReader["aktifBakiye"].ToString(), "personel " + sqlDataReader["personel"].ToString(), sqlDataReader["aciklama"].ToString(), "gİ " + sqlDataReader["araccarpanbakiye"].ToString(), sqlDataReader["maksimum"].ToString(), sqlDataReader["uyeTc"].ToString());
					}
					else if (sqlDataReader["bakiyeKaynağı"].ToString() == "!" || sqlDataReader["bakiyeKaynağı"].ToString() == "+")
					{
						// Same layout as the branch above, except that " 00" is appended to the
						// phone, plate and balance values, a space follows "mü.barkod", and
						// personel has no prefix.
						dataTable.Rows.Add("tarih " + hareketlerBasdateTimePicker.Value.ToShortDateString() + " ile " + hareketlerBitdateTimePicker.Value.ToShortDateString(), "durum" + sqlDataReader["bakiyeKaynağı"].ToString(), "mü.barkod " + sqlDataReader["uyeId"].ToString(), "mü.ad " + sqlDataReader["uyeAdi"].ToString(), "mü.tel " + sqlDataReader["uyeTel"].ToString() + " 00", "veren " + sqlDataReader["uyeTc"].ToString(), "plaka " + sqlDataReader["plakaNo"].ToString() + " 00", "bakiye " + sqlDataReader["bakiye"].ToString() + " 00", "aktif " + sqlDataReader["aktifBakiye"].ToString(), sqlDataReader["personel"].ToString(), sqlDataReader["aciklama"].ToString(), "gİ " + sqlDataReader["araccarpanbakiye"].ToString(), sqlDataReader["maksimum"].ToString(), sqlDataReader["uyeTc"].ToString());
					}
				}
				sqlConnection.Close();
				dataSet.Tables.Add(dataTable);
				dataSet.WriteXmlSchema(Application.StartupPath + "\\hareketGoster.xml");
				ReportDocument reportDocument = new ReportDocument();
				reportDocument.Load(Application.StartupPath + "\\Raporlar\\hareketlerGoster.rpt");
				reportDocument.Database.Tables[0].SetDataSource(dataTable);
				hareketlerGoster hareketlerGoster = new hareketlerGoster();
				hareketlerGoster.crystalReportViewer1.ReportSource = reportDocument;
				hareketlerGoster.Show();
				ekranMinMax(durum: false);
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		/// <summary>
		/// true restores the window to normal and false minimizes it. Both report handlers call
		/// this with false after showing their viewer.
		/// </summary>
		public void ekranMinMax(bool durum)
		{
			try
			{
				if (durum)
				{
					base.WindowState = FormWindowState.Normal;
				}
				else
				{
					base.WindowState = FormWindowState.Minimized;
				}
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. The tabs are added in the order Yazı Tipi, Oturum, Hareketler, Kasa,
		/// Marka, Sms, Lisans. Both data grids are tiny, invisible controls on the Kasa tab that
		/// serve only as export buffers. The form is TopMost, centred on screen, and uses
		/// cikisbutton as its CancelButton.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(kafeHesap.Ayarlar));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.kaydetbutton = new System.Windows.Forms.Button();
			this.gozatbutton = new System.Windows.Forms.Button();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.oturumKapaSurebutton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.yazdirbutton = new System.Windows.Forms.Button();
			this.temizlebutton = new System.Windows.Forms.Button();
			this.gosterbutton = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.hareketlerBitdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label5 = new System.Windows.Forms.Label();
			this.hareketlerBasdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.kasaBakiyedataGridView = new System.Windows.Forms.DataGridView();
			this.kasaExcelAktarbutton = new System.Windows.Forms.Button();
			this.kasaBakiyeOzetlabel = new System.Windows.Forms.Label();
			this.kasaRaporbutton = new System.Windows.Forms.Button();
			this.kasaSaatBitismaskedTextBox = new System.Windows.Forms.MaskedTextBox();
			this.kasaSaatBasmaskedTextBox = new System.Windows.Forms.MaskedTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tumDegisimdataGridView = new System.Windows.Forms.DataGridView();
			this.kasaTarBitidateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.label9 = new System.Windows.Forms.Label();
			this.kasaTarBasdateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.markatextBox = new System.Windows.Forms.TextBox();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.ornekSablonlabel = new System.Windows.Forms.Label();
			this.girisCikislabel1 = new System.Windows.Forms.Label();
			this.bakiyeParametrelabel = new System.Windows.Forms.Label();
			this.bakiyeSmsMesajKaydetbutton = new System.Windows.Forms.Button();
			this.uyeParametrelabel = new System.Windows.Forms.Label();
			this.button2 = new System.Windows.Forms.Button();
			this.bakiyeSmsMesajtextBox = new System.Windows.Forms.TextBox();
			this.bakiyeSmsGondercheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.lisansIslemlerilabel = new System.Windows.Forms.Label();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.cikisbutton = new System.Windows.Forms.Button();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kasaBakiyedataGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tumDegisimdataGridView)).BeginInit();
			this.tabPage4.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.tabPage5.SuspendLayout();
			base.SuspendLayout();
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(400, 332);
			this.tabControl1.TabIndex = 0;
			this.tabPage1.Controls.Add(this.kaydetbutton);
			this.tabPage1.Controls.Add(this.gozatbutton);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(392, 306);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Yazı Tipi";
			this.tabPage1.UseVisualStyleBackColor = true;
			this.kaydetbutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.kaydetbutton.BackColor = System.Drawing.Color.LightGreen;
			this.kaydetbutton.ForeColor = System.Drawing.Color.Black;
			this.kaydetbutton.Location = new System.Drawing.Point(315, 268);
			this.kaydetbutton.Name = "kaydetbutton";
			this.kaydetbutton.Size = new System.Drawing.Size(71, 32);
			this.kaydetbutton.TabIndex = 194;
			this.kaydetbutton.Text = "kaydet";
			this.kaydetbutton.UseVisualStyleBackColor = false;
			this.kaydetbutton.Click += new System.EventHandler(kaydetbutton_Click);
			this.gozatbutton.Location = new System.Drawing.Point(6, 268);
			this.gozatbutton.Name = "gozatbutton";
			this.gozatbutton.Size = new System.Drawing.Size(71, 32);
			this.gozatbutton.TabIndex = 2;
			this.gozatbutton.Text = "gözat";
			this.gozatbutton.UseVisualStyleBackColor = true;
			this.gozatbutton.Click += new System.EventHandler(gozatbutton_Click);
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
			this.label2.Location = new System.Drawing.Point(23, 73);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(311, 32);
			this.label2.TabIndex = 1;
			this.label2.Text = "label2";
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
			this.label1.Location = new System.Drawing.Point(23, 37);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(311, 33);
			this.label1.TabIndex = 0;
			this.label1.Text = "label1";
			this.tabPage2.Controls.Add(this.oturumKapaSurebutton);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.textBox1);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(392, 306);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Oturum";
			this.tabPage2.UseVisualStyleBackColor = true;
			this.oturumKapaSurebutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.oturumKapaSurebutton.BackColor = System.Drawing.Color.LightGreen;
			this.oturumKapaSurebutton.ForeColor = System.Drawing.Color.Black;
			this.oturumKapaSurebutton.Location = new System.Drawing.Point(315, 268);
			this.oturumKapaSurebutton.Name = "oturumKapaSurebutton";
			this.oturumKapaSurebutton.Size = new System.Drawing.Size(71, 32);
			this.oturumKapaSurebutton.TabIndex = 195;
			this.oturumKapaSurebutton.Text = "kaydet";
			this.oturumKapaSurebutton.UseVisualStyleBackColor = false;
			this.oturumKapaSurebutton.Click += new System.EventHandler(oturumKapaSurebutton_Click);
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(123, 38);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(198, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "dakika sonra uygulama otomatik kapanır";
			this.textBox1.Location = new System.Drawing.Point(75, 35);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(42, 20);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "30";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(25, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(44, 13);
			this.label3.TabIndex = 0;
			this.label3.Text = "bekleme";
			this.tabPage3.Controls.Add(this.yazdirbutton);
			this.tabPage3.Controls.Add(this.temizlebutton);
			this.tabPage3.Controls.Add(this.gosterbutton);
			this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.Controls.Add(this.hareketlerBitdateTimePicker);
			this.tabPage3.Controls.Add(this.label5);
			this.tabPage3.Controls.Add(this.hareketlerBasdateTimePicker);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage3.Size = new System.Drawing.Size(392, 306);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Hareketler";
			this.tabPage3.UseVisualStyleBackColor = true;
			this.yazdirbutton.BackColor = System.Drawing.Color.WhiteSmoke;
			this.yazdirbutton.Location = new System.Drawing.Point(315, 268);
			this.yazdirbutton.Name = "yazdirbutton";
			this.yazdirbutton.Size = new System.Drawing.Size(71, 32);
			this.yazdirbutton.TabIndex = 198;
			this.yazdirbutton.Text = "yazdır";
			this.yazdirbutton.UseVisualStyleBackColor = false;
			this.yazdirbutton.Click += new System.EventHandler(yazdirbutton_Click);
			this.temizlebutton.BackColor = System.Drawing.Color.MistyRose;
			this.temizlebutton.ForeColor = System.Drawing.Color.Black;
			this.temizlebutton.Location = new System.Drawing.Point(6, 268);
			this.temizlebutton.Name = "temizlebutton";
			this.temizlebutton.Size = new System.Drawing.Size(71, 32);
			this.temizlebutton.TabIndex = 197;
			this.temizlebutton.Text = "kayıt sil";
			this.temizlebutton.UseVisualStyleBackColor = false;
			this.temizlebutton.Click += new System.EventHandler(temizlebutton_Click);
			this.gosterbutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.gosterbutton.BackColor = System.Drawing.Color.LightGreen;
			this.gosterbutton.ForeColor = System.Drawing.Color.Black;
			this.gosterbutton.Location = new System.Drawing.Point(83, 268);
			this.gosterbutton.Name = "gosterbutton";
			this.gosterbutton.Size = new System.Drawing.Size(103, 32);
			this.gosterbutton.TabIndex = 196;
			this.gosterbutton.Text = "göster - excel";
			this.gosterbutton.UseVisualStyleBackColor = false;
			this.gosterbutton.Click += new System.EventHandler(gosterbutton_Click);
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(25, 74);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(55, 13);
			this.label6.TabIndex = 3;
			this.label6.Text = "Bitiş Tarih";
			this.hareketlerBitdateTimePicker.Location = new System.Drawing.Point(113, 71);
			this.hareketlerBitdateTimePicker.Name = "hareketlerBitdateTimePicker";
			this.hareketlerBitdateTimePicker.Size = new System.Drawing.Size(129, 20);
			this.hareketlerBitdateTimePicker.TabIndex = 2;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(25, 38);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(82, 13);
			this.label5.TabIndex = 1;
			this.label5.Text = "Başlangıç Tarih";
			this.hareketlerBasdateTimePicker.Location = new System.Drawing.Point(113, 35);
			this.hareketlerBasdateTimePicker.Name = "hareketlerBasdateTimePicker";
			this.hareketlerBasdateTimePicker.Size = new System.Drawing.Size(129, 20);
			this.hareketlerBasdateTimePicker.TabIndex = 0;
			this.tabPage6.Controls.Add(this.kasaBakiyedataGridView);
			this.tabPage6.Controls.Add(this.kasaExcelAktarbutton);
			this.tabPage6.Controls.Add(this.kasaBakiyeOzetlabel);
			this.tabPage6.Controls.Add(this.kasaRaporbutton);
			this.tabPage6.Controls.Add(this.kasaSaatBitismaskedTextBox);
			this.tabPage6.Controls.Add(this.kasaSaatBasmaskedTextBox);
			this.tabPage6.Controls.Add(this.label11);
			this.tabPage6.Controls.Add(this.label10);
			this.tabPage6.Controls.Add(this.label8);
			this.tabPage6.Controls.Add(this.tumDegisimdataGridView);
			this.tabPage6.Controls.Add(this.kasaTarBitidateTimePicker);
			this.tabPage6.Controls.Add(this.label9);
			this.tabPage6.Controls.Add(this.kasaTarBasdateTimePicker);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(392, 306);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "Kasa";
			this.tabPage6.UseVisualStyleBackColor = true;
			this.kasaBakiyedataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.kasaBakiyedataGridView.Location = new System.Drawing.Point(254, 224);
			this.kasaBakiyedataGridView.Name = "kasaBakiyedataGridView";
			this.kasaBakiyedataGridView.Size = new System.Drawing.Size(21, 20);
			this.kasaBakiyedataGridView.TabIndex = 207;
			this.kasaBakiyedataGridView.Visible = false;
			this.kasaExcelAktarbutton.BackColor = System.Drawing.Color.LightGreen;
			this.kasaExcelAktarbutton.ForeColor = System.Drawing.Color.Black;
			this.kasaExcelAktarbutton.Location = new System.Drawing.Point(3, 271);
			this.kasaExcelAktarbutton.Name = "kasaExcelAktarbutton";
			this.kasaExcelAktarbutton.Size = new System.Drawing.Size(108, 32);
			this.kasaExcelAktarbutton.TabIndex = 206;
			this.kasaExcelAktarbutton.Text = "göster - excel";
			this.kasaExcelAktarbutton.UseVisualStyleBackColor = false;
			this.kasaExcelAktarbutton.Click += new System.EventHandler(kasaExcelAktarbutton_Click);
			this.kasaBakiyeOzetlabel.Location = new System.Drawing.Point(23, 102);
			this.kasaBakiyeOzetlabel.Name = "kasaBakiyeOzetlabel";
			this.kasaBakiyeOzetlabel.Size = new System.Drawing.Size(345, 21);
			this.kasaBakiyeOzetlabel.TabIndex = 205;
			this.kasaBakiyeOzetlabel.Text = "ödeme özeti göster";
			this.kasaRaporbutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.kasaRaporbutton.BackColor = System.Drawing.Color.WhiteSmoke;
			this.kasaRaporbutton.ForeColor = System.Drawing.Color.Black;
			this.kasaRaporbutton.Location = new System.Drawing.Point(315, 268);
			this.kasaRaporbutton.Name = "kasaRaporbutton";
			this.kasaRaporbutton.Size = new System.Drawing.Size(71, 32);
			this.kasaRaporbutton.TabIndex = 204;
			this.kasaRaporbutton.Text = "yazdır";
			this.kasaRaporbutton.UseVisualStyleBackColor = false;
			this.kasaRaporbutton.Click += new System.EventHandler(kasaRaporbutton_Click);
			this.kasaSaatBitismaskedTextBox.Location = new System.Drawing.Point(281, 71);
			this.kasaSaatBitismaskedTextBox.Mask = "00:00";
			this.kasaSaatBitismaskedTextBox.Name = "kasaSaatBitismaskedTextBox";
			this.kasaSaatBitismaskedTextBox.Size = new System.Drawing.Size(48, 20);
			this.kasaSaatBitismaskedTextBox.TabIndex = 203;
			this.kasaSaatBitismaskedTextBox.Text = "2359";
			this.kasaSaatBitismaskedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.kasaSaatBitismaskedTextBox.ValidatingType = typeof(System.DateTime);
			this.kasaSaatBasmaskedTextBox.Location = new System.Drawing.Point(281, 35);
			this.kasaSaatBasmaskedTextBox.Mask = "00:00";
			this.kasaSaatBasmaskedTextBox.Name = "kasaSaatBasmaskedTextBox";
			this.kasaSaatBasmaskedTextBox.Size = new System.Drawing.Size(48, 20);
			this.kasaSaatBasmaskedTextBox.TabIndex = 202;
			this.kasaSaatBasmaskedTextBox.Text = "0000";
			this.kasaSaatBasmaskedTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.kasaSaatBasmaskedTextBox.ValidatingType = typeof(System.DateTime);
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(246, 74);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(29, 13);
			this.label11.TabIndex = 201;
			this.label11.Text = "Saat";
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(246, 38);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(29, 13);
			this.label10.TabIndex = 199;
			this.label10.Text = "Saat";
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(23, 74);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(55, 13);
			this.label8.TabIndex = 7;
			this.label8.Text = "Bitiş Tarih";
			this.tumDegisimdataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.tumDegisimdataGridView.Location = new System.Drawing.Point(254, 250);
			this.tumDegisimdataGridView.Name = "tumDegisimdataGridView";
			this.tumDegisimdataGridView.Size = new System.Drawing.Size(21, 17);
			this.tumDegisimdataGridView.TabIndex = 197;
			this.tumDegisimdataGridView.Visible = false;
			this.kasaTarBitidateTimePicker.Location = new System.Drawing.Point(111, 71);
			this.kasaTarBitidateTimePicker.Name = "kasaTarBitidateTimePicker";
			this.kasaTarBitidateTimePicker.Size = new System.Drawing.Size(129, 20);
			this.kasaTarBitidateTimePicker.TabIndex = 6;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(23, 38);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(82, 13);
			this.label9.TabIndex = 5;
			this.label9.Text = "Başlangıç Tarih";
			this.kasaTarBasdateTimePicker.Location = new System.Drawing.Point(111, 35);
			this.kasaTarBasdateTimePicker.Name = "kasaTarBasdateTimePicker";
			this.kasaTarBasdateTimePicker.Size = new System.Drawing.Size(129, 20);
			this.kasaTarBasdateTimePicker.TabIndex = 4;
			this.tabPage4.Controls.Add(this.button1);
			this.tabPage4.Controls.Add(this.label7);
			this.tabPage4.Controls.Add(this.markatextBox);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(392, 306);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Marka";
			this.tabPage4.UseVisualStyleBackColor = true;
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.button1.BackColor = System.Drawing.Color.LightGreen;
			this.button1.ForeColor = System.Drawing.Color.Black;
			this.button1.Location = new System.Drawing.Point(315, 268);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(71, 32);
			this.button1.TabIndex = 196;
			this.button1.Text = "kaydet";
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new System.EventHandler(button1_Click);
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(24, 38);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 13);
			this.label7.TabIndex = 1;
			this.label7.Text = "kafe adı:";
			this.markatextBox.Location = new System.Drawing.Point(94, 35);
			this.markatextBox.Name = "markatextBox";
			this.markatextBox.Size = new System.Drawing.Size(200, 20);
			this.markatextBox.TabIndex = 0;
			this.tabPage7.Controls.Add(this.ornekSablonlabel);
			this.tabPage7.Controls.Add(this.girisCikislabel1);
			this.tabPage7.Controls.Add(this.bakiyeParametrelabel);
			this.tabPage7.Controls.Add(this.bakiyeSmsMesajKaydetbutton);
			this.tabPage7.Controls.Add(this.uyeParametrelabel);
			this.tabPage7.Controls.Add(this.button2);
			this.tabPage7.Controls.Add(this.bakiyeSmsMesajtextBox);
			this.tabPage7.Controls.Add(this.bakiyeSmsGondercheckBox);
			this.tabPage7.Location = new System.Drawing.Point(4, 22);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage7.Size = new System.Drawing.Size(392, 306);
			this.tabPage7.TabIndex = 6;
			this.tabPage7.Text = "Sms";
			this.tabPage7.UseVisualStyleBackColor = true;
			this.ornekSablonlabel.AutoSize = true;
			this.ornekSablonlabel.Location = new System.Drawing.Point(19, 123);
			this.ornekSablonlabel.Name = "ornekSablonlabel";
			this.ornekSablonlabel.Size = new System.Drawing.Size(72, 13);
			this.ornekSablonlabel.TabIndex = 202;
			this.ornekSablonlabel.Text = "örnek şablon:";
			this.ornekSablonlabel.Click += new System.EventHandler(ornekSablonlabel_Click);
			this.girisCikislabel1.AutoSize = true;
			this.girisCikislabel1.Location = new System.Drawing.Point(307, 123);
			this.girisCikislabel1.Name = "girisCikislabel1";
			this.girisCikislabel1.Size = new System.Drawing.Size(60, 13);
			this.girisCikislabel1.TabIndex = 201;
			this.girisCikislabel1.Text = "giriş / çıkış:";
			this.girisCikislabel1.Click += new System.EventHandler(girisCikislabel1_Click);
			this.bakiyeParametrelabel.AutoSize = true;
			this.bakiyeParametrelabel.Location = new System.Drawing.Point(238, 123);
			this.bakiyeParametrelabel.Name = "bakiyeParametrelabel";
			this.bakiyeParametrelabel.Size = new System.Drawing.Size(63, 13);
			this.bakiyeParametrelabel.TabIndex = 200;
			this.bakiyeParametrelabel.Text = "bakiye : 行_2";
			this.bakiyeParametrelabel.Click += new System.EventHandler(bakiyeParametrelabel_Click);
			this.bakiyeSmsMesajKaydetbutton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.bakiyeSmsMesajKaydetbutton.BackColor = System.Drawing.Color.LightGreen;
			this.bakiyeSmsMesajKaydetbutton.ForeColor = System.Drawing.Color.Black;
			this.bakiyeSmsMesajKaydetbutton.Location = new System.Drawing.Point(315, 268);
			this.bakiyeSmsMesajKaydetbutton.Name = "bakiyeSmsMesajKaydetbutton";
			this.bakiyeSmsMesajKaydetbutton.Size = new System.Drawing.Size(71, 32);
			this.bakiyeSmsMesajKaydetbutton.TabIndex = 199;
			this.bakiyeSmsMesajKaydetbutton.Text = "kaydet";
			this.bakiyeSmsMesajKaydetbutton.UseVisualStyleBackColor = false;
			this.bakiyeSmsMesajKaydetbutton.Click += new System.EventHandler(bakiyeSmsMesajKaydetbutton_Click);
			this.uyeParametrelabel.AutoSize = true;
			this.uyeParametrelabel.Location = new System.Drawing.Point(184, 123);
			this.uyeParametrelabel.Name = "uyeParametrelabel";
			this.uyeParametrelabel.Size = new System.Drawing.Size(50, 13);
			this.uyeParametrelabel.TabIndex = 198;
			this.uyeParametrelabel.Text = "plaka : 行_1";
			this.uyeParametrelabel.Click += new System.EventHandler(uyeParametrelabel_Click);
			this.button2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.button2.ForeColor = System.Drawing.Color.Black;
			this.button2.Location = new System.Drawing.Point(6, 268);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(124, 32);
			this.button2.TabIndex = 197;
			this.button2.Text = "toplu sms gönder";
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new System.EventHandler(button2_Click);
			this.bakiyeSmsMesajtextBox.Location = new System.Drawing.Point(22, 60);
			this.bakiyeSmsMesajtextBox.Multiline = true;
			this.bakiyeSmsMesajtextBox.Name = "bakiyeSmsMesajtextBox";
			this.bakiyeSmsMesajtextBox.Size = new System.Drawing.Size(349, 60);
			this.bakiyeSmsMesajtextBox.TabIndex = 2;
			this.bakiyeSmsGondercheckBox.AutoSize = true;
			this.bakiyeSmsGondercheckBox.Location = new System.Drawing.Point(22, 37);
			this.bakiyeSmsGondercheckBox.Name = "bakiyeSmsGondercheckBox";
			this.bakiyeSmsGondercheckBox.Size = new System.Drawing.Size(187, 17);
			this.bakiyeSmsGondercheckBox.TabIndex = 1;
			this.bakiyeSmsGondercheckBox.Text = "bakiye hareketleri için sms gönder";
			this.bakiyeSmsGondercheckBox.UseVisualStyleBackColor = true;
			this.bakiyeSmsGondercheckBox.CheckedChanged += new System.EventHandler(bakiyeSmsGondercheckBox_CheckedChanged);
			this.tabPage5.Controls.Add(this.lisansIslemlerilabel);
			this.tabPage5.Location = new System.Drawing.Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage5.Size = new System.Drawing.Size(392, 306);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Lisans";
			this.tabPage5.UseVisualStyleBackColor = true;
			this.lisansIslemlerilabel.AutoSize = true;
			this.lisansIslemlerilabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lisansIslemlerilabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 11f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 162);
			this.lisansIslemlerilabel.ForeColor = System.Drawing.Color.DarkGreen;
			this.lisansIslemlerilabel.Location = new System.Drawing.Point(129, 103);
			this.lisansIslemlerilabel.Name = "lisansIslemlerilabel";
			this.lisansIslemlerilabel.Size = new System.Drawing.Size(109, 18);
			this.lisansIslemlerilabel.TabIndex = 0;
			this.lisansIslemlerilabel.Text = "lisans işlemleri";
			this.lisansIslemlerilabel.Click += new System.EventHandler(lisansIslemlerilabel_Click);
			this.cikisbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cikisbutton.Location = new System.Drawing.Point(390, 2);
			this.cikisbutton.Name = "cikisbutton";
			this.cikisbutton.Size = new System.Drawing.Size(1, 153);
			this.cikisbutton.TabIndex = 198;
			this.cikisbutton.Text = "btnCancel";
			this.cikisbutton.UseVisualStyleBackColor = true;
			this.cikisbutton.Click += new System.EventHandler(cikisbutton_Click);
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cikisbutton;
			base.ClientSize = new System.Drawing.Size(417, 351);
			base.Controls.Add(this.cikisbutton);
			base.Controls.Add(this.tabControl1);
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "Ayarlar";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Ayarlar";
			base.TopMost = true;
			base.Load += new System.EventHandler(Ayarlar_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.tabPage6.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.kasaBakiyedataGridView).EndInit();
			((System.ComponentModel.ISupportInitialize)this.tumDegisimdataGridView).EndInit();
			this.tabPage4.ResumeLayout(false);
			this.tabPage4.PerformLayout();
			this.tabPage7.ResumeLayout(false);
			this.tabPage7.PerformLayout();
			this.tabPage5.ResumeLayout(false);
			this.tabPage5.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
