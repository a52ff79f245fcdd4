/*
 * Holds one player's name, a score starting at zero, and the letter list passed in.
 */
using System.Collections.Generic;

namespace Final_Project_Scrabble
{
    class Player
    {
        public string name;
        public int score = 0;
        public List<Letter> letters;
        public Player(string name, List<Letter> letters)
        {
            this.name = name;
            this.letters = letters;
        }
    }
}
