namespace SuperTicTacToe
{
    /// <summary>
    /// Entry point. The using block disposes the game once Run returns.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        private static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
