/*
 * Supplies a tarot deck and a ten-position spread from an XML file, and builds that file first if
 * reading it fails. CreateCardDb fills a DataSet with a Cards table of 78 rows and a Positions
 * table of 10 rows, then writes it to cards.xml. GetAllCards loads that file once into the static
 * DS and hands the same DataSet to every caller. GetSingleCard and GetPosisiton scan DS by string
 * ID and copy the matching row into a TarotCard or TarotPosition. The two random helpers return
 * card numbers in 0..n-1, which line up with the Cards IDs, and the Celtic cross array is indexed
 * 1..10 to line up with the Positions IDs.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using PocketTarot.Business;

namespace PocketTarot.Business
{
	/// <summary>
	/// All members are static, and DS is the only state kept between calls.
	/// </summary>
	public class Database
	{
		

		/// <summary>
		/// Rebuilds the deck file from scratch, so these rows are the only card and position data
		/// when cards.xml is missing or unreadable. It writes cards.xml twice: first with only
		/// Cards, then with both tables. The second write replaces the first, so the finished file
		/// holds both tables. The path is relative to the current working directory, which must be
		/// the same directory GetAllCards later reads from.
		/// </summary>
		public static void CreateCardDb()
		{
			// The DataSet name becomes the root element of the written XML, and the tables are
			// written under it in the order they were added: Cards first, then Positions.
			DataSet d = new DataSet("CardsFile");

			DataTable Cards = new DataTable("Cards");

			// Every column, ID included, is a string, so lookups elsewhere compare IDs as text:
			// "7" matches but "07" does not.
			Cards.Columns.Add("ID",Type.GetType("System.String"));
			Cards.Columns.Add("Name",Type.GetType("System.String"));
			Cards.Columns.Add("Type",Type.GetType("System.String"));
			Cards.Columns.Add("Image",Type.GetType("System.String"));
			Cards.Columns.Add("Meaning",Type.GetType("System.String"));
			Cards.Columns.Add("Reverse",Type.GetType("System.String"));
			// The table must be in the DataSet before d.Tables["Cards"] is used below, because the
			// lookup by name would otherwise return null.
			d.Tables.Add(Cards);


			// NewRow gives a detached row with this table's columns; the row joins the table only
			// at Rows.Add.
			DataRow row = d.Tables["Cards"].NewRow();

			//Major Arcana

			row["ID"] = "0";
			// Major Arcana rows use IDs 0 to 21 in order, so a random number below 22 picks only
			// among them.
			row["Name"] = "0 - The Fool";
			// Type "ma" marks the 22 Major Arcana rows, and every row from ID 22 on uses "mi".
			row["Type"] = "ma";
			// Major Arcana image names are the two-digit card number, e.g. ID 5 gives 05.gif.
			row["Image"] = "00.gif";
			row["Meaning"] = "Beginning - Spontaneity - Faith - Apparent Folly";
			// Reverse is left empty for every card built here, so ReverseMeaning read back from
			// this data carries no text.
			row["Reverse"] = "";

			// After Add the row belongs to the table, and assigning to it again would change this
			// card. That is why a fresh NewRow comes before each card.
			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "1";
			row["Name"] = "I - The Magician";
			row["Type"] = "ma";
			row["Image"] = "01.gif";
			row["Meaning"] = "Action - Conscious Awareness - Concentration - Power";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "2";
			row["Name"] = "II - The High Priestess";
			row["Type"] = "ma";
			row["Image"] = "02.gif";
			row["Meaning"] = "NonAction- Unconscious Awareness - Potential - Mystery";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "3";
			row["Name"] = "III - The Empress";
			row["Type"] = "ma";
			row["Image"] = "03.gif";
			row["Meaning"] = "Motherhood - Abundance - Senses - Nature";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "4";
			row["Name"] = "IV - The Emperor";
			row["Type"] = "ma";
			row["Image"] = "04.gif";
			row["Meaning"] = "Fatherhood - Structure - Authority - Regulation";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "5";
			row["Name"] = "V - The Hierophant";
			row["Type"] = "ma";
			row["Image"] = "05.gif";
			row["Meaning"] = "Education - Belief Systems - Conformity - Group Identification";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "6";
			row["Name"] = "VI - The Lovers";
			row["Type"] = "ma";
			row["Image"] = "06.gif";
			row["Meaning"] = "Relationship - Sexuality - Personal Beliefs - Values";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "7";
			row["Name"] = "VII - The Chariot";
			row["Type"] = "ma";
			row["Image"] = "07.gif";
			row["Meaning"] = "Victory - Will - Self Assertion - Hard Control";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "8";
			row["Name"] = "VIII - The Strength";
			row["Type"] = "ma";
			row["Image"] = "08.gif";
			row["Meaning"] = "Strength - Patience - Compassion - Soft Control";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "9";
			row["Name"] = "IX - The Hermit";
			row["Type"] = "ma";
			row["Image"] = "09.gif";
			row["Meaning"] = "Introspection - Searching - Guidance - Solitude";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "10";
			row["Name"] = "X - The Wheel of Fortune";
			row["Type"] = "ma";
			row["Image"] = "10.gif";
			row["Meaning"] = "Destiny - Turning Point - Movement - Personal Vision";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "11";
			row["Name"] = "XI - The Justice";
			row["Type"] = "ma";
			row["Image"] = "11.gif";
			row["Meaning"] = "Justice - Responsibility - Decision - Cause and Effect";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "12";
			row["Name"] = "XII - The Hanged Man";
			row["Type"] = "ma";
			row["Image"] = "12.gif";
			row["Meaning"] = "Letting Go - Reversal - Suspension - Sacrifice";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "13";
			row["Name"] = "XIII - The Death";
			row["Type"] = "ma";
			row["Image"] = "13.gif";
			row["Meaning"] = "Ending - Transition - Elimination - Inexorable Forces";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "14";
			row["Name"] = "XIV - The Temperance";
			row["Type"] = "ma";
			row["Image"] = "14.gif";
			row["Meaning"] = "Temperance - Balance - Health - Combination";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "15";
			row["Name"] = "XV - The Devil";
			row["Type"] = "ma";
			row["Image"] = "15.gif";
			row["Meaning"] = "Bondage - Materialism - Ignorance - Hopelessness";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "16";
			row["Name"] = "XVI - The Tower";
			row["Type"] = "ma";
			row["Image"] = "16.gif";
			row["Meaning"] = "Sudden Change - Release - Downfall - Revelation";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "17";
			row["Name"] = "XVII - The Star";
			row["Type"] = "ma";
			row["Image"] = "17.gif";
			row["Meaning"] = "Hope - Inspiration - Generosity - Serenity";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "18";
			row["Name"] = "XVIII - The Moon";
			row["Type"] = "ma";
			row["Image"] = "18.gif";
			row["Meaning"] = "Fear - Illusion - Imagination - Bewilderment";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "19";
			row["Name"] = "XIX - The Sun";
			row["Type"] = "ma";
			row["Image"] = "19.gif";
			row["Meaning"] = "Enlightenment - Greatness - Vitality - Assurance";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "20";
			row["Name"] = "XX - The Judgment";
			row["Type"] = "ma";
			row["Image"] = "20.gif";
			row["Meaning"] = "Judgment - Rebirth - Inner Calling - Absolution";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "21";
			row["Name"] = "XXI - The World";
			row["Type"] = "ma";
			row["Image"] = "21.gif";
			row["Meaning"] = "Integration - Accomplishment - Involvement - Fulfillment";
			row["Reverse"] = "";

			Cards.Rows.Add(row);



			//Minor Arcana - Pentacles


			row = d.Tables["Cards"].NewRow();

			// Minor Arcana IDs continue from 22 with no gap, fourteen per suit: Pentacles 22-35,
			// Swords 36-49, Cups 50-63, Wands 64-77.
			row["ID"] = "22";
			row["Name"] = "Pentacles, Ace of";
			row["Type"] = "mi";
			// Minor image names are a suit letter plus the rank 01-14. Page, Knight, Queen and
			// King are 11 to 14, e.g. Pentacles, Page is p11.gif.
			row["Image"] = "p01.gif";
			row["Meaning"] = "Material Force - Prosperity - Practicality - Trust";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "23";
			row["Name"] = "Pentacles, Two of";
			row["Type"] = "mi";
			row["Image"] = "p02.gif";
			row["Meaning"] = "Juggling - Flexibility - Fun";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "24";
			row["Name"] = "Pentacles, Three of";
			row["Type"] = "mi";
			row["Image"] = "p03.gif";
			row["Meaning"] = "Teamwork - Planning - Competence";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "25";
			row["Name"] = "Pentacles, Four of";
			row["Type"] = "mi";
			row["Image"] = "p04.gif";
			row["Meaning"] = "Possessiveness - Control - Blocked Change";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "26";
			row["Name"] = "Pentacles, Five of";
			row["Type"] = "mi";
			row["Image"] = "p05.gif";
			row["Meaning"] = "Hard Times - Ill Health - Rejection";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "27";
			row["Name"] = "Pentacles, Six of";
			row["Type"] = "mi";
			row["Image"] = "p06.gif";
			// The \r\n inside the string puts a line break into the Meaning text itself.
			row["Meaning"] = "Having/Not Having: \r\nResources - Knowledge - Power";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "28";
			row["Name"] = "Pentacles, Seven of";
			row["Type"] = "mi";
			row["Image"] = "p07.gif";
			row["Meaning"] = "Assessment - Reward - Direction Change";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "29";
			row["Name"] = "Pentacles, Eight of";
			row["Type"] = "mi";
			row["Image"] = "p08.gif";
			row["Meaning"] = "Diligence - Knowledge - Detail";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "30";
			row["Name"] = "Pentacles, Nine of";
			row["Type"] = "mi";
			row["Image"] = "p09.gif";
			row["Meaning"] = "Discipline - Self-Reliance - Refinement";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "31";
			row["Name"] = "Pentacles, Ten of";
			row["Type"] = "mi";
			row["Image"] = "p10.gif";
			row["Meaning"] = "Affluence - Permanence - Convention";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "32";
			row["Name"] = "Pentacles, Page";
			row["Type"] = "mi";
			row["Image"] = "p11.gif";
			row["Meaning"] = "Have an Effect - Be Practical - Be Prosperous - Be Trusting/Trustworthy";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "33";
			row["Name"] = "Pentacles, Knight";
			row["Type"] = "mi";
			row["Image"] = "p12.gif";
			// Knight meanings are split into a POSITIVE block and a NEGATIVE block separated by a
			// blank line, unlike the single dash-separated list on most cards.
			row["Meaning"] = "POSITIVE\r\nUnwavering - Cautious - Thorough - Realistic - Hardworking \r\n\r\nNEGATIVE\r\nStubborn - Unadventurous - Obsessive - Pessimistic - Grinding";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "34";
			row["Name"] = "Pentacles, Queen";
			row["Type"] = "mi";
			row["Image"] = "p13.gif";
			row["Meaning"] = "Nurturing - Bighearted - Down.to.Earth - Resourceful - Trustworthy";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "35";
			row["Name"] = "Pentacles, King";
			row["Type"] = "mi";
			row["Image"] = "p14.gif";
			row["Meaning"] = "Enterprising - Adept - Reliable - Supporting - Steady";
			row["Reverse"] = "";

			Cards.Rows.Add(row);




			//Minor Arcana - Swords

			row = d.Tables["Cards"].NewRow();

			row["ID"] = "36";
			row["Name"] = "Swords, Ace of";
			row["Type"] = "mi";
			row["Image"] = "s01.gif";
			row["Meaning"] = "Mental Force - Truth - Justice - Fortitude";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "37";
			row["Name"] = "Swords, Two of";
			row["Type"] = "mi";
			row["Image"] = "s02.gif";
			row["Meaning"] = "Blocked Emotions - Avoidance - Stalemate";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "38";
			row["Name"] = "Swords, Three of";
			row["Type"] = "mi";
			row["Image"] = "s03.gif";
			row["Meaning"] = "Heartbreak - Loneliness - Betrayal";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "39";
			row["Name"] = "Swords, Four of";
			row["Type"] = "mi";
			row["Image"] = "s04.gif";
			row["Meaning"] = "Rest - Contemplation - Quiet Preparation";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "40";
			row["Name"] = "Swords, Five of";
			row["Type"] = "mi";
			row["Image"] = "s05.gif";
			row["Meaning"] = "Self-Interest - Discord - Open Dishonor";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "41";
			row["Name"] = "Swords, Six of";
			row["Type"] = "mi";
			row["Image"] = "s06.gif";
			row["Meaning"] = "The Blues - Recovery - Travel";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "42";
			row["Name"] = "Swords, Seven of";
			row["Type"] = "mi";
			row["Image"] = "s07.gif";
			row["Meaning"] = "Running Away - Lone.Wolf Style - Hidden Dishonor";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "43";
			row["Name"] = "Swords, Eight of";
			row["Type"] = "mi";
			row["Image"] = "s08.gif";
			row["Meaning"] = "Restriction - Confusion - Powerlessness";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "44";
			row["Name"] = "Swords, Nine of";
			row["Type"] = "mi";
			row["Image"] = "s09.gif";
			row["Meaning"] = "Worry - Guilt - Anguish";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "45";
			row["Name"] = "Swords, Ten of";
			row["Type"] = "mi";
			row["Image"] = "s10.gif";
			row["Meaning"] = "Bottoming Out - Victim Mentality - Martyrdom";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "46";
			row["Name"] = "Swords, Page";
			row["Type"] = "mi";
			row["Image"] = "s11.gif";
			row["Meaning"] = "Use Your Mind - Be Truthful - Be Just - Have Fortitude";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "47";
			row["Name"] = "Swords, Knight";
			row["Type"] = "mi";
			row["Image"] = "s12.gif";
			row["Meaning"] = "POSITIVE\r\nDirect - Authoritative - Incisive - Knowledgeable - Logical\r\n\r\nNEGATIVE\r\nBlunt - Overbearing - Cutting - Opinionated - Unfeeling";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "48";
			row["Name"] = "Swords, Queen";
			row["Type"] = "mi";
			row["Image"] = "s13.gif";
			row["Meaning"] = "Honest - Astute - Forthright - Witty - Experienced";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "49";
			row["Name"] = "Swords, King";
			row["Type"] = "mi";
			row["Image"] = "s14.gif";
			row["Meaning"] = "Intellectual - Analytical - Articulate - Just - Ethical";
			row["Reverse"] = "";

			Cards.Rows.Add(row);




			//Minor Arcana - Cups


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "50";
			row["Name"] = "Cups, Ace of";
			row["Type"] = "mi";
			row["Image"] = "c01.gif";
			row["Meaning"] = "Emotional Force - Intuition - Intimacy - Love";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "51";
			row["Name"] = "Cups, Two of";
			row["Type"] = "mi";
			row["Image"] = "c02.gif";
			row["Meaning"] = "Connection - Truce - Attraction";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "52";
			row["Name"] = "Cups, Three of";
			row["Type"] = "mi";
			row["Image"] = "c03.gif";
			row["Meaning"] = "Exuberance - Friendship - Community";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "53";
			row["Name"] = "Cups, Four of";
			row["Type"] = "mi";
			row["Image"] = "c04.gif";
			row["Meaning"] = "Self-Absorption - Apathy - Going Within";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "54";
			row["Name"] = "Cups, Five of";
			row["Type"] = "mi";
			row["Image"] = "c05.gif";
			row["Meaning"] = "Loss - Bereavement - Regret";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "55";
			row["Name"] = "Cups, Six of";
			row["Type"] = "mi";
			row["Image"] = "c06.gif";
			row["Meaning"] = "Good Will - Innocence - Childhood";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "56";
			row["Name"] = "Cups, Seven of";
			row["Type"] = "mi";
			row["Image"] = "c07.gif";
			row["Meaning"] = "Wishful Thinking - Options - Dissipation";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "57";
			row["Name"] = "Cups, Eight of";
			row["Type"] = "mi";
			row["Image"] = "c08.gif";
			row["Meaning"] = "Deeper Meaning - Moving On - Weariness";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "58";
			row["Name"] = "Cups, Nine of";
			row["Type"] = "mi";
			row["Image"] = "c09.gif";
			row["Meaning"] = "Wish Fulfillment - Satisfaction - Sensual Pleasure";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "59";
			row["Name"] = "Cups, Ten of";
			row["Type"] = "mi";
			row["Image"] = "c10.gif";
			row["Meaning"] = "Joy - Peace - Family";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "60";
			row["Name"] = "Cups, Page";
			row["Type"] = "mi";
			row["Image"] = "c11.gif";
			row["Meaning"] = "Be Emotional - Be Intuitive - Be Intimate - Be Loving";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "61";
			row["Name"] = "Cups, Knight";
			row["Type"] = "mi";
			row["Image"] = "c12.gif";
			row["Meaning"] = "POSITIVE\r\nRomantic - Imaginative - Sensitive - Refined - Introspective\r\n\r\nNEGATIVE\r\nOveremotional - Fanciful - Temperamental - Overrefined - Introverted";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "62";
			row["Name"] = "Cups, Queen";
			row["Type"] = "mi";
			row["Image"] = "c13.gif";
			row["Meaning"] = "Loving - Tenderhearted - Intuitive - Psychic - Spiritual";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "63";
			row["Name"] = "Cups, King";
			row["Type"] = "mi";
			row["Image"] = "c14.gif";
			row["Meaning"] = "Wise - Calm - Diplomatic - Caring - Tolerant";
			row["Reverse"] = "";

			Cards.Rows.Add(row);



			//Minor Arcana - Wands


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "64";
			row["Name"] = "Wands, Ace of";
			row["Type"] = "mi";
			row["Image"] = "w01.gif";
			row["Meaning"] = "Creative Force - Enthusiasm - Confidence - Courage";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "65";
			row["Name"] = "Wands, Two of";
			row["Type"] = "mi";
			row["Image"] = "w02.gif";
			row["Meaning"] = "Personal Power - Boldness - Originality";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "66";
			row["Name"] = "Wands, Three of";
			row["Type"] = "mi";
			row["Image"] = "w03.gif";
			row["Meaning"] = "Exploration - Foresight - Leadership";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "67";
			row["Name"] = "Wands, Four of";
			row["Type"] = "mi";
			row["Image"] = "w04.gif";
			row["Meaning"] = "Celebration - Freedom - Excitement";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "68";
			row["Name"] = "Wands, Five of";
			row["Type"] = "mi";
			row["Image"] = "w05.gif";
			row["Meaning"] = "Disagreement - Competition - Hasslesr";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "69";
			row["Name"] = "Wands, Six of";
			row["Type"] = "mi";
			row["Image"] = "w06.gif";
			row["Meaning"] = "Triumph - Acclaim - Pride";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "70";
			row["Name"] = "Wands, Seven of";
			row["Type"] = "mi";
			row["Image"] = "w07.gif";
			row["Meaning"] = "Aggression - Defiance - Conviction";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "71";
			row["Name"] = "Wands, Eight of";
			row["Type"] = "mi";
			row["Image"] = "w08.gif";
			row["Meaning"] = "Quick Action - Conclusion - News";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "72";
			row["Name"] = "Wands, Nine of";
			row["Type"] = "mi";
			row["Image"] = "w09.gif";
			row["Meaning"] = "Defensiveness - Perseverance - Stamina";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "73";
			row["Name"] = "Wands, Ten of";
			row["Type"] = "mi";
			row["Image"] = "w10.gif";
			row["Meaning"] = "Overextending - Burdens - Struggle";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "74";
			row["Name"] = "Wands, Page";
			row["Type"] = "mi";
			row["Image"] = "w11.gif";
			row["Meaning"] = "Be Creative - Be Enthusiastic - Be Courageous - Be Confident";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "75";
			row["Name"] = "Wands, Knight";
			row["Type"] = "mi";
			row["Image"] = "w12.gif";
			row["Meaning"] = "POSITIVE\r\nCharming - Self-Confident - Daring - Adventurous - Passionate\r\n\r\nNEGATIVE\r\nSuperficial - Cocky - Foolhardy - Restless - Hot.Tempered";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "76";
			row["Name"] = "Wands, Queen";
			row["Type"] = "mi";
			row["Image"] = "w13.gif";
			row["Meaning"] = "Attractive - Wholehearted - Energetic - Cheerful - Self.Assured";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			row = d.Tables["Cards"].NewRow();

			row["ID"] = "77";
			row["Name"] = "Wands, King";
			row["Type"] = "mi";
			row["Image"] = "w14.gif";
			row["Meaning"] = "Creative - Inspiring - Forceful - Charismatic - Bold";
			row["Reverse"] = "";

			Cards.Rows.Add(row);


			// AcceptChanges marks the added rows as Unchanged; WriteXml writes their current
			// values either way.
			Cards.AcceptChanges();
			
			// This write holds only the Cards table and is overwritten by the final write below.
			d.WriteXml("cards.xml");

			// Positions is added to the same DataSet after Cards, so it comes second in the
			// written file and in DS after reading.
			DataTable Positions = new DataTable("Positions");

			Positions.Columns.Add("ID",Type.GetType("System.String"));
			Positions.Columns.Add("Name",Type.GetType("System.String"));
			Positions.Columns.Add("Meaning",Type.GetType("System.String"));
			d.Tables.Add(Positions);


			row = d.Tables["Positions"].NewRow();

			// Position IDs run from 1 to 10, matching slots 1 to 10 of the array
			// GetRandomCelticCross returns.
			row["ID"] = "1";
			row["Name"] = "The Heart of the Matter";
			row["Meaning"] = "Heart of the Matter - Present Environment (Outer) - Present Environment (Inner) - Primary Factor";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "2";
			row["Name"] = "The Opposing Factor";
			row["Meaning"] = "Opposing Factor - Factor for Change - Secondary Factor - Reinforcing Factor";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "3";
			row["Name"] = "The Root";
			row["Meaning"] = "Root Cause - Unconscious Influence - Deeper Meaning - Unknown Factor";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "4";
			row["Name"] = "The Past";
			row["Meaning"] = "Past - Receding Influence - Resolved Factor - Quality to Let Go";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "5";
			row["Name"] = "Attitudes and Beliefs";
			row["Meaning"] = "Attitudes and Beliefs - Conscious Influence - Goal or Purpose - Alternate Future";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "6";
			row["Name"] = "The Future";
			row["Meaning"] = "Future - Approaching Influence - Unresolved Factor - Quality to Embrace";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "7";
			row["Name"] = "You as You Are";
			row["Meaning"] = "You as You Are - You as You Could Be - You as You Present Yourself - You as You See Yourself";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "8";
			row["Name"] = "The Outside Environment";
			row["Meaning"] = "Outside Environment - Another's Point of View - Another's Expectations - You as Others See You";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "9";
			row["Name"] = "The Key Factor";
			row["Meaning"] = "Guidance - Key Factor - Hopes and Fears - Overlooked Factor";

			Positions.Rows.Add(row);


			row = d.Tables["Positions"].NewRow();

			row["ID"] = "10";
			row["Name"] = "The Outcome and Destiny";
			row["Meaning"] = "Outcome (Overall) - Outcome (Inner State) - Outcome (Actions) - Outcome (Effects)";

			Positions.Rows.Add(row);


			Positions.AcceptChanges();
			
			// This write replaces cards.xml with both tables, which GetAllCards and GetPosisiton
			// rely on.
			d.WriteXml("cards.xml");
		}

		/// <summary>
		/// Shared, lazily filled cache of the card file. An empty Tables collection is the only
		/// "not loaded" signal, so anything that clears the tables causes a reload on the next
		/// GetAllCards call.
		/// </summary>
		public static DataSet DS = new DataSet();

		/// <summary>
		/// Returns the shared DS and loads cards.xml only on the first call. Every caller gets the
		/// same DataSet instance, so a change made through one caller is seen by all.
		/// </summary>
		public static DataSet GetAllCards()
		{
			// Once any table is present, no further load happens, even if the file changes on disk
			// later.
			if(DS.Tables.Count < 1)
			{
				try
				{
					// The path is relative to the current working directory, the same place
					// CreateCardDb writes to.
					DS.ReadXml("./cards.xml");			
				}
				catch(Exception)
				{
					// Any exception on the first read, such as a missing file, regenerates the
					// file from the built-in rows before retrying.
					CreateCardDb();
					// This retry is outside the try, so a second failure propagates to the caller.
					DS.ReadXml("./cards.xml");
				}
			}

			return DS;
		}

		/// <summary>
		/// Finds a card by its string ID with a linear scan of the first table. If no row matches,
		/// the new TarotCard comes back with none of its fields taken from the data. If several
		/// rows match, the last one wins, because the loop doesn't stop at a hit.
		/// </summary>
		public static TarotCard GetSingleCard(string ID)
		{
			TarotCard c = new TarotCard();

			// Tables[0] is taken to be Cards, which holds for a file written by CreateCardDb.
			foreach(DataRow row in GetAllCards().Tables[0].Rows)
			{
				// The match is exact and case-sensitive. Because row values are turned into
				// strings, a null ID never equals any of them.
				if(row["ID"].ToString() == ID)
				{
					c.ID =  row["ID"].ToString();
					c.Name = row["Name"].ToString();
					c.Image =  row["Image"].ToString();
					c.Meaning = row["Meaning"].ToString();
					c.ReverseMeaning = row["Reverse"].ToString();
					// Type holds "ma" or "mi" for rows built by CreateCardDb.
					c.ArcanaType = row["Type"].ToString();
				}
			}

			return c;
		}

		/// <summary>
		/// Performs the same scan as GetSingleCard, but against the Positions table, whose IDs are
		/// "1" to "10". An ID of "0" or any unknown ID returns a TarotPosition with no fields
		/// filled from the data.
		/// </summary>
		public static TarotPosition GetPosisiton(string ID)
		{
			TarotPosition p = new TarotPosition();

			// Tables[1] is Positions only because that table follows Cards in the file.
			foreach(DataRow row in GetAllCards().Tables[1].Rows)
			{
				if(row["ID"].ToString() == ID)
				{
					p.ID =  row["ID"].ToString();
					p.Name = row["Name"].ToString();
					p.Meaning = row["Meaning"].ToString();
				}
			}

			return p;
		}

		/// <summary>
		/// Returns a random card ID as text. Next(n) yields 0 to n-1, so _ArcanaNumber 22 gives
		/// "0".."21" (Major Arcana only) and 78 gives any card. A value of 0 returns "0", and a
		/// negative value throws ArgumentOutOfRangeException.
		/// </summary>
		public static string GetRandomSingleCard(int _ArcanaNumber)
		{
			// A new Random is created on each call, so no generator state is kept from one draw to
			// the next.
			Random r = new Random();

			// ToString gives plain digits with no padding, the same form as the stored IDs, so the
			// result can be passed straight to GetSingleCard.
			return r.Next(_ArcanaNumber).ToString();
		}

		/// <summary>
		/// Draws ten distinct card numbers in 0..ArcanaNumber-1 for a ten-position spread. The
		/// array has 11 slots so that slot n holds the card for position ID n; slot 0 is never
		/// written and stays 0. ArcanaNumber must be at least 10, or the loop can never collect ten
		/// distinct values.
		/// </summary>
		public static int[] GetRandomCelticCross(int ArcanaNumber)
		{
			// The dictionary keys reject duplicates, which keeps the ten cards distinct.
			OrderedDictionary hash = new OrderedDictionary();
			int[] _CurrentCelticCross = new int[11];

			Random rnd = new Random();

			// Draws repeat until ten distinct numbers are held. With ArcanaNumber 22, repeats are
			// more likely and need more passes than with 78.
			while(hash.Count < 10)
			{
				// The upper bound is exclusive, e.g. 78 yields 0..77, the full ID range.
				int rndNum = rnd.Next(ArcanaNumber);

				// Checking first avoids the ArgumentException that Add throws for a key already
				// present; boxed int keys are compared by value.
				if (!hash.Contains(rndNum))
					hash.Add(rndNum,rndNum);
			}

			// Starting at 1 puts the first drawn card in position 1 rather than in the unused slot
			// 0.
			int x = 1;

			// OrderedDictionary keeps insertion order, so each position gets the card drawn for it.
			foreach(int _HashID in hash.Values)
			{
				// Example: draws of 5, 12, 5 and 40 store 5 in slot 1 and 12 in slot 2, skip the
				// repeated 5, and then store 40 in slot 3.
				_CurrentCelticCross[x] = _HashID;
				x++;
			}

			// Callers read slots 1..10. Slot 0 holds 0, which is also a valid card ID (The Fool),
			// so reading it by mistake raises no error.
			return _CurrentCelticCross;
		}
	}
}
