/*
 * Holds the pool of undrawn tiles as a list of Letter objects. The constructor fills it with 100
 * tiles: each letter is repeated by its count and given its point value, plus two blanks with
 * empty text and score 0. Each draw takes a random tile out of that list, so the bag shrinks by
 * one per draw. GetListFromBag builds a seven-tile rack by calling GetLetterFromBag seven times.
 * GetWildTileLetter stands apart from the list: it builds a new score-0 Letter with the image of a
 * named letter and never touches the bag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalnoRio.FileIO;
using Final_Project_Scrabble.Properties;

namespace Final_Project_Scrabble
{
    class LetterBag
    {
        /// <summary>
        /// Static, so every LetterBag shares one generator, created once when the class is first
        /// used.
        /// </summary>
        public static Random Rand = new Random();
        /// <summary>
        /// Tiles still in the bag: 100 after construction, one fewer after each draw. It is public,
        /// so other code can read its Count or change it directly.
        /// </summary>
        public List<Letter> letters;

        /// <summary>
        /// In each loop the bound is how many tiles of that letter go in, and the second Letter
        /// argument is their points. The counts add up to 100: 98 lettered tiles plus 2 blanks.
        /// Every tile is its own object, but tiles with the same letter compare equal under
        /// Letter.Equals.
        /// </summary>
        public LetterBag()
        {
            letters = new List<Letter>();

            //Letter A
            for (int i = 0; i < 9; i++)
            {
                letters.Add(new Letter("a", 1, global::Final_Project_Scrabble.Properties.Resources.atile));
            }

            //Letter B
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("b", 3, global::Final_Project_Scrabble.Properties.Resources.btile));
            }

            //Letter C
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("c", 3, global::Final_Project_Scrabble.Properties.Resources.ctile));
            }

            //Letter D
            for (int i = 0; i < 4; i++)
            {
                letters.Add(new Letter("d", 2, global::Final_Project_Scrabble.Properties.Resources.dtile));
            }

            //Letter E
            for (int i = 0; i < 12; i++)
            {
                // E has the largest count, so a first draw from a full bag is an 'e' with chance
                // 12/100.
                letters.Add(new Letter("e", 1, global::Final_Project_Scrabble.Properties.Resources.etile));
            }

            //Letter F
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("f", 4, global::Final_Project_Scrabble.Properties.Resources.ftile));
            }

            //Letter G
            for (int i = 0; i < 3; i++)
            {
                letters.Add(new Letter("g", 2, global::Final_Project_Scrabble.Properties.Resources.gtile));
            }

            //Letter H
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("h", 4, global::Final_Project_Scrabble.Properties.Resources.htile));
            }

            //Letter I
            for (int i = 0; i < 9; i++)
            {
                letters.Add(new Letter("i", 1, global::Final_Project_Scrabble.Properties.Resources.itile));
            }

            //Letter J
            for (int i = 0; i < 1; i++)
            {
                letters.Add(new Letter("j", 8, global::Final_Project_Scrabble.Properties.Resources.jtile));
            }

            //Letter K
            for (int i = 0; i < 1; i++)
            {
                letters.Add(new Letter("k", 5, global::Final_Project_Scrabble.Properties.Resources.ktile));
            }

            //Letter L
            for (int i = 0; i < 4; i++)
            {
                letters.Add(new Letter("l", 1, global::Final_Project_Scrabble.Properties.Resources.ltile));
            }

            //Letter M
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("m", 3, global::Final_Project_Scrabble.Properties.Resources.mtile));
            }

            //Letter N
            for (int i = 0; i < 6; i++)
            {
                letters.Add(new Letter("n", 1, global::Final_Project_Scrabble.Properties.Resources.ntile));
            }

            //Letter O
            for (int i = 0; i < 8; i++)
            {
                letters.Add(new Letter("o", 1, global::Final_Project_Scrabble.Properties.Resources.otile));
            }

            //Letter P
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("p", 3, global::Final_Project_Scrabble.Properties.Resources.ptile));
            }

            //Letter Q
            for (int i = 0; i < 1; i++)
            {
                // Q and Z are the only 10-point tiles, and each appears once.
                letters.Add(new Letter("q", 10, global::Final_Project_Scrabble.Properties.Resources.qtile));
            }

            //Letter R
            for (int i = 0; i < 6; i++)
            {
                letters.Add(new Letter("r", 1, global::Final_Project_Scrabble.Properties.Resources.rtile));
            }

            //Letter S
            for (int i = 0; i < 4; i++)
            {
                letters.Add(new Letter("s", 1, global::Final_Project_Scrabble.Properties.Resources.stile));
            }

            //Letter T
            for (int i = 0; i < 6; i++)
            {
                letters.Add(new Letter("t", 1, global::Final_Project_Scrabble.Properties.Resources.ttile));
            }

            //Letter U
            for (int i = 0; i < 4; i++)
            {
                letters.Add(new Letter("u", 1, global::Final_Project_Scrabble.Properties.Resources.utile));
            }

            //Letter V
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("v", 4, global::Final_Project_Scrabble.Properties.Resources.vtile));
            }

            //Letter W
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("w", 4, global::Final_Project_Scrabble.Properties.Resources.wtile));
            }

            //Letter X
            for (int i = 0; i < 1; i++)
            {
                letters.Add(new Letter("x", 8, global::Final_Project_Scrabble.Properties.Resources.xtile));
            }

            //Letter Y
            for (int i = 0; i < 2; i++)
            {
                letters.Add(new Letter("y", 4, global::Final_Project_Scrabble.Properties.Resources.ytile));
            }

            //Letter Z
            for (int i = 0; i < 1; i++)
            {
                letters.Add(new Letter("z", 10, global::Final_Project_Scrabble.Properties.Resources.ztile));
            }

            //Blank Tiles
            for (int i = 0; i < 2; i++)
            {
                // Two blanks with empty text and score 0 are drawn like any other tile. Under
                // Letter.Equals the two blanks equal each other and no lettered tile.
                letters.Add(new Letter("", 0, global::Final_Project_Scrabble.Properties.Resources.wildTile));
            }
        }

        /// <summary>
        /// Removes and returns one uniformly random tile. Rand.Next(0, Count) yields an index from
        /// 0 to Count - 1. On an empty bag it returns 0, and letters[0] then throws
        /// ArgumentOutOfRangeException, so letters.Count must be above zero before calling.
        /// </summary>
        public Letter GetLetterFromBag()
        {
            int index = Rand.Next(0, letters.Count);

            Letter l = letters[index];

            // List.Remove deletes the first element that Letter.Equals matches, which may be a
            // different object with the same letter than the one returned. Tiles with the same
            // letter share letter, score and image, so the bag still loses exactly one tile of
            // that letter and the counts stay right.
            letters.Remove(l);

            return l;
        }

        /// <summary>
        /// Every call shrinks the bag by seven; a full bag of 100 holds 93 after one rack. With
        /// fewer than seven tiles left, a draw hits the empty-bag throw and the rack built so far
        /// is not returned.
        /// </summary>
        public List<Letter> GetListFromBag()
        {
            //Gets rack for user. Takes and return 7 random letters from the list
            List<Letter> rack = new List<Letter>();
            for (int i = 0; i < 7; i++)
            {
                rack.Add(GetLetterFromBag());
            }
            return rack;
        }

        
        /// <summary>
        /// Lowercases the argument and compares it against a to z, so "Q" and "q" both give letter
        /// "q", score 0 and the q tile image. Each call returns a new Letter. Because Letter.Equals
        /// ignores score, the result equals a normal tile of that letter.
        /// </summary>
        public Letter GetWildTileLetter(string letter)
        {
            if (letter.ToLower() == "a") return new Letter("a", 0, global::Final_Project_Scrabble.Properties.Resources.atile);
            else if (letter.ToLower() == "b") return new Letter("b", 0, global::Final_Project_Scrabble.Properties.Resources.btile);
            else if (letter.ToLower() == "c") return new Letter("c", 0, global::Final_Project_Scrabble.Properties.Resources.ctile);
            else if (letter.ToLower() == "d") return new Letter("d", 0, global::Final_Project_Scrabble.Properties.Resources.dtile);
            else if (letter.ToLower() == "e") return new Letter("e", 0, global::Final_Project_Scrabble.Properties.Resources.etile);
            else if (letter.ToLower() == "f") return new Letter("f", 0, global::Final_Project_Scrabble.Properties.Resources.ftile);
            else if (letter.ToLower() == "g") return new Letter("g", 0, global::Final_Project_Scrabble.Properties.Resources.gtile);
            else if (letter.ToLower() == "h") return new Letter("h", 0, global::Final_Project_Scrabble.Properties.Resources.htile);
            else if (letter.ToLower() == "i") return new Letter("i", 0, global::Final_Project_Scrabble.Properties.Resources.itile);
            else if (letter.ToLower() == "j") return new Letter("j", 0, global::Final_Project_Scrabble.Properties.Resources.jtile);
            else if (letter.ToLower() == "k") return new Letter("k", 0, global::Final_Project_Scrabble.Properties.Resources.ktile);
            else if (letter.ToLower() == "l") return new Letter("l", 0, global::Final_Project_Scrabble.Properties.Resources.ltile);
            else if (letter.ToLower() == "m") return new Letter("m", 0, global::Final_Project_Scrabble.Properties.Resources.mtile);
            else if (letter.ToLower() == "n") return new Letter("n", 0, global::Final_Project_Scrabble.Properties.Resources.ntile);
            else if (letter.ToLower() == "o") return new Letter("o", 0, global::Final_Project_Scrabble.Properties.Resources.otile);
            else if (letter.ToLower() == "p") return new Letter("p", 0, global::Final_Project_Scrabble.Properties.Resources.ptile);
            else if (letter.ToLower() == "q") return new Letter("q", 0, global::Final_Project_Scrabble.Properties.Resources.qtile);
            else if (letter.ToLower() == "r") return new Letter("r", 0, global::Final_Project_Scrabble.Properties.Resources.rtile);
            else if (letter.ToLower() == "s") return new Letter("s", 0, global::Final_Project_Scrabble.Properties.Resources.stile);
            else if (letter.ToLower() == "t") return new Letter("t", 0, global::Final_Project_Scrabble.Properties.Resources.ttile);
            else if (letter.ToLower() == "u") return new Letter("u", 0, global::Final_Project_Scrabble.Properties.Resources.utile);
            else if (letter.ToLower() == "v") return new Letter("v", 0, global::Final_Project_Scrabble.Properties.Resources.vtile);
            else if (letter.ToLower() == "w") return new Letter("w", 0, global::Final_Project_Scrabble.Properties.Resources.wtile);
            else if (letter.ToLower() == "x") return new Letter("x", 0, global::Final_Project_Scrabble.Properties.Resources.xtile);
            else if (letter.ToLower() == "y") return new Letter("y", 0, global::Final_Project_Scrabble.Properties.Resources.ytile);
            else if (letter.ToLower() == "z") return new Letter("z", 0, global::Final_Project_Scrabble.Properties.Resources.ztile);

            // Reached for any text that is not a single letter from a to z after lowercasing, such
            // as "" or "ab". A null argument never gets here, because the first ToLower call
            // throws NullReferenceException.
            throw new ArgumentException();
        }
    }
}
