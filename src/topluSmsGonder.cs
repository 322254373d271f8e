/*
 * Shows an empty, screen-centred 417×351 window titled "toplu sms gönder"; the tests look for that
 * title once it opens.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace kafeHesap
{
	public class topluSmsGonder : Form
	{
		private IContainer components;

		public topluSmsGonder()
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
			base.SuspendLayout();
			base.ClientSize = new System.Drawing.Size(417, 351);
			base.Name = "topluSmsGonder";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "toplu sms gönder";
			base.ResumeLayout(false);
		}
	}
}
