/*
 * Runs a game by driving one Scrabble object through its public fields. A turn goes like this: a
 * rack button sets currentLetter and indexOfCurrentTileRack, and a board click has Scrabble place
 * that letter and then moves the rack tile into wordBeingMade. Recall hands wordBeingMade back to
 * the rack. Submit checks the placement, scores the letters from FormWord, refills the rack and
 * passes the turn. Handlers that change scores, racks or the board finish with ShowGame, so the
 * display follows the new state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Final_Project_Scrabble
{
    /// <summary>
    /// The main window: starts a game from up to four names, draws the board, shows the scores and
    /// the current player's rack, and plays each turn through Scrabble. Messages go to lblMessage.
    /// </summary>
    public class ScrabbleForm : Form
    {
        /// <summary>
        /// Nothing in this class assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlBoard;
        private Label lblNames;
        private TextBox txtPlayer1;
        private TextBox txtPlayer2;
        private TextBox txtPlayer3;
        private TextBox txtPlayer4;
        private Button btnStart;
        private Label lblTurn;
        private Label lblPlayers;
        /// <summary>
        /// Button i always shows rack tile i, and btnRack_Click relies on that to turn a button
        /// back into a rack index.
        /// </summary>
        private Button[] btnRack;
        private Button btnRecall;
        private Button btnSubmit;
        private Label lblMessage;

        /// <summary>
        /// Stays null until btnStart_Click creates it. Paint checks for null, and the other
        /// handlers cannot run before then because the board, Recall and Submit start disabled and
        /// the rack buttons start hidden.
        /// </summary>
        internal Scrabble scrabble;

        public ScrabbleForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control by hand. The board, Recall and Submit start disabled and the rack
        /// buttons start hidden, so no game handler can fire while scrabble is still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlBoard = new Panel();
            this.lblNames = new Label();
            this.txtPlayer1 = new TextBox();
            this.txtPlayer2 = new TextBox();
            this.txtPlayer3 = new TextBox();
            this.txtPlayer4 = new TextBox();
            this.btnStart = new Button();
            this.lblTurn = new Label();
            this.lblPlayers = new Label();
            this.btnRack = new Button[7];
            this.btnRecall = new Button();
            this.btnSubmit = new Button();
            this.lblMessage = new Label();
            this.SuspendLayout();
            // 
            // pnlBoard
            // 
            // The border stands outside the 300×300 client area, so every pixel that can be
            // clicked maps to a cell and the border draws the grid's last line.
            this.pnlBoard.BackColor = Color.White;
            this.pnlBoard.BorderStyle = BorderStyle.FixedSingle;
            this.pnlBoard.Enabled = false;
            this.pnlBoard.Location = new Point(12, 12);
            this.pnlBoard.Name = "pnlBoard";
            this.pnlBoard.Size = new Size(302, 302);
            this.pnlBoard.TabIndex = 0;
            this.pnlBoard.Paint += new PaintEventHandler(this.pnlBoard_Paint);
            this.pnlBoard.MouseClick += new MouseEventHandler(this.pnlBoard_MouseClick);
            // 
            // lblNames
            // 
            this.lblNames.AutoSize = true;
            this.lblNames.Location = new Point(330, 12);
            this.lblNames.Name = "lblNames";
            this.lblNames.Size = new Size(75, 13);
            this.lblNames.TabIndex = 1;
            this.lblNames.Text = "Player Names:";
            // 
            // txtPlayer1 to txtPlayer4
            // 
            this.txtPlayer1.Location = new Point(330, 30);
            this.txtPlayer1.Name = "txtPlayer1";
            this.txtPlayer1.Size = new Size(150, 20);
            this.txtPlayer1.TabIndex = 2;
            this.txtPlayer2.Location = new Point(330, 56);
            this.txtPlayer2.Name = "txtPlayer2";
            this.txtPlayer2.Size = new Size(150, 20);
            this.txtPlayer2.TabIndex = 3;
            this.txtPlayer3.Location = new Point(330, 82);
            this.txtPlayer3.Name = "txtPlayer3";
            this.txtPlayer3.Size = new Size(150, 20);
            this.txtPlayer3.TabIndex = 4;
            this.txtPlayer4.Location = new Point(330, 108);
            this.txtPlayer4.Name = "txtPlayer4";
            this.txtPlayer4.Size = new Size(150, 20);
            this.txtPlayer4.TabIndex = 5;
            // 
            // btnStart
            // 
            this.btnStart.Location = new Point(330, 134);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new Size(150, 23);
            this.btnStart.TabIndex = 6;
            this.btnStart.Text = "Start Game";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new EventHandler(this.btnStart_Click);
            // 
            // lblTurn
            // 
            this.lblTurn.AutoSize = true;
            this.lblTurn.Font = new Font("Microsoft Sans Serif", 11.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblTurn.Location = new Point(330, 172);
            this.lblTurn.Name = "lblTurn";
            this.lblTurn.Size = new Size(0, 18);
            this.lblTurn.TabIndex = 7;
            // 
            // lblPlayers
            // 
            this.lblPlayers.AutoSize = true;
            this.lblPlayers.Location = new Point(330, 200);
            this.lblPlayers.Name = "lblPlayers";
            this.lblPlayers.Size = new Size(0, 13);
            this.lblPlayers.TabIndex = 8;
            // 
            // btnRack
            // 
            for (int i = 0; i < this.btnRack.Length; i++)
            {
                this.btnRack[i] = new Button();
                this.btnRack[i].BackgroundImageLayout = ImageLayout.Stretch;
                this.btnRack[i].Location = new Point(12 + 43 * i, 324);
                this.btnRack[i].Name = "btnRack" + i;
                this.btnRack[i].Size = new Size(40, 40);
                this.btnRack[i].TabIndex = 9 + i;
                this.btnRack[i].Visible = false;
                this.btnRack[i].Click += new EventHandler(this.btnRack_Click);
                this.Controls.Add(this.btnRack[i]);
            }
            // 
            // btnRecall
            // 
            this.btnRecall.Enabled = false;
            this.btnRecall.Location = new Point(330, 324);
            this.btnRecall.Name = "btnRecall";
            this.btnRecall.Size = new Size(72, 40);
            this.btnRecall.TabIndex = 16;
            this.btnRecall.Text = "Recall Tiles";
            this.btnRecall.UseVisualStyleBackColor = true;
            this.btnRecall.Click += new EventHandler(this.btnRecall_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new Point(408, 324);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(72, 40);
            this.btnSubmit.TabIndex = 17;
            this.btnSubmit.Text = "Submit Word";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 374);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(468, 36);
            this.lblMessage.TabIndex = 18;
            this.lblMessage.Text = "Enter up to four names and press Start Game.";
            // 
            // ScrabbleForm
            // 
            // No scaling, so the board keeps the 300×300 pixels that Scrabble draws and maps.
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(494, 418);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnRecall);
            this.Controls.Add(this.lblPlayers);
            this.Controls.Add(this.lblTurn);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtPlayer4);
            this.Controls.Add(this.txtPlayer3);
            this.Controls.Add(this.txtPlayer2);
            this.Controls.Add(this.txtPlayer1);
            this.Controls.Add(this.lblNames);
            this.Controls.Add(this.pnlBoard);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "ScrabbleForm";
            this.Text = "Scrabble";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shows whose turn it is, every player's score and the current player's rack, and
        /// redraws the board at once, so that Scrabble.Click has a drawn grid to map clicks to.
        /// </summary>
        private void ShowGame()
        {
            lblTurn.Text = "Turn: " + scrabble.CurrentPlayer.name;
            string scores = "";
            foreach (Player p in scrabble.Players)
                scores += p.name + ": " + p.score + "\r\n";
            lblPlayers.Text = scores;

            // The tile art is a placeholder, so each rack tile also shows its letter and score.
            List<Letter> rack = scrabble.CurrentPlayer.letters;
            // Buttons past the rack's end are hidden but keep their old text. With five tiles,
            // btnRack5 and btnRack6 hide and can't be clicked, so a click always maps to an
            // existing tile.
            for (int i = 0; i < btnRack.Length; i++)
            {
                btnRack[i].Visible = i < rack.Count;
                if (i < rack.Count)
                {
                    btnRack[i].Text = rack[i].letter.ToUpper() + "\r\n" + rack[i].score;
                    btnRack[i].BackgroundImage = rack[i].tileImage;
                }
            }
            pnlBoard.Refresh();
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Empty boxes are passed along too. The tests show Scrabble seats only the named
            // players, in box order, so Ann, blank, Cy, Dee seats three players.
            List<string> names = new List<string> { txtPlayer1.Text, txtPlayer2.Text, txtPlayer3.Text, txtPlayer4.Text };
            // Only four empty strings are refused, so a name made of spaces counts as a player.
            if (names.TrueForAll(name => name == ""))
            {
                lblMessage.Text = "Enter at least one player name.";
                return;
            }

            // Start stays enabled, so pressing it again replaces the running game with a fresh
            // one.
            scrabble = new Scrabble(names);
            pnlBoard.Enabled = btnRecall.Enabled = btnSubmit.Enabled = true;
            lblMessage.Text = "Pick a tile from your rack, then click a square. The first word covers the centre square.";
            ShowGame();
        }

        private void pnlBoard_Paint(object sender, PaintEventArgs e)
        {
            if (scrabble != null)
                scrabble.Draw(e.Graphics);
        }

        private void btnRack_Click(object sender, EventArgs e)
        {
            // Because ShowGame fills button i from letters[i], the button's place in the array is
            // the tile's place in the rack.
            int index = Array.IndexOf(btnRack, sender);
            Letter picked = scrabble.CurrentPlayer.letters[index];

            // A blank becomes the letter chosen in SelectALetterMenu, worth 0 points.
            if (picked.letter == "")
            {
                using (SelectALetterMenu menu = new SelectALetterMenu())
                {
                    menu.ShowDialog(this);
                    // The menu ends by hiding itself, and Mono then leaves this window disabled.
                    this.Enabled = true;
                    // A null selection means the menu closed without a choice. Returning here
                    // leaves any earlier pick in currentLetter and indexOfCurrentTileRack
                    // untouched.
                    if (menu.selectedLetter == null)
                    {
                        lblMessage.Text = "The blank stays on your rack.";
                        return;
                    }
                    // Only the letter to place is replaced. The index still points at the blank,
                    // so the blank itself is what later leaves the rack for wordBeingMade.
                    picked = scrabble.lbag.GetWildTileLetter(menu.selectedLetter);
                }
            }

            // Both fields are read together by pnlBoard_MouseClick: the letter goes to the board
            // and the index says which rack tile to remove.
            scrabble.currentLetter = picked;
            scrabble.indexOfCurrentTileRack = index;
            lblMessage.Text = "Picked " + picked.letter.ToUpper() + ". Click a square on the board.";
        }

        private void pnlBoard_MouseClick(object sender, MouseEventArgs e)
        {
            if (scrabble.currentLetter == null)
            {
                lblMessage.Text = "Pick a tile from your rack first.";
                return;
            }
            try
            {
                // Scrabble.Click throws FormatException for a filled cell. Returning then leaves
                // the rack and the current pick as they were, so the player can click another
                // square.
                scrabble.Click(e.Location);
            }
            catch (FormatException)
            {
                lblMessage.Text = "That square is taken.";
                return;
            }

            // wordBeingMade keeps this turn's rack tiles, as they were, until the word is formed.
            List<Letter> rack = scrabble.CurrentPlayer.letters;
            // Add runs before RemoveAt because RemoveAt shifts the later tiles down. With index 2
            // in a rack of 7, tile 2 is saved first, then the rack drops to 6 and old tile 3
            // becomes tile 2.
            scrabble.wordBeingMade.Add(rack[scrabble.indexOfCurrentTileRack]);
            rack.RemoveAt(scrabble.indexOfCurrentTileRack);
            // The stored index is stale after RemoveAt, so clearing the pick forces a new rack
            // choice before the next board click.
            scrabble.currentLetter = null;
            lblMessage.Text = "";
            ShowGame();
        }

        private void btnRecall_Click(object sender, EventArgs e)
        {
            // Recalled tiles go to the end of the rack, so they can come back in different
            // positions than they had.
            scrabble.CurrentPlayer.letters.AddRange(scrabble.wordBeingMade);
            scrabble.RecallTiles();
            scrabble.currentLetter = null;
            lblMessage.Text = "Tiles recalled.";
            ShowGame();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The checks run in order: nothing placed, then the centre rule, then the line, gap
            // and touch rule. Only the first failure is reported, and any placed tiles stay on the
            // board until recalled.
            if (scrabble.tileLocations.Count == 0)
            {
                lblMessage.Text = "Place at least one tile before submitting.";
                return;
            }
            if (!scrabble.FirstTileValidTilePlacement())
            {
                lblMessage.Text = "The first word must cover the centre square. Recall your tiles to move them.";
                return;
            }
            if (!scrabble.ValidTilePlacement())
            {
                lblMessage.Text = "Tiles must lie in one line with no gaps and touch earlier tiles. Recall your tiles to move them.";
                return;
            }

            // As the tests show, FormWord also takes in earlier tiles joined at either end, so
            // placing r, t and a between an earlier s and t forms "start" and scores all five
            // letters, 5 points at one point each.
            Word word = new Word(scrabble.FormWord());
            Player player = scrabble.CurrentPlayer;
            int points = word.GetScore();
            player.score += points;
            lblMessage.Text = player.name + " played " + word.GetLetters().ToUpper() + " for " + points + " points.";

            // Refills to seven or until the bag runs out. A rack of 5 with one tile left in the
            // bag ends at 6.
            while (player.letters.Count < 7 && scrabble.lbag.letters.Count > 0)
                player.letters.Add(scrabble.lbag.GetLetterFromBag());

            // Fresh lists end this turn's placement, so Recall on the next turn cannot pull these
            // tiles back. The turn number then rises once per accepted word.
            scrabble.wordBeingMade = new List<Letter>();
            scrabble.tileLocations = new List<Point>();
            scrabble.currentLetter = null;
            scrabble.currentTurnNumber++;
            scrabble.ChangeCurrentPlayer();
            ShowGame();
        }
    }
}
