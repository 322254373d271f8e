/*
 * Shows a maximized, screen-centred window titled "kasa hareketleri" and filled by one report
 * viewer. The viewer is public so code outside the form can assign its ReportSource.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.Windows.Forms;

namespace kafeHesap.Raporlar
{
	public class kasaHareketleri : Form
	{
		private IContainer components;

		public CrystalReportViewer crystalReportViewer1;

		public kasaHareketleri()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.crystalReportViewer1 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			base.SuspendLayout();
			this.crystalReportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer1.Name = "crystalReportViewer1";
			this.crystalReportViewer1.TabIndex = 0;
			base.ClientSize = new System.Drawing.Size(800, 600);
			base.Controls.Add(this.crystalReportViewer1);
			base.Name = "kasaHareketleri";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "kasa hareketleri";
			base.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			base.ResumeLayout(false);
		}
	}
}
