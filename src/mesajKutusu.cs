/*
 * Shows a small fixed, topmost dialog that displays a title and a text taken from two static
 * fields when it loads, and closes with its only button or with Enter. An exception in either
 * handler is written to the error log instead of being shown, with the form's current title as the
 * source.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using kafeHesap.Classlar;

namespace kafeHesap
{
	/// <summary>
	/// The caller sets baslik and aciklama after new and before Show, so they are read on Load.
	/// </summary>
	public class mesajKutusu : Form
	{
		/// <summary>
		/// Static, so every box shares one value, and a title set for one box stays for the next
		/// one unless it is set again.
		/// </summary>
		public static string baslik = string.Empty;

		public static string aciklama = string.Empty;

		private IContainer components;

		private Label aciklamalabel;

		private Button tamambutton;

		public mesajKutusu()
		{
			InitializeComponent();
		}

		private void mesajKutusu_Load(object sender, EventArgs e)
		{
			try
			{
				Text = baslik;
				aciklamalabel.Text = aciklama;
			}
			catch (Exception ex)
			{
				hataKayitla.hataKabul(ex.Message + Environment.NewLine + ex.StackTrace.ToString(), Text, DateTime.Now.ToString());
			}
		}

		private void tamambutton_Click(object sender, EventArgs e)
		{
			try
			{
				Close();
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

		private void InitializeComponent()
		{
			this.aciklamalabel = new System.Windows.Forms.Label();
			this.tamambutton = new System.Windows.Forms.Button();
			base.SuspendLayout();
			this.aciklamalabel.Location = new System.Drawing.Point(12, 12);
			this.aciklamalabel.Name = "aciklamalabel";
			this.aciklamalabel.Size = new System.Drawing.Size(296, 60);
			this.aciklamalabel.TabIndex = 0;
			this.tamambutton.BackColor = System.Drawing.Color.LightGreen;
			this.tamambutton.Location = new System.Drawing.Point(237, 78);
			this.tamambutton.Name = "tamambutton";
			this.tamambutton.Size = new System.Drawing.Size(71, 32);
			this.tamambutton.TabIndex = 1;
			this.tamambutton.Text = "tamam";
			this.tamambutton.UseVisualStyleBackColor = false;
			this.tamambutton.Click += new System.EventHandler(tamambutton_Click);
			base.AcceptButton = this.tamambutton;
			base.ClientSize = new System.Drawing.Size(320, 122);
			base.Controls.Add(this.tamambutton);
			base.Controls.Add(this.aciklamalabel);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.Name = "mesajKutusu";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.TopMost = true;
			base.Load += new System.EventHandler(mesajKutusu_Load);
			base.ResumeLayout(false);
		}
	}
}
