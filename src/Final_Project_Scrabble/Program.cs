using System;
using System.Windows.Forms;

namespace Final_Project_Scrabble
{
    /// <summary>
    /// Starts the game by running ScrabbleForm until that form closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles and the text rendering default must be set before any form is created.
            // Otherwise SetCompatibleTextRenderingDefault throws.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ScrabbleForm());
        }
    }
}
