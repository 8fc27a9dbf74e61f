namespace TryGame1
{
    /// <summary>
    /// The main class.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            // Disposing the game after Run returns releases its graphics resources when the window
            // closes.
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
}
