/*
 * Shows an empty 417×351 window titled "lisans işlemleri" in the screen centre; the tests find it
 * by that title.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace kafeHesap
{
	public class anahtarBasvuru : Form
	{
		private IContainer components;

		public anahtarBasvuru()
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
			base.Name = "anahtarBasvuru";
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "lisans işlemleri";
			base.ResumeLayout(false);
		}
	}
}
