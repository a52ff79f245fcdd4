/*
 * Tile that carries letter text, a point score and an image; the image is also handed to the Tile
 * base.
 */
using System.Drawing;
using Final_Project_Scrabble.Properties;

namespace Final_Project_Scrabble
{
    class Letter : Tile
    {
        public string letter;
        public int score;
        public Image tileImage;

        public Letter(string letter, int score, Image tileImage) :
            base(tileImage)
        {
            this.letter = letter;
            this.score = score;
            this.tileImage = tileImage;
        }

        /// <summary>
        /// Compares letter text only, so a score-0 tile from GetWildTileLetter equals a scored tile
        /// of the same letter.
        /// </summary>
        public override bool Equals(object obj)
        {
            Letter l = (Letter)obj;
            return l.letter == letter;
        }
    }
}
