using System.Drawing;

namespace Final_Project_Scrabble
{
    /// <summary>
    /// A piece that can lie on the board. It draws its image inside the grid lines of the board
    /// cell it is given.
    /// </summary>
    class Tile
    {
        private Image image;

        public Tile(Image image)
        {
            this.image = image;
        }

        public void Draw(Graphics g, Rectangle cell)
        {
            g.DrawImage(image, cell.X + 1, cell.Y + 1, cell.Width - 1, cell.Height - 1);
        }
    }
}
