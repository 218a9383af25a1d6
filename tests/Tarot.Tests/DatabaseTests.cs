/*
 * Checks Business.Database against its cards.xml data: the counts, lookups by text id, empty
 * results for unknown ids, rebuilding a missing or broken file, and the random draws. All tests
 * share the static Database.DS and the cards.xml file in the working directory, so parallel test
 * runs are switched off for the assembly.
 */
using System.Data;
using System.IO;
using System.Linq;
using PocketTarot.Business;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PocketTarot.Tests
{
	public class DatabaseTests
	{
		[Fact]
		public void FindsCardsAndPositionsByTextId()
		{
			// Table 0 holds the 78 cards and table 1 holds the ten spread positions.
			Assert.Equal(78, Database.GetAllCards().Tables[0].Rows.Count);
			Assert.Equal(10, Database.GetAllCards().Tables[1].Rows.Count);

			TarotCard hermit = Database.GetSingleCard("9");
			Assert.Equal("IX - The Hermit", hermit.Name);
			Assert.Equal("ma", hermit.ArcanaType);
			Assert.Equal("09.gif", hermit.Image);
			Assert.Equal("Introspection - Searching - Guidance - Solitude", hermit.Meaning);
			// A missing reverse meaning comes back as an empty string, not null.
			Assert.Equal("", hermit.ReverseMeaning);
			Assert.Equal("XVIII - The Moon", Database.GetSingleCard("18").Name);
			Assert.Equal("Swords, Page", Database.GetSingleCard("46").Name);

			TarotPosition root = Database.GetPosisiton("3");
			Assert.Equal("3", root.ID);
			Assert.Equal("The Root", root.Name);
			Assert.StartsWith("Root Cause", root.Meaning);
		}

		[Fact]
		public void UnknownIdsLeaveTheCardAndPositionEmpty()
		{
			Assert.Null(Database.GetSingleCard("-1").Name);
			// Ids are matched as exact text, so "05" finds nothing even though "5" is a card. "78"
			// is one past the last id, 77.
			Assert.Null(Database.GetSingleCard("05").Name);
			Assert.Null(Database.GetSingleCard("78").Name);
			Assert.Null(Database.GetPosisiton("0").Name);
		}

		[Fact]
		public void RegeneratesAMissingOrUnreadableCardsFile()
		{
			try
			{
				foreach (bool missing in new[] { true, false })
				{
					if (missing)
						File.Delete("cards.xml");
					else
						File.WriteAllText("cards.xml", "not xml");
					// With a fresh, empty DataSet, the next call has to load again, so it meets
					// the deleted or broken file and must rebuild it.
					Database.DS = new DataSet();

					Assert.Equal(78, Database.GetAllCards().Tables["Cards"].Rows.Count);
					Assert.Equal("The Outcome and Destiny", Database.GetPosisiton("10").Name);
					Assert.Contains("<Positions>", File.ReadAllText("cards.xml"));
				}
			}
			finally
			{
				// Resetting DS here means later tests load from the rebuilt file and not from
				// state left behind by this test.
				Database.DS = new DataSet();
			}
		}

		[Fact]
		public void RandomDrawsStayInTheDemoDeck()
		{
			for (int i = 0; i < 50; i++)
				Assert.InRange(int.Parse(Database.GetRandomSingleCard(10)), 0, 9);

			int[] spread = Database.GetRandomCelticCross(10);
			Assert.Equal(11, spread.Length);
			// Index 0 is left out of the check. Places 1 to 10 must hold each demo card exactly
			// once, so once sorted they read 0, 1, … 9.
			Assert.Equal(Enumerable.Range(0, 10), spread.Skip(1).OrderBy(card => card));

			// The demo deck holds exactly ten cards, so only the order can differ between readings.
			Assert.True(Enumerable.Range(0, 20).Select(i => Database.GetRandomCelticCross(10)[1]).Distinct().Count() > 1);
		}
	}
}
