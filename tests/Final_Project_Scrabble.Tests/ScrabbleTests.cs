/*
 * Helpers build games without the form. NewGame seats Ann, Bob and Cy and draws once on a bitmap.
 * Place sets currentLetter and clicks the centre of a cell. EndTurn forms the word, clears
 * tileLocations and raises the turn number. Place never touches a rack, so wordBeingMade stays
 * empty throughout. The tests cover the bag, drawing, the centre, line, gap and touch rules,
 * refusal of filled cells, word forming out to the board's edges, turn order and blank tiles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Final_Project_Scrabble.Properties;
using Xunit;

namespace Final_Project_Scrabble.Tests
{
    /// <summary>
    /// The rules, driven the way ScrabbleForm drives Scrabble: one Draw, tiles placed with Click,
    /// and each accepted turn formed with FormWord before its lists are emptied.
    /// </summary>
    public class ScrabbleTests
    {
        internal static Scrabble NewGame()
        {
            // The empty fourth name leaves three seated players, which
            // TurnGoesRoundTheSeatedPlayers relies on.
            Scrabble game = new Scrabble(new List<string> { "Ann", "Bob", "Cy", "" });
            // The bitmap holds the 300-pixel grid plus its closing line, and Draw runs before any
            // Place, as in the form.
            using (Bitmap board = new Bitmap(301, 301))
            using (Graphics g = Graphics.FromImage(board))
                game.Draw(g);
            return game;
        }

        /// <summary>
        /// A game after turn 1, which played "cat" on row 7, columns 7 to 9.
        /// </summary>
        internal static Scrabble GameWithCat()
        {
            Scrabble game = NewGame();
            Place(game, "c", 3, 7, 7);
            Place(game, "a", 1, 7, 8);
            Place(game, "t", 1, 7, 9);
            EndTurn(game);
            return game;
        }

        internal static void Place(Scrabble game, string letter, int score, int row, int col)
        {
            game.currentLetter = new Letter(letter, score, Resources.atile);
            // x comes from the column and y from the row, each centred in a 20-pixel cell: row 7,
            // column 8 clicks (170, 150).
            game.Click(new Point(col * 20 + 10, row * 20 + 10));
        }

        internal static List<Letter> EndTurn(Scrabble game)
        {
            // EndTurn mirrors the form's Submit without scoring, without refilling, and without
            // changing the player.
            List<Letter> word = game.FormWord();
            game.tileLocations = new List<Point>();
            game.currentTurnNumber++;
            return word;
        }

        [Fact]
        public void NewBagHolds100TilesWithImagesAndARackTakesSeven()
        {
            LetterBag bag = new LetterBag();

            Assert.Equal(100, bag.letters.Count);
            Assert.All(bag.letters, l => Assert.NotNull(l.tileImage));
            // Dealing a rack takes seven tiles out of the bag, leaving 93.
            Assert.Equal(7, bag.GetListFromBag().Count);
            Assert.Equal(93, bag.letters.Count);
        }

        [Fact]
        public void DrawPutsAPlacedTilesImageInItsCell()
        {
            Scrabble game = NewGame();
            Place(game, "c", 3, 7, 7);

            using (Bitmap board = new Bitmap(301, 301))
            {
                using (Graphics g = Graphics.FromImage(board))
                    game.Draw(g);
                // The pixel at the centre of cell 7, 7 must match ctile's pixel at (10, 10). Pixel
                // (130, 150), inside the empty cell to the left, must stay fully transparent.
                Assert.Equal(Resources.ctile.GetPixel(10, 10).ToArgb(), board.GetPixel(150, 150).ToArgb());
                Assert.Equal(0, board.GetPixel(130, 150).A);
            }
        }

        [Fact]
        public void FirstWordMustCoverTheCentre()
        {
            Scrabble game = NewGame();
            // The a and t at columns 8 and 9 miss the centre. Adding c at 7, 7 makes the same turn
            // pass.
            Place(game, "a", 1, 7, 8);
            Place(game, "t", 1, 7, 9);
            Assert.False(game.FirstTileValidTilePlacement());

            Place(game, "c", 3, 7, 7);
            Assert.True(game.FirstTileValidTilePlacement());
        }

        [Fact]
        public void DiagonalOrGappedPlacementIsRefused()
        {
            Scrabble game = NewGame();
            // Cells 7, 7 and 8, 8 lie on a diagonal. After Recall, cells 7, 7 and 7, 9 leave a gap
            // at column 8, and filling it with the a makes the row valid.
            Place(game, "c", 3, 7, 7);
            Place(game, "a", 1, 8, 8);
            Assert.False(game.ValidTilePlacement());

            game.RecallTiles();
            Place(game, "c", 3, 7, 7);
            Place(game, "t", 1, 7, 9);
            Assert.False(game.ValidTilePlacement());

            Place(game, "a", 1, 7, 8);
            Assert.True(game.ValidTilePlacement());
        }

        [Fact]
        public void LaterWordMustTouchAnEarlierTile()
        {
            Scrabble game = GameWithCat();

            // Cells 2, 2 and 2, 3 are far from "cat", while 8, 8 and 9, 8 hang below its a at 7, 8
            // and so touch it.
            Place(game, "o", 1, 2, 2);
            Place(game, "x", 8, 2, 3);
            Assert.False(game.ValidTilePlacement());

            game.RecallTiles();
            Place(game, "o", 1, 8, 8);
            Place(game, "x", 8, 9, 8);
            Assert.True(game.ValidTilePlacement());
        }

        [Fact]
        public void ClickOnATakenCellThrows()
        {
            Scrabble game = NewGame();
            Place(game, "c", 3, 7, 7);

            Assert.Throws<FormatException>(() => Place(game, "a", 1, 7, 7));
        }

        [Fact]
        public void FormWordTakesInEarlierTilesAtBothEnds()
        {
            Scrabble game = NewGame();
            Place(game, "s", 1, 7, 5);
            Place(game, "t", 1, 7, 9);
            // Clearing tileLocations without FormWord turns the s at 7, 5 and the t at 7, 9 into
            // earlier tiles. The r, t and a then fill columns 8, 6 and 7 out of order.
            game.tileLocations = new List<Point>();
            Place(game, "r", 1, 7, 8);
            Place(game, "t", 1, 7, 6);
            Place(game, "a", 1, 7, 7);

            Word word = new Word(game.FormWord());

            Assert.Equal("start", word.GetLetters());
            Assert.Equal(5, word.GetScore());
        }

        [Fact]
        public void TurnGoesRoundTheSeatedPlayers()
        {
            // Four calls go round three seated players and wrap back to Ann.
            Scrabble game = NewGame();
            List<string> order = new List<string>();
            for (int i = 0; i < 4; i++)
            {
                order.Add(game.CurrentPlayer.name);
                game.ChangeCurrentPlayer();
            }

            Assert.Equal(new List<string> { "Ann", "Bob", "Cy", "Ann" }, order);
        }

        [Fact]
        public void BlankBecomesTheChosenLetterWorthNothing()
        {
            LetterBag bag = new LetterBag();
            // The chosen letter comes back lower case and worth 0. An empty string and a
            // two-letter string both throw ArgumentException.
            Letter q = bag.GetWildTileLetter("Q");

            Assert.Equal("q", q.letter);
            Assert.Equal(0, q.score);
            Assert.Throws<ArgumentException>(() => bag.GetWildTileLetter(""));
            Assert.Throws<ArgumentException>(() => bag.GetWildTileLetter("ab"));
        }

        /// <summary>
        /// After "cat", turn 2 runs "toasters" down column 9 from its t to the last row.
        /// </summary>
        private static Scrabble GameWithAWordToTheLastRow(out List<Letter> word)
        {
            Scrabble game = GameWithCat();
            // Seven letters fill rows 8 to 14 of column 9, under the t of "cat" at row 7, ending
            // on the last row.
            string rest = "oasters";
            for (int i = 0; i < rest.Length; i++)
                Place(game, rest[i].ToString(), 1, 8 + i, 9);
            word = EndTurn(game);
            return game;
        }

        [Fact]
        public void WordRunningToAnEdgeIsFormedFromItsRealEnds()
        {
            List<Letter> down;
            GameWithAWordToTheLastRow(out down);
            Assert.Equal("toasters", new Word(down).GetLetters());
            // All eight letters score 1, including the earlier t of "cat", for 8.
            Assert.Equal(8, new Word(down).GetScore());

            Scrabble game = GameWithCat();
            // The y goes on the right edge first, then e, g, o and r fill columns 10 to 13.
            // "category" scores 3+1+1+1+2+1+1+4 = 14.
            Place(game, "y", 4, 7, 14);
            Place(game, "e", 1, 7, 10);
            Place(game, "g", 2, 7, 11);
            Place(game, "o", 1, 7, 12);
            Place(game, "r", 1, 7, 13);
            Word across = new Word(EndTurn(game));
            Assert.Equal("category", across.GetLetters());
            Assert.Equal(14, across.GetScore());
        }

        [Fact]
        public void SingleTileOnAnEdgeIsJudged()
        {
            List<Letter> word;
            Scrabble game = GameWithAWordToTheLastRow(out word);

            // A lone a at row 14, column 10 sits right of the final s of "toasters", which lies on
            // the bottom edge at row 14, column 9, so it forms "sa".
            Place(game, "a", 1, 14, 10);
            Assert.True(game.ValidTilePlacement());
            Assert.Equal("sa", new Word(game.FormWord()).GetLetters());
        }

        [Fact]
        public void MoveAfterATileOnAnEdgeIsJudgedByTouch()
        {
            List<Letter> word;
            Scrabble game = GameWithAWordToTheLastRow(out word);

            // The o and r above the c at 7, 7 touch it and pass. Tiles at 2, 2 to 2, 3 touch
            // nothing and fail, and so does a lone x in corner 0, 0.
            Place(game, "o", 1, 5, 7);
            Place(game, "r", 1, 6, 7);
            Assert.True(game.ValidTilePlacement());

            game.RecallTiles();
            Place(game, "o", 1, 2, 2);
            Place(game, "x", 8, 2, 3);
            Assert.False(game.ValidTilePlacement());

            game.RecallTiles();
            Place(game, "x", 8, 0, 0);
            Assert.False(game.ValidTilePlacement());
        }
    }
}
