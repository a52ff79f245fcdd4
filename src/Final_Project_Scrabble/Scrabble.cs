/*
 * Models a 15-by-15 board of Letter cells, draws it inside a pixel rectangle and turns mouse
 * points into cells. A turn runs through shared state: Click copies currentLetter into an empty
 * cell and appends its point to tileLocations, and the placement checks read that list. FormWord
 * then grows the placed line through neighbouring tiles, returns the whole word and appends the
 * points to tileLocationsArchive, while RecallTiles undoes the turn instead. Each Point stores the
 * row in X and the column in Y. Click needs an earlier Draw, since tileSize is only set while
 * drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Final_Project_Scrabble
{
    internal class Scrabble
    {
        private Rectangle bounds = new Rectangle(0, 0, 300, 300);
        /// <summary>
        /// Zero until the first Draw runs DefineGrid; Click divides by it.
        /// </summary>
        private Size tileSize;
        private int rows = 15, cols = 15;
        /// <summary>
        /// On turn 1 the checks require the centre cell and skip the link to earlier tiles.
        /// </summary>
        public int currentTurnNumber = 1;
        public bool firstMove = true;
        /// <summary>
        /// Rebuilt by FormWord and emptied by RecallTiles.
        /// </summary>
        public List<Letter> wordBeingMade = new List<Letter>();
        /// <summary>
        /// Index into players; ChangeCurrentPlayer wraps it back to 0.
        /// </summary>
        private int iCurrentPlayer = 0;
        public Player CurrentPlayer { get { return players[iCurrentPlayer]; } }
        /// <summary>
        /// The Letter that the next Click copies onto the board.
        /// </summary>
        public Letter currentLetter;
        public int indexOfCurrentTileRack;
        public List<Player> Players { get { return players; } }

        /// <summary>
        /// Cells placed during the current turn, in click order.
        /// </summary>
        public List<Point> tileLocations = new List<Point>();
        /// <summary>
        /// Every cell archived by FormWord; after turn 1, new tiles must touch one of these.
        /// </summary>
        public List<Point> tileLocationsArchive = new List<Point>();

        /// <summary>
        /// Indexed [row, col]; null means an empty cell.
        /// </summary>
        private Letter[,] tiles;
        public LetterBag lbag;
        public List<Player> players;

        /// <summary>
        /// Reads exactly the first four names, so the list needs at least four entries, and an
        /// empty name leaves that seat out. Seated players keep list order, which is turn order,
        /// and each gets a list from lbag.GetListFromBag. At least one name must be non-empty, or
        /// CurrentPlayer and ChangeCurrentPlayer have no player to use.
        /// </summary>
        public Scrabble(List<string> playerNames)
        {
            tiles = new Letter[rows, cols];
            lbag = new LetterBag();

            players = new List<Player>();
            if (playerNames[0] != "")
                players.Add(new Player(playerNames[0], lbag.GetListFromBag()));
            if (playerNames[1] != "")
                players.Add(new Player(playerNames[1], lbag.GetListFromBag()));
            if (playerNames[2] != "")
                players.Add(new Player(playerNames[2], lbag.GetListFromBag()));
            if (playerNames[3] != "")
                players.Add(new Player(playerNames[3], lbag.GetListFromBag()));
        }

        /// <summary>
        /// Integer division drops leftover pixels: 300 / 15 gives 20-pixel tiles, and the board
        /// becomes 20 * 15 + 1 = 301 wide. Calling it again gives the same result, as 301 / 15 is
        /// still 20.
        /// </summary>
        private void DefineGrid()
        {
            tileSize = new Size(bounds.Width / cols, bounds.Height / rows);
            // The extra pixel keeps the last grid line, at x = 300, inside bounds, which Draw also
            // uses as the clip.
            bounds.Width = tileSize.Width * cols + 1;
            bounds.Height = tileSize.Height * rows + 1;
        }

        /// <summary>
        /// Walks row by row, drawing each cell's outline and then its Letter if one is there.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            DefineGrid();

            Rectangle tile = new Rectangle(bounds.Location, tileSize);

            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    g.DrawRectangle(Pens.Black, tile);
                    if (tiles[r, c] != null)
                        tiles[r, c].Draw(g, tile);
                    // The tile rectangle steps right one width per column and returns to
                    // bounds.Left at the start of each row.
                    tile.X += tileSize.Width;
                }
                tile.Y += tileSize.Height;
                tile.X = bounds.Left;
            }
        }

        public void Draw(Graphics g)
        {
            g.SetClip(bounds);
            DrawGrid(g);
        }

        /// <summary>
        /// Converts a pixel point to a cell: with the board at the origin and 20-pixel tiles, (45,
        /// 130) gives row 130 / 20 = 6 and column 45 / 20 = 2. Points past the grid's right or
        /// bottom edge give indices beyond 14.
        /// </summary>
        public void Click(Point loc)
        {
            int row = (loc.Y - bounds.Top) / tileSize.Height;
            int col = (loc.X - bounds.Left) / tileSize.Width;

            // An occupied cell raises FormatException, and nothing is placed or recorded.
            if (ValidMove(row, col))
            {
                // A new Letter is built from currentLetter's fields, so each board cell holds its
                // own object.
                tiles[row, col] = new Letter(currentLetter.letter, currentLetter.score, currentLetter.tileImage);
                tileLocations.Add(new Point(row, col));
            }
            else
                throw new FormatException();
        }

        /// <summary>
        /// Only checks that the cell is empty; the indices must already be on the board.
        /// </summary>
        public bool ValidMove(int row, int col)
        {
            if (tiles[row, col] != null)
                return false;
            return true;
        }

        /// <summary>
        /// On turn 1 this is true only when a placed point is (7, 7), the centre of the 15-by-15
        /// board, so an empty list fails; on later turns it is always true.
        /// </summary>
        public bool FirstTileValidTilePlacement()
        {
            if (currentTurnNumber == 1)
            {
                foreach (Point p in tileLocations)
                {
                    if (p.X == 7 && p.Y == 7)
                        return true;
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that this turn's tiles share one row or one column, leave no gaps, and touch
        /// earlier tiles after turn 1. Needs at least one placed tile; a neighbour past the board's
        /// edge counts as empty.
        /// </summary>
        public bool ValidTilePlacement()
        {
            // The first placed point fixes the row and column that the others must match.
            int column = tileLocations[0].Y;
            int row = tileLocations[0].X;
            string comparison;

            // A single tile takes its direction from a filled neighbour: a tile at row ± 1 makes
            // it vertical, and one at column ± 1 makes it horizontal. For example, a tile at (7,
            // 8) next to an old tile at (8, 8) becomes "same col".
            if (tileLocations.Count == 1)
            {
                if (TileAt(tileLocations[0].X + 1, tileLocations[0].Y) != null)
                    comparison = "same col";
                else if (TileAt(tileLocations[0].X - 1, tileLocations[0].Y) != null)
                    comparison = "same col";
                else if (TileAt(tileLocations[0].X, tileLocations[0].Y - 1) != null)
                    comparison = "same row";
                else if (TileAt(tileLocations[0].X, tileLocations[0].Y + 1) != null)
                    comparison = "same row";
                else
                {
                    // An isolated single tile passes on turn 1; later it must border an archived
                    // cell.
                    if (currentTurnNumber != 1)
                    {
                        foreach (Point p in tileLocations)
                        {
                            for (int i = 0; i < tileLocationsArchive.Count; i++)
                            {
                                // True as soon as a neighbour of any archived cell holds, by ==,
                                // the same Letter as a placed cell, meaning the placed tile
                                // touches earlier play.
                                if (TileAt(tileLocationsArchive[i].X, tileLocationsArchive[i].Y + 1) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X - 1, tileLocationsArchive[i].Y) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X, tileLocationsArchive[i].Y - 1) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X + 1, tileLocationsArchive[i].Y) == tiles[p.X, p.Y])
                                    return true;
                            }
                        }
                        return false;
                    }
                    return true;
                }
            }
            else if (tileLocations[1].Y == tileLocations[0].Y)
            {
                // With two or more tiles, the first two points set the direction: equal columns
                // mean a vertical line.
                comparison = "same col";
            }
            else if (tileLocations[1].X == tileLocations[0].X)
            {
                comparison = "same row";
            }
            else
                return false;

            // Every point must share the line of the first point.
            foreach (Point p in tileLocations)
            {
                if (comparison == "same col")
                {
                    if (p.Y != column)
                        return false;
                }
                if (comparison == "same row")
                {
                    if (p.X != row)
                        return false;
                }
            }

            int lastColumn = tileLocations[0].Y;
            int lastRow = tileLocations[0].X;
            int firstColumn = tileLocations[0].Y;
            int firstRow = tileLocations[0].X;

            foreach (Point p in tileLocations)
            {
                if (comparison == "same row")
                {
                    if (p.Y > lastColumn)
                        lastColumn = p.Y;
                    if (p.Y < firstColumn)
                        firstColumn = p.Y;
                }
                if (comparison == "same col")
                {
                    if (p.X > lastRow)
                        lastRow = p.X;
                    if (p.X < firstRow)
                        firstRow = p.X;
                }
            }

            if (comparison == "same col")
            {
                // Checks cells from the first up to one before the last, because the last is a
                // placed tile. For example, tiles at rows 3 and 6 check rows 3, 4 and 5, and an
                // empty row 4 or 5 fails, while tiles from earlier turns fill gaps.
                for (int i = 0; i < lastRow - firstRow; i++)
                {
                    if (tiles[firstRow + i, column] == null)
                        return false;
                }
            }

            if (comparison == "same row")
            {
                for (int i = 0; i < lastColumn - firstColumn; i++)
                {
                    if (tiles[row, firstColumn + i] == null)
                        return false;
                }
            }

            // After turn 1, at least one placed tile must touch an archived cell, using the same
            // test as the single-tile case.
            if (currentTurnNumber != 1)
            {
                foreach (Point p in tileLocations)
                {
                    for (int i = 0; i < tileLocationsArchive.Count; i++)
                    {
                        if (TileAt(tileLocationsArchive[i].X, tileLocationsArchive[i].Y + 1) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X - 1, tileLocationsArchive[i].Y) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X, tileLocationsArchive[i].Y - 1) == tiles[p.X, p.Y] || TileAt(tileLocationsArchive[i].X + 1, tileLocationsArchive[i].Y) == tiles[p.X, p.Y])
                            return true;
                    }
                }
                return false;
            }


            return true;
        }

        /// <summary>
        /// Empties this turn's cells on the board and forgets them; tileLocationsArchive is left
        /// alone, so earlier words stay.
        /// </summary>
        public void RecallTiles()
        {
            int count = 0;
            while (count < tileLocations.Count)
            {
                tiles[tileLocations[count].X, tileLocations[count].Y] = null;
                count++;
            }
            wordBeingMade = new List<Letter>();
            tileLocations = new List<Point>();
        }

        /// <summary>
        /// Builds the full word through this turn's tiles, including any earlier tiles it meets.
        /// Direction is found much as in ValidTilePlacement, though a single tile probes its
        /// neighbours in a different order, so the points are expected to lie in one line already.
        /// </summary>
        public List<Letter> FormWord()
        {
            wordBeingMade = new List<Letter>();
            int column = tileLocations[0].Y;
            int row = tileLocations[0].X;
            string comparison;

            if (tileLocations.Count == 1)
            {
                if (TileAt(tileLocations[0].X + 1, tileLocations[0].Y) != null)
                    comparison = "same col";
                else if (TileAt(tileLocations[0].X, tileLocations[0].Y - 1) != null)
                    comparison = "same row";
                else if (TileAt(tileLocations[0].X - 1, tileLocations[0].Y) != null)
                    comparison = "same col";
                else if (TileAt(tileLocations[0].X, tileLocations[0].Y + 1) != null)
                    comparison = "same row";
                else
                {
                    // An isolated tile forms a one-letter word, and its point is still archived.
                    wordBeingMade.Add(tiles[tileLocations[0].X, tileLocations[0].Y]);
                    foreach (Point p in tileLocations)
                        tileLocationsArchive.Add(p);
                    return wordBeingMade;
                }
            }
            else if (tileLocations[1].Y == tileLocations[0].Y)
            {
                comparison = "same col";
            }
            else
            {
                // Any other pair is treated as a row, with no check.
                comparison = "same row";
            }

            int lastColumn = tileLocations[0].Y;
            int lastRow = tileLocations[0].X;
            int firstColumn = tileLocations[0].Y;
            int firstRow = tileLocations[0].X;

            foreach (Point p in tileLocations)
            {
                if (comparison == "same row")
                {
                    if (p.Y > lastColumn)
                        lastColumn = p.Y;
                    if (p.Y < firstColumn)
                        firstColumn = p.Y;
                }
                if (comparison == "same col")
                {
                    if (p.X > lastRow)
                        lastRow = p.X;
                    if (p.X < firstRow)
                        firstRow = p.X;
                }
            }

            // Grows the span one cell per pass until neither end has a filled neighbour: in a
            // column, IsThereATileAbove probes row + 1 and IsThereATileBelow probes row - 1. For
            // example, tiles at rows 5 and 6 with old tiles at rows 4 and 7 end with firstRow 4
            // and lastRow 7.
            bool done = false;

            while (!done)
            {
                if (comparison == "same col")
                {
                    if (IsThereATileAbove(lastRow, column))
                    {
                        lastRow++;
                    }
                    else if (IsThereATileBelow(firstRow, column))
                    {
                        firstRow--;
                    }
                    else
                        done = true;
                }
                else
                {
                    if (IsThereATileToTheRight(row, lastColumn))
                    {

                        lastColumn++;
                    }
                    else if (IsThereATileToTheLeft(row, firstColumn))
                    {

                        firstColumn--;
                    }
                    else
                        done = true;
                }
            }

            if (comparison == "same col")
            {
                // The span is inclusive, so rows 4 to 7 give four Letters in board order.
                for (int i = 0; i <= lastRow - firstRow; i++)
                {
                    wordBeingMade.Add(tiles[firstRow + i, column]);
                }
            }
            else
            {
                for (int i = 0; i <= lastColumn - firstColumn; i++)
                {
                    wordBeingMade.Add(tiles[row, firstColumn + i]);
                }
            }
            // tileLocations itself is not cleared here.
            foreach (Point p in tileLocations)
                tileLocationsArchive.Add(p);
            return wordBeingMade;
        }

        /// <summary>
        /// Wraps around: with three players, index 2 becomes 3 % 3 = 0.
        /// </summary>
        public void ChangeCurrentPlayer()
        {
            iCurrentPlayer++;
            iCurrentPlayer %= (players.Count);
        }

        /// <summary>
        /// Reads a board cell. A cell past the board's edge counts as empty.
        /// </summary>
        private Letter TileAt(int row, int col)
        {
            if (row < 0 || row >= rows || col < 0 || col >= cols)
                return null;
            return tiles[row, col];
        }

        /// <summary>
        /// These four probes look one cell past the given position; past the board's edge they
        /// find no tile, so FormWord stops a word there.
        /// </summary>
        public bool IsThereATileAbove(int highestRow, int column)
        {
            if (TileAt(highestRow + 1, column) != null)
                return true;
            return false;
        }
        public bool IsThereATileBelow(int lowestRow, int column)
        {
            if (TileAt(lowestRow - 1, column) != null)
                return true;
            return false;
        }
        public bool IsThereATileToTheRight(int row, int highestColumn)
        {
            if (TileAt(row, highestColumn + 1) != null)
                return true;
            return false;
        }
        public bool IsThereATileToTheLeft(int row, int lowestColumn)
        {
            if (TileAt(row, lowestColumn - 1) != null)
                return true;
            return false;
        }
    }
}
