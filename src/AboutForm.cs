/*
 * Shows a fixed about dialog: four labels stacked over a picture box that covers most of the form,
 * whose image is read from an embedded resource when the form loads and released when it is
 * disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources; 

namespace PocketTarot
{
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label l1;
		private System.Windows.Forms.Label l2;
		private System.Windows.Forms.Label l3;
        private System.Windows.Forms.PictureBox background;
        private System.Windows.Forms.Label label1;

		public AboutForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
		{
            // The image is only assigned in the Load handler, so it is still null if the form was
            // never shown.
            if( disposing && background.Image != null )
                background.Image.Dispose();
            base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
			this.l1 = new System.Windows.Forms.Label();
			this.l2 = new System.Windows.Forms.Label();
			this.l3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
			this.background = new System.Windows.Forms.PictureBox();
			// 
			// l1
			// 
			this.l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.l1.ForeColor = System.Drawing.Color.LemonChiffon;
			this.l1.Location = new System.Drawing.Point(-8, 0);
			this.l1.Size = new System.Drawing.Size(256, 24);
			this.l1.Text = "PocketTarot .NET";
			this.l1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// l2
			// 
			this.l2.ForeColor = System.Drawing.Color.LemonChiffon;
			this.l2.Location = new System.Drawing.Point(-8, 24);
			this.l2.Size = new System.Drawing.Size(264, 20);
			this.l2.Text = "Version 1.0.0.B";
			this.l2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// l3
			// 
			this.l3.ForeColor = System.Drawing.Color.SeaShell;
			this.l3.Location = new System.Drawing.Point(0, 248);
			this.l3.Size = new System.Drawing.Size(240, 20);
			this.l3.Text = "Programming by Jane Example ";
			this.l3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label1
            // 
            this.label1.ForeColor = System.Drawing.Color.YellowGreen;
            this.label1.Location = new System.Drawing.Point(0, 264);
            this.label1.Size = new System.Drawing.Size(240, 32);
            this.label1.Text = "http://www.tarotauthor.example";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			
            // 
			// background
			// 
			this.background.Location = new System.Drawing.Point(0, 8);
			this.background.Size = new System.Drawing.Size(240, 272);
			// 
			// AboutForm
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(240, 295);
            this.Controls.Add(this.label1);
			this.Controls.Add(this.l3);
			this.Controls.Add(this.l2);
			this.Controls.Add(this.l1);
			this.Controls.Add(this.background);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Text = "About...";
            this.Load += new EventHandler(AboutForm_Load);
		

		

		}

    

		private void toolBar1_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
		{

		}

		private void AboutForm_Load(object sender, System.EventArgs e)
		{
			background.Image=new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketTarot.Images.hand.jpg"));
		}
	}
}
