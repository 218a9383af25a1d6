namespace PocketTarot.Business
{
	/// <summary>
	/// One card of the deck, as Database.GetSingleCard fills it from a row of cards.xml.
	/// </summary>
	public class TarotCard
	{
		public string ID;
		public string Name;
		public string Image;
		public string Meaning;
		public string ReverseMeaning;
		public string ArcanaType;
	}
}
