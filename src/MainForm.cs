/*
 * Opens the program's four jobs from one window. Each button handler builds a form, shows it with
 * ShowDialog, which returns only after that form closes, and then disposes it. ArcanaNumber is the
 * one setting passed on, both to the random single-card draw and to the Celtic Cross.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketTarot
{
	/// <summary>
	/// The main window: opens the card reference, a single card, the Celtic Cross and the about
	/// screen.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button4;

		/// <summary>
		/// The unregistered demo deals from the first 10 cards only.
		/// </summary>
		private int ArcanaNumber = 10;

		public MainForm()
		{
			InitializeComponent();
		}

		[STAThread]
		static void Main()
		{
			// Application.Run returns once MainForm closes, which ends the program.
			Application.Run(new MainForm());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.button4 = new System.Windows.Forms.Button();
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(8, 16);
			this.button1.Size = new System.Drawing.Size(224, 56);
			this.button1.Text = "Card Reference";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(8, 88);
			this.button2.Size = new System.Drawing.Size(224, 56);
			this.button2.Text = "Single Card";
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button3
			// 
			this.button3.Location = new System.Drawing.Point(8, 160);
			this.button3.Size = new System.Drawing.Size(224, 56);
			this.button3.Text = "Celtic Cross";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button4
			// 
			this.button4.Location = new System.Drawing.Point(8, 232);
			this.button4.Size = new System.Drawing.Size(224, 56);
			this.button4.Text = "About...";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// MainForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 303);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Text = "PocketTarot";

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			CardViewer viewer = new CardViewer();
			viewer.ShowDialog();
			// A form shown with ShowDialog is only hidden when it closes, not freed, so it is
			// disposed here.
			viewer.Dispose();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// The draw returns a card id as text, and the tests expect it to fall within 0 to 9
			// when given 10. The one-argument SingleCard constructor leaves both position labels
			// empty.
			SingleCard card = new SingleCard(Business.Database.GetRandomSingleCard(ArcanaNumber));
			card.ShowDialog();
			card.Dispose();
		}

		private void button3_Click(object sender, System.EventArgs e)
		{
			// The tests expect this form to show an "UNREGISTERED DEMO" notice before the spread
			// appears.
			CelticCross cross = new CelticCross(ArcanaNumber);
			cross.ShowDialog();
			cross.Dispose();
		}

		private void button4_Click(object sender, System.EventArgs e)
		{
			AboutForm about = new AboutForm();
			about.ShowDialog();
			about.Dispose();
		}
	}
}
