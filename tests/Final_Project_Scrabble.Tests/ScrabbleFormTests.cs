/*
 * Drives ScrabbleForm as a player would: controls are found by Name, buttons are pressed with
 * PerformClick, and board clicks are sent through the panel's protected OnMouseClick by reflection
 * so the real MouseClick handler runs. Started opens a game with names in boxes 1, 3 and 4, and
 * assertions then read the form's internal scrabble field and label texts. The assembly attribute
 * turns off parallel test running, so every test in this assembly runs one at a time.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Final_Project_Scrabble.Tests
{
    /// <summary>
    /// Presses the main window's controls as a player would. Needs a display (xvfb-run).
    /// </summary>
    public class ScrabbleFormTests
    {
        /// <summary>
        /// Searches child controls too; indexing [0] throws if no control has the name.
        /// </summary>
        private static Control Find(ScrabbleForm form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// PerformClick raises Click only when the button can be selected, which needs it visible
        /// and enabled on a shown form, so each test calls Show first.
        /// </summary>
        private static void Press(ScrabbleForm form, string button)
        {
            ((Button)Find(form, button)).PerformClick();
        }

        private static string Message(ScrabbleForm form)
        {
            return Find(form, "lblMessage").Text;
        }

        /// <summary>
        /// Coordinates are in panel pixels at 20 per cell: (150, 150) is row 7, column 7, (170,
        /// 150) is column 8, (70, 70) is row 3, column 3, and (299, 299) is the last cell, 14, 14.
        /// </summary>
        private static void ClickBoard(ScrabbleForm form, int x, int y)
        {
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find(form, "pnlBoard"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });
        }

        /// <summary>
        /// Picks the first rack tile that is not a blank (a blank would open the modal letter
        /// menu), clicks the board at x, y and returns the picked tile.
        /// </summary>
        private static Letter PlaceFromRack(ScrabbleForm form, int x, int y)
        {
            int index = form.scrabble.CurrentPlayer.letters.FindIndex(l => l.letter != "");
            Letter tile = form.scrabble.CurrentPlayer.letters[index];
            // The button with the same index shows this tile, because the form lays the rack out
            // in list order.
            Press(form, "btnRack" + index);
            ClickBoard(form, x, y);
            return tile;
        }

        /// <summary>
        /// Box 2 is left empty, so the seated order is Ann, Cy, Dee with Ann to play.
        /// </summary>
        private static ScrabbleForm Started()
        {
            ScrabbleForm form = new ScrabbleForm();
            form.Show();
            Find(form, "txtPlayer1").Text = "Ann";
            Find(form, "txtPlayer3").Text = "Cy";
            Find(form, "txtPlayer4").Text = "Dee";
            Press(form, "btnStart");
            return form;
        }

        [Fact]
        public void StartSeatsTheNamedPlayersWithFullRacks()
        {
            using (ScrabbleForm form = new ScrabbleForm())
            {
                form.Show();
                // With every box empty, Start only sets the message and creates no game.
                Press(form, "btnStart");
                Assert.Null(form.scrabble);
                Assert.Contains("at least one", Message(form));
            }
            using (ScrabbleForm form = Started())
            {
                Assert.Equal(new[] { "Ann", "Cy", "Dee" }, form.scrabble.Players.ConvertAll(p => p.name));
                Assert.All(form.scrabble.Players, p => Assert.Equal(7, p.letters.Count));
                Assert.Equal("Turn: Ann", Find(form, "lblTurn").Text);
                // The seventh rack button is visible only when the rack holds seven tiles.
                Assert.True(Find(form, "btnRack6").Visible);
            }
        }

        [Fact]
        public void PlacingMovesTheTileFromRackToBoard()
        {
            using (ScrabbleForm form = Started())
            {
                // A board click with no tile picked is refused with a message and changes nothing.
                ClickBoard(form, 150, 150);
                Assert.Contains("Pick a tile", Message(form));

                Letter tile = PlaceFromRack(form, 150, 150);
                Assert.Equal(6, form.scrabble.CurrentPlayer.letters.Count);
                Assert.DoesNotContain(form.scrabble.CurrentPlayer.letters, l => ReferenceEquals(l, tile));
                Assert.False(Find(form, "btnRack6").Visible);
                // Row 7, column 7 no longer counts as a valid move once the tile lies there.
                Assert.False(form.scrabble.ValidMove(7, 7));

                // Clicking the filled centre again makes Click throw, so the form reports the
                // square as taken and the rack stays at six.
                PlaceFromRack(form, 150, 150);
                Assert.Contains("taken", Message(form));
                Assert.Equal(6, form.scrabble.CurrentPlayer.letters.Count);

                // Pixel 299 is the last one in the 300-pixel client area and still maps inside the
                // grid, to cell 14, 14.
                PlaceFromRack(form, 299, 299);
                Assert.False(form.scrabble.ValidMove(14, 14));
            }
        }

        [Fact]
        public void RecallPutsTheTurnsTilesBackOnTheRack()
        {
            using (ScrabbleForm form = Started())
            {
                // The copy holds the starting rack, so after Recall each tile can be found again
                // by reference.
                List<Letter> rack = new List<Letter>(form.scrabble.CurrentPlayer.letters);
                PlaceFromRack(form, 150, 150);
                PlaceFromRack(form, 170, 150);

                Press(form, "btnRecall");

                Assert.Equal(rack.Count, form.scrabble.CurrentPlayer.letters.Count);
                Assert.All(rack, l => Assert.Contains(form.scrabble.CurrentPlayer.letters, r => ReferenceEquals(r, l)));
                // After Recall the centre is free again and no placed cell is left on record.
                Assert.True(form.scrabble.ValidMove(7, 7));
                Assert.Empty(form.scrabble.tileLocations);
            }
        }

        [Fact]
        public void SubmitScoresTheWordRefillsTheRackAndPassesTheTurn()
        {
            using (ScrabbleForm form = Started())
            {
                Press(form, "btnSubmit");
                Assert.Contains("Place at least one tile", Message(form));

                // Cell 3, 3 misses the centre, so Submit refuses it and the tile stays placed
                // until Recall.
                PlaceFromRack(form, 70, 70);
                Press(form, "btnSubmit");
                Assert.Contains("centre", Message(form));
                Assert.Single(form.scrabble.tileLocations);
                Press(form, "btnRecall");

                Letter first = PlaceFromRack(form, 150, 150);
                Letter second = PlaceFromRack(form, 170, 150);
                // The expected score is just the two letters' scores added together.
                int score = first.score + second.score;
                Press(form, "btnSubmit");

                Player ann = form.scrabble.Players[0];
                Assert.Equal(score, ann.score);
                Assert.Equal(7, ann.letters.Count);
                // Three racks of seven are dealt at Start and Ann draws two to refill, leaving 100
                // − 21 − 2 = 77 tiles.
                Assert.Equal(100 - 3 * 7 - 2, form.scrabble.lbag.letters.Count);
                Assert.Contains("played " + (first.letter + second.letter).ToUpper() + " for " + score, Message(form));
                // Cy follows Ann because box 2 was empty and seated no one.
                Assert.Equal("Cy", form.scrabble.CurrentPlayer.name);
                Assert.Equal("Turn: Cy", Find(form, "lblTurn").Text);
                Assert.Equal(2, form.scrabble.currentTurnNumber);
                Assert.Empty(form.scrabble.tileLocations);
                Assert.Empty(form.scrabble.wordBeingMade);
            }
        }
    }
}
