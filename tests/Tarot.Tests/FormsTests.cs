/*
 * Runs the real forms in their own message loops. Opens clicks a button, and the dialog that opens
 * blocks inside PerformClick. A timer firing in that dialog's loop hands each new form to the next
 * check and then closes it. Checks may call Opens again, which nests dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PocketTarot.Business;
using Xunit;

namespace PocketTarot.Tests
{
	/// <summary>
	/// Drives the forms as a user does: a click opens a modal dialog, and a timer in its message
	/// loop hands each form that opens to the next check in turn, then closes it.
	/// </summary>
	public class FormsTests
	{
		/// <summary>
		/// Names of cards 0 to 9, the demo deck, read once from the database when the class is
		/// first used.
		/// </summary>
		static readonly string[] DemoCards = Enumerable.Range(0, 10).Select(id => Database.GetSingleCard(id.ToString()).Name).ToArray();

		static Control Find(Control form, string text)
		{
			// First throws when no control has this text, so a renamed button fails the test here.
			return form.Controls.Cast<Control>().First(control => control.Text == text);
		}

		static string[] Texts(Form form)
		{
			return form.Controls.Cast<Control>().Select(control => control.Text).ToArray();
		}

		static void Opens(Control button, params Action<Form>[] checks)
		{
			Form opener = button.FindForm();
			HashSet<Form> seen = new HashSet<Form>();
			int next = 0;
			Exception failure = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(form => form != opener && form.Visible && !seen.Contains(form));
				if (top == null)
					return;
				// The timer stops before the check runs, because a check may call Opens itself and
				// start a nested modal loop, where this timer must not fire.
				timer.Stop();
				seen.Add(top);
				try
				{
					checks[next++](top);
				}
				catch (Exception e)
				{
					// An exception thrown inside the tick would escape into the message loop. Only
					// the first is kept, and it is thrown again after the click returns.
					failure = failure ?? e;
				}
				// Closing the form ends its ShowDialog. The timer restarts only when more forms
				// are expected. For example, Celtic Cross has two checks: the notice is closed
				// first, then the cross is caught on a later tick.
				top.Close();
				if (next < checks.Length)
					timer.Start();
			};
			timer.Start();
			((Button)button).PerformClick();
			timer.Dispose();
			if (failure != null)
				throw failure;
			// If a button opens fewer forms than there are checks, the click returns early and
			// this assertion fails.
			Assert.Equal(checks.Length, next);
		}

		[Fact]
		public void SingleCardShowsTheCardAndItsPosition()
		{
			using (SingleCard card = new SingleCard("27"))
			{
				Assert.Contains("Pentacles, Six of", Texts(card));
				// The stored meaning keeps its line break, and the label text holds it unchanged.
				Assert.Contains("Having/Not Having: \r\nResources - Knowledge - Power", Texts(card));
			}
			using (SingleCard card = new SingleCard("18", "4"))
			{
				Assert.Contains("XVIII - The Moon", Texts(card));
				Assert.Contains("The Past", Texts(card));
				Assert.Contains("Past - Receding Influence - Resolved Factor - Quality to Let Go", Texts(card));
			}
			using (SingleCard card = new SingleCard("-1"))
				Assert.All(Texts(card), text => Assert.Equal("", text));
		}

		[Fact]
		public void MainWindowOpensEveryJob()
		{
			using (MainForm main = new MainForm())
			{
				main.Show();

				Opens(Find(main, "Card Reference"), viewer =>
				{
					ListBox list = viewer.Controls.OfType<ListBox>().Single();
					Assert.Equal(78, list.Items.Count);
					Assert.NotNull(viewer.Controls.OfType<PictureBox>().Single().Image);
					// Index 18 is expected to be the Moon, because list positions follow the card
					// ids.
					list.SelectedIndex = 18;
					Opens(Find(viewer, "See Meaning"), card => Assert.Contains("XVIII - The Moon", Texts(card)));
				});

				// Controls were added in reverse order (PositionMeaning, PositionName,
				// CardMeaning, CardName), so index 3 is the card name.
				Opens(Find(main, "Single Card"), card => Assert.Contains(Texts(card)[3], DemoCards));

				List<string> dealt = new List<string>();
				Opens(Find(main, "Celtic Cross"),
					notice => Assert.Equal("UNREGISTERED DEMO", notice.Text),
					cross =>
					{
						string[] numerals = { "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X" };
						// Each numeral button opens that place's card while the cross is still
						// open, and the dealt names are collected.
						for (int place = 1; place <= 10; place++)
							Opens(Find(cross, numerals[place - 1]), card =>
							{
								Assert.Contains(Database.GetPosisiton(place.ToString()).Name, Texts(card));
								dealt.Add(Texts(card)[3]);
							});
					});
				// The ten places must deal each of the ten demo cards exactly once.
				Assert.Equal(DemoCards.OrderBy(name => name), dealt.OrderBy(name => name));

				Opens(Find(main, "About..."), about =>
				{
					Assert.NotNull(about.Icon);
					Assert.NotNull(about.Controls.OfType<PictureBox>().Single().Image);
				});
			}
		}
	}
}
