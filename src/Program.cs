/*
 * Creates and runs the game, disposing it when Run returns.
 */
namespace WindowsGame1
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var game = new Game1())
                game.Run();
        }
    }
}
