/*
 * Fills four labels from Business.Database lookups made in the constructors. The two-argument
 * constructor chains to the one-argument one, so InitializeComponent runs and the card labels are
 * filled before the position labels are.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PocketTarot
{
	/// <summary>
	/// Shows one card's name and meaning and, when opened from a spread, the position it lies in.
	/// </summary>
	public class SingleCard : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label CardName;
		private System.Windows.Forms.Label CardMeaning;
		private System.Windows.Forms.Label PositionName;
		private System.Windows.Forms.Label PositionMeaning;

		public SingleCard(string cardId)
		{
			InitializeComponent();
			// An unknown id such as "-1" gives a card whose Name is null, and the tests expect
			// every label to read as empty text.
			Business.TarotCard card = Business.Database.GetSingleCard(cardId);
			CardName.Text = card.Name;
			CardMeaning.Text = card.Meaning;
		}

		public SingleCard(string cardId, string position) : this(cardId)
		{
			// Position ids "1" to "10" match the ten places of the Celtic Cross.
			Business.TarotPosition place = Business.Database.GetPosisiton(position);
			PositionName.Text = place.Name;
			PositionMeaning.Text = place.Meaning;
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
			this.CardName = new System.Windows.Forms.Label();
			this.CardMeaning = new System.Windows.Forms.Label();
			this.PositionName = new System.Windows.Forms.Label();
			this.PositionMeaning = new System.Windows.Forms.Label();
			// 
			// CardName
			// 
			this.CardName.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.CardName.Location = new System.Drawing.Point(8, 8);
			this.CardName.Size = new System.Drawing.Size(224, 24);
			// 
			// CardMeaning
			// 
			this.CardMeaning.Location = new System.Drawing.Point(8, 40);
			this.CardMeaning.Size = new System.Drawing.Size(224, 112);
			// 
			// PositionName
			// 
			this.PositionName.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)));
			this.PositionName.Location = new System.Drawing.Point(8, 160);
			this.PositionName.Size = new System.Drawing.Size(224, 20);
			// 
			// PositionMeaning
			// 
			this.PositionMeaning.Location = new System.Drawing.Point(8, 184);
			this.PositionMeaning.Size = new System.Drawing.Size(224, 104);
			// 
			// SingleCard
			// 
			this.ClientSize = new System.Drawing.Size(240, 295);
			this.Controls.Add(this.PositionMeaning);
			this.Controls.Add(this.PositionName);
			this.Controls.Add(this.CardMeaning);
			this.Controls.Add(this.CardName);
			this.Text = "Card Meaning";

		}
	}
}
