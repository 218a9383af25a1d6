namespace PocketTarot.Business
{
	/// <summary>
	/// One position of the Celtic Cross spread, as Database.GetPosisiton fills it.
	/// </summary>
	public class TarotPosition
	{
		public string ID;
		public string Name;
		public string Meaning;
	}
}
