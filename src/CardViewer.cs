/*
 * Lists the cards returned by the database and opens a SingleCard dialog for the selected entry
 * when the button is pressed. The constructor binds the list to the first table of the returned
 * DataSet, showing each row's Name and keeping its ID as the value. The background picture is
 * loaded on Load and freed on Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace PocketTarot
{
	public class CardViewer : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.PictureBox background;
        private System.Windows.Forms.ListBox CardList;

		public CardViewer()
		{
			InitializeComponent();
            System.Data.DataSet set = Business.Database.GetAllCards();
            if (set.Tables[0].Rows.Count > 0)
            {
                CardList.DataSource = set.Tables[0];
                CardList.ValueMember = "ID";
                CardList.DisplayMember = "Name";
                CardList.Refresh();
            }
            else
            {
                // With no rows, the list holds one placeholder string and has no data binding, so
                // there are no ID values.
                CardList.Items.Add("empty");
            }
			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
		{
            if (disposing && background.Image != null)
                background.Image.Dispose();
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CardViewer));
            this.CardList = new System.Windows.Forms.ListBox();
            this.button1 = new System.Windows.Forms.Button();
            this.background = new System.Windows.Forms.PictureBox();
            // 
            // CardList
            // 
            this.CardList.Location = new System.Drawing.Point(8, 16);
            this.CardList.Size = new System.Drawing.Size(224, 210);
            this.CardList.SelectedIndexChanged += new System.EventHandler(this.CardList_SelectedIndexChanged);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(8, 232);
            this.button1.Size = new System.Drawing.Size(224, 56);
            this.button1.Text = "See Meaning";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // background
            // 
            this.background.Size = new System.Drawing.Size(248, 312);
            // 
            // CardViewer
            // 
            this.ClientSize = new System.Drawing.Size(240, 303);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.CardList);
			this.Controls.Add(this.background);
			this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			this.Text = "CardViewer";
			this.Load += new EventHandler(CardViewer_Load);

		}

    

		private void CardViewer_Load(object sender, System.EventArgs e)
		{
			background.Image=new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("PocketTarot.Images.strength.jpg"));

		}
		private void CardList_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void button1_Click(object sender, System.EventArgs e)
		{
            // This passes the list position as text, not the bound ID; with nothing selected,
            // SelectedIndex is -1 and "-1" is passed.
            SingleCard card = new SingleCard(this.CardList.SelectedIndex.ToString());
			card.ShowDialog();
			card.Dispose();
		}
	}
}
