/*
 * Holds the nine small boards in a 3 by 3 grid and decides each frame which of them may take the
 * next move. Space writes the position of its last placed mark into nextMoveBoardCol and
 * nextMoveBoardRow, and SmallBoard adds to totalWinsX or totalWinsO when one of its boards is won.
 * Update reads these shared statics, marks the open boards, updates every board, and sets gameOver
 * once either total reaches five. Draw paints the 704 by 704 background and then each board.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SuperTicTacToe
{
    class BigBoard
    {
        public static Texture2D bigBoardTexture;

        /// <summary>
        /// The first index is the horizontal position: the board at [j, i] sits at x = j * 240, y =
        /// i * 240.
        /// </summary>
        SmallBoard[,] bigBoardBoards = new SmallBoard[3, 3];

        /// <summary>
        /// Starts at 1, 1, so the centre board is the only one open for the first move.
        /// </summary>
        public static int nextMoveBoardCol = 1;
        public static int nextMoveBoardRow = 1;

        public static int totalWinsX = 0;
        public static int totalWinsO = 0;
        public static bool gameOver = false;

        int goOnce = 0;

        public BigBoard()
        {
            for(int i = 0; i < 3; i++)
            {
                for(int j = 0; j < 3; j++)
                {
                    bigBoardBoards[j, i] = new SmallBoard(j, i);
                }
            }
        }

        public void Update()
        {
            for(int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bigBoardBoards[j, i].thisIsNextBoard = false;
                }
            }

            // If the board the last move points to is full, every board is opened instead, so the
            // player may move on any board.
            if (bigBoardBoards[nextMoveBoardRow, nextMoveBoardCol].getBoardFull() == false)
            {
                bigBoardBoards[nextMoveBoardRow, nextMoveBoardCol].thisIsNextBoard = true;
            }
            else if(bigBoardBoards[nextMoveBoardRow, nextMoveBoardCol].getBoardFull() == true)
            {
                for(int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        bigBoardBoards[j, i].thisIsNextBoard = true;
                    }
                }
            }

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bigBoardBoards[j, i].Update();
                }
            }

            if(totalWinsX == 5 || totalWinsO == 5)
            {
                gameOver = true;
            }

            // On the first call only, every board is updated a second time in the same frame;
            // goOnce then stays 1.
            if(goOnce != 1)
            {
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        bigBoardBoards[j, i].Update();
                    }
                }
                goOnce = 1;
            }
        }

        public void Draw(SpriteBatch spritebatch)
        {
            spritebatch.Draw(bigBoardTexture, new Rectangle(0, 0, 704, 704), Color.White);
            // Draws all of the small boards
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    bigBoardBoards[i, j].Draw(spritebatch);
                }
            }
        }
    }
}
