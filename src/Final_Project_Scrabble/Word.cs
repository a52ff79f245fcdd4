/*
 * Wraps a list of Letter objects as a word: GetScore sums each letter's score with no bonuses, and
 * GetLetters appends each letter field in list order.
 */
using System.Collections.Generic;

namespace Final_Project_Scrabble
{
    class Word
    {
        private List<Letter> letters;

        public Word(List<Letter> letters)
        {
            this.letters = letters;
        }

        public int GetScore()
        {
            int score = 0;
            for (int i = 0; i < letters.Count; i++)
            {
                score += letters[i].score;
            }
            return score;
        }

        public string GetLetters()
        {
            // An empty list gives an empty string and a score of 0.
            string words = "";
            for (int i = 0; i < letters.Count; i++)
                words += letters[i].letter;
            return words;
        }
    }
}
