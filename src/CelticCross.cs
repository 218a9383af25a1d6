/*
 * Presents a ten-position spread as ten buttons laid out in a cross and a column, each opening a
 * SingleCard dialog for the card dealt to that position. The constructor stores the arcana count
 * and loads the background picture. The Load handler then fetches the spread from the database, so
 * Spread stays null until the form has loaded. Each click handler indexes Spread by its own
 * position number, 1 to 10, and passes both the card value and the position as strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace PocketTarot
{
	public class CelticCross : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox background;
		private System.Windows.Forms.Button Card_3;
		private System.Windows.Forms.Button Card_4;
		private System.Windows.Forms.Button Card_7;
		private System.Windows.Forms.Button Card_9;
		private System.Windows.Forms.Button Card_8;
		private System.Windows.Forms.Button Card_10;
		private System.Windows.Forms.Button button9;
		private System.Windows.Forms.Button Card_5;
		private System.Windows.Forms.Button Card_1;
		private System.Windows.Forms.Button Card_6;
		private System.Windows.Forms.Button Card_2;
	
		/// <summary>
		/// This is indexed by position 1 to 10, so the array must hold at least 11 entries; index 0
		/// is never read here.
		/// </summary>
		private int[] Spread;
		/// <summary>
		/// Passed to the database when the spread is drawn; a value below 22 also triggers the
		/// demonstration notice.
		/// </summary>
		private int ArcanaNumber;
		public CelticCross(int _ArcanaNumber)
		{
			InitializeComponent();
			// Unlike the other forms, the image is set in the constructor rather than in Load, so
			// it already exists before the form is shown.
			background.Image=new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketTarot.Images.hand.jpg"));
			ArcanaNumber=_ArcanaNumber;
		}


		private void CelticCross_Load(object sender, System.EventArgs e)
		{
			Spread=Business.Database.GetRandomCelticCross(ArcanaNumber);	
			// The notice appears after the spread has been drawn; for example, 21 shows it, while
			// 22 or 78 skip it.
			if (ArcanaNumber <22)
			{
				MessageBox.Show("This reading will use onlythe first 10 of the 78 cards of the Full Deck and is to be intended for Demonstration Pourpose only.\r\nYou can get the full arcana description from the 'Card Reference'","UNREGISTERED DEMO");
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// There is no null check here because the constructor always assigns the image once
			// InitializeComponent has run.
			if( disposing )
				background.Image.Dispose();
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CelticCross));
			this.background = new System.Windows.Forms.PictureBox();
			this.Card_5 = new System.Windows.Forms.Button();
			this.Card_1 = new System.Windows.Forms.Button();
			this.Card_3 = new System.Windows.Forms.Button();
			this.Card_4 = new System.Windows.Forms.Button();
			this.Card_6 = new System.Windows.Forms.Button();
			this.Card_2 = new System.Windows.Forms.Button();
			this.Card_7 = new System.Windows.Forms.Button();
			this.Card_9 = new System.Windows.Forms.Button();
			this.button9 = new System.Windows.Forms.Button();
			this.Card_8 = new System.Windows.Forms.Button();
			this.Card_10 = new System.Windows.Forms.Button();
			// 
			// background
			// 
			this.background.Size = new System.Drawing.Size(240, 304);
			// 
			// Card_5
			// 
			this.Card_5.Location = new System.Drawing.Point(64, 40);
			this.Card_5.Size = new System.Drawing.Size(40, 64);
			this.Card_5.Text = "V";
			this.Card_5.Click += new System.EventHandler(this.Card_5_Click);
			// 
			// Card_1
			// 
			this.Card_1.Location = new System.Drawing.Point(64, 120);
			this.Card_1.Size = new System.Drawing.Size(40, 64);
			this.Card_1.Text = "I";
			this.Card_1.Click += new System.EventHandler(this.Card_1_Click);
			// 
			// Card_3
			// 
			this.Card_3.Location = new System.Drawing.Point(64, 208);
			this.Card_3.Size = new System.Drawing.Size(40, 64);
			this.Card_3.Text = "III";
			this.Card_3.Click += new System.EventHandler(this.Card_3_Click);
			// 
			// Card_4
			// 
			this.Card_4.Location = new System.Drawing.Point(8, 120);
			this.Card_4.Size = new System.Drawing.Size(40, 64);
			this.Card_4.Text = "IV";
			this.Card_4.Click += new System.EventHandler(this.Card_4_Click);
			// 
			// Card_6
			// 
			this.Card_6.Location = new System.Drawing.Point(136, 120);
			this.Card_6.Size = new System.Drawing.Size(40, 64);
			this.Card_6.Text = "VI";
			this.Card_6.Click += new System.EventHandler(this.Card_6_Click);
			// 
			// Card_2
			// 
			this.Card_2.Location = new System.Drawing.Point(64, 160);
			this.Card_2.Size = new System.Drawing.Size(64, 40);
			this.Card_2.Text = "II";
			this.Card_2.Click += new System.EventHandler(this.Card_2_Click);
			// 
			// Card_7
			// 
			this.Card_7.Location = new System.Drawing.Point(192, 224);
			this.Card_7.Size = new System.Drawing.Size(40, 64);
			this.Card_7.Text = "VII";
			this.Card_7.Click += new System.EventHandler(this.Card_7_Click);
			// 
			// Card_9
			// 
			this.Card_9.Location = new System.Drawing.Point(192, 80);
			this.Card_9.Size = new System.Drawing.Size(40, 64);
			this.Card_9.Text = "IX";
			this.Card_9.Click += new System.EventHandler(this.Card_9_Click);
			// 
			// button9
			// 
			this.button9.Location = new System.Drawing.Point(192, 144);
			this.button9.Size = new System.Drawing.Size(40, 64);
			this.button9.Text = "button8";
			// 
			// Card_8
			// 
			this.Card_8.Location = new System.Drawing.Point(192, 152);
			this.Card_8.Size = new System.Drawing.Size(40, 64);
			this.Card_8.Text = "VIII";
			this.Card_8.Click += new System.EventHandler(this.Card_8_Click);
			// 
			// Card_10
			// 
			this.Card_10.Location = new System.Drawing.Point(192, 8);
			this.Card_10.Size = new System.Drawing.Size(40, 64);
			this.Card_10.Text = "X";
			this.Card_10.Click += new System.EventHandler(this.Card_10_Click);
			// 
			// CelticCross
			// 
			this.ClientSize = new System.Drawing.Size(240, 300);
			this.Controls.Add(this.Card_10);
			this.Controls.Add(this.Card_8);
			this.Controls.Add(this.Card_9);
			this.Controls.Add(this.Card_7);
			this.Controls.Add(this.Card_2);
			this.Controls.Add(this.Card_1);
			this.Controls.Add(this.Card_6);
			this.Controls.Add(this.Card_4);
			this.Controls.Add(this.Card_3);
			this.Controls.Add(this.Card_5);
			this.Controls.Add(this.background);
			this.Controls.Add(this.button9);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Text = "The Celtic Cross";
			this.Load += new EventHandler(CelticCross_Load);

		}

	

		/// <summary>
		/// All ten handlers follow this pattern. ShowDialog blocks until the card dialog closes,
		/// and the dialog is then disposed explicitly because a form shown modally is not disposed
		/// when it closes.
		/// </summary>
		private void Card_1_Click(object sender, System.EventArgs e)
		{
			int cardPlace=1;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_2_Click(object sender, System.EventArgs e)
		{
			int cardPlace=2;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_3_Click(object sender, System.EventArgs e)
		{
			int cardPlace=3;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_4_Click(object sender, System.EventArgs e)
		{
			int cardPlace=4;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_5_Click(object sender, System.EventArgs e)
		{
			int cardPlace=5;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_6_Click(object sender, System.EventArgs e)
		{
			int cardPlace=6;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_7_Click(object sender, System.EventArgs e)
		{
			int cardPlace=7;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_8_Click(object sender, System.EventArgs e)
		{
			int cardPlace=8;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_9_Click(object sender, System.EventArgs e)
		{
			int cardPlace=9;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}

		private void Card_10_Click(object sender, System.EventArgs e)
		{
			int cardPlace=10;
			SingleCard card = new SingleCard(Spread[cardPlace].ToString(),cardPlace.ToString());
			card.ShowDialog();
			card.Dispose();
		}
	}
}
