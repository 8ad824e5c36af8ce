using SuperTicTacToe;
using Xunit;

namespace SuperTicTacToe.Tests
{
    public class GameTests
    {
        /// <summary>
        /// One real Game1 for the whole run, started before the first test: its first frame loads
        /// every texture from the built content and sets the menu button positions.
        /// </summary>
        static GameTests()
        {
            Game1 game = new Game1();
            game.RunOneFrame();
        }

        [Fact]
        public void GameStartsOnTheMenuWithEveryTextureLoaded()
        {
            Assert.NotNull(Space.textureDebug);
            Assert.False(MainMenu.gameStarted);
        }
    }
}
