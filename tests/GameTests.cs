using Microsoft.Xna.Framework.Input;
using SuperTicTacToe;
using Xunit;

// The game keeps its state in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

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

        public GameTests()
        {
            MainMenu.gameStarted = false;
            BigBoard.nextMoveBoardCol = 1;
            BigBoard.nextMoveBoardRow = 1;
            BigBoard.totalWinsX = 0;
            BigBoard.totalWinsO = 0;
            BigBoard.gameOver = false;
            Space.currentPlayer = 1;
        }

        /// <summary>
        /// Sets the input as Game1.Update does for a click at (x, y): the frame the button goes
        /// down, then one frame with it held.
        /// </summary>
        static void Click(System.Action update, int x, int y)
        {
            MouseState state = new MouseState(x, y, 0, ButtonState.Pressed, ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            Space.mouseState = state;
            MainMenu.mouseState = state;
            Space.mousePressed = true;
            MainMenu.mousePressed = true;
            update();
            Space.mousePressed = false;
            MainMenu.mousePressed = false;
            update();
        }

        /// <summary>
        /// Clicks cell (cellX, cellY) of the small board (boardX, boardY), counted left to right
        /// and top to bottom.
        /// </summary>
        static void ClickCell(System.Action update, int boardX, int boardY, int cellX, int cellY)
        {
            Click(update, boardX * 240 + cellX * 80 + 32, boardY * 240 + cellY * 80 + 32);
        }

        [Fact]
        public void GameStartsOnTheMenuWithEveryTextureLoaded()
        {
            Assert.NotNull(Space.textureDebug);
            Assert.False(MainMenu.gameStarted);
        }

        [Fact]
        public void OnlyTheStartButtonStartsTheMatch()
        {
            MainMenu menu = new MainMenu();
            Click(menu.Update, 400, 400);
            Assert.False(MainMenu.gameStarted);
            Click(menu.Update, 100, 250);
            Assert.False(MainMenu.gameStarted);
            Click(menu.Update, 100, 100);
            Assert.True(MainMenu.gameStarted);
        }

        [Fact]
        public void AMoveIsTakenOnlyInTheBoardItWasSentTo()
        {
            BigBoard board = new BigBoard();
            MainMenu.gameStarted = true;
            board.Update();

            ClickCell(board.Update, 1, 1, 2, 0);
            Assert.Equal(2, Space.currentPlayer);

            // The top-right cell sends O to the top-right board, so the centre board is closed.
            ClickCell(board.Update, 1, 1, 0, 0);
            Assert.Equal(2, Space.currentPlayer);
            ClickCell(board.Update, 2, 0, 1, 1);
            Assert.Equal(1, Space.currentPlayer);

            // The centre cell sends X back to the centre board, where its own cell is taken.
            ClickCell(board.Update, 1, 1, 2, 0);
            Assert.Equal(1, Space.currentPlayer);
        }

        [Fact]
        public void AFullTargetBoardOpensEveryBoard()
        {
            BigBoard board = new BigBoard();
            MainMenu.gameStarted = true;
            board.Update();

            // X fills the centre board; O answers in the centre cell of each board X sends it to.
            int[,] cells = { { 0, 0 }, { 1, 0 }, { 2, 0 }, { 0, 1 }, { 2, 1 }, { 0, 2 }, { 1, 2 }, { 2, 2 } };
            for (int k = 0; k < 8; k++)
            {
                ClickCell(board.Update, 1, 1, cells[k, 0], cells[k, 1]);
                ClickCell(board.Update, cells[k, 0], cells[k, 1], 1, 1);
            }
            ClickCell(board.Update, 1, 1, 1, 1);
            Assert.Equal(2, Space.currentPlayer);

            ClickCell(board.Update, 0, 0, 0, 0);
            Assert.Equal(1, Space.currentPlayer);
        }

        [Theory]
        // X's row, then O's own row later: the board stays X's.
        [InlineData(new[] { 0, 0, 0, 1, 1, 0, 1, 1, 2, 0, 2, 1 }, 1, 0)]
        // X's column
        [InlineData(new[] { 0, 0, 1, 0, 0, 1, 1, 1, 0, 2 }, 1, 0)]
        // O's diagonal
        [InlineData(new[] { 1, 0, 0, 0, 2, 0, 1, 1, 0, 1, 2, 2 }, 0, 1)]
        // X's other diagonal
        [InlineData(new[] { 2, 0, 0, 0, 1, 1, 1, 0, 0, 2 }, 1, 0)]
        public void ThreeInARowWinsASmallBoardOnceAndForGood(int[] moves, int winsX, int winsO)
        {
            SmallBoard smallBoard = new SmallBoard(0, 0);
            smallBoard.thisIsNextBoard = true;
            MainMenu.gameStarted = true;

            for (int k = 0; k < moves.Length; k += 2)
            {
                ClickCell(smallBoard.Update, 0, 0, moves[k], moves[k + 1]);
            }
            smallBoard.Update();
            smallBoard.Update();

            Assert.Equal(winsX, BigBoard.totalWinsX);
            Assert.Equal(winsO, BigBoard.totalWinsO);
        }

        [Fact]
        public void TheFifthBoardWonEndsTheMatch()
        {
            BigBoard board = new BigBoard();
            MainMenu.gameStarted = true;
            BigBoard.totalWinsX = 4;
            board.Update();

            // X takes the centre board's top row while O answers in the centre cell of each board.
            ClickCell(board.Update, 1, 1, 0, 0);
            ClickCell(board.Update, 0, 0, 1, 1);
            ClickCell(board.Update, 1, 1, 1, 0);
            ClickCell(board.Update, 1, 0, 1, 1);
            Assert.False(BigBoard.gameOver);
            ClickCell(board.Update, 1, 1, 2, 0);
            Assert.True(BigBoard.gameOver);

            ClickCell(board.Update, 2, 0, 0, 0);
            Assert.Equal(2, Space.currentPlayer);
        }
    }
}
