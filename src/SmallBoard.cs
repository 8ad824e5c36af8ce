/*
 * Models one 3 by 3 board inside the big board. It owns nine Space squares, passes down whether
 * the board is open for the next move, updates them, and after each square's update checks whether
 * X or O has completed a line. The first win found is latched: it adds one to BigBoard.totalWinsX
 * or totalWinsO and swaps the board texture for that player's win texture for good. BigBoard uses
 * getBoardFull to decide where moves may go, and Draw layers the board, the squares and the
 * highlight.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SuperTicTacToe
{
    public class SmallBoard
    {
        public static Texture2D smallBoardTexture, boardWinO, boardWinOglow, boardWinX, boardHighlightGreen, boardHighlightNone;
        Texture2D currentTexture, currentHighlightTexture, glowEffect;

        Vector2 location;
        Vector2 centerLocation;

        /// <summary>
        /// The first index is the horizontal position, as in BigBoard: a square at [j, i] is drawn
        /// j * 80 pixels right and i * 80 pixels down from the board's corner.
        /// </summary>
        Space[,] smallBoardSpaces = new Space[3, 3];

        Rectangle locationSquare;

        bool hasWonPermanently = false;
        public bool thisIsNextBoard = false;

        public SmallBoard(float currentBoardCol, float currentBoardRow)
        {
            location = new Vector2(currentBoardCol * 240, currentBoardRow * 240);
            // Squares are 64 pixels wide at an 80-pixel pitch, so they span 0 to 224 and the
            // centre is 112 in: board (1, 2) has its corner at (240, 480) and its centre at (352,
            // 592).
            centerLocation = new Vector2((currentBoardCol * 240) + 112f, (currentBoardRow * 240) + 112f);

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    smallBoardSpaces[j, i] = new Space(location, i, j);
                }
            }
        }

        public void Update()
        {
            if(thisIsNextBoard == true)
            {
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        smallBoardSpaces[j, i].thisIsNextBoardSpace = true;
                        currentHighlightTexture = boardHighlightGreen;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 3; i++)
                {
                    for (int j = 0; j < 3; j++)
                    {
                        smallBoardSpaces[j, i].thisIsNextBoardSpace = false;
                        currentHighlightTexture = boardHighlightNone;
                    }
                }
            }

            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    smallBoardSpaces[j, i].Update();

                    if(hasWonPermanently == false)
                    {
                        // X is checked before O, and the check runs after every square's update,
                        // so a line completed by this frame's click is counted in the same frame.
                        if (getHasWon(1) == true)
                        {
                            BigBoard.totalWinsX++;
                            hasWonPermanently = true;
                            currentTexture = boardWinX;
                        }
                        else if (getHasWon(2) == true)
                        {
                            BigBoard.totalWinsO++;
                            hasWonPermanently = true;
                            currentTexture = boardWinO;
                            glowEffect = boardWinOglow;
                        }

                        if (hasWonPermanently == false)
                        {
                            currentTexture = smallBoardTexture;
                        }
                    }
                }
            }
            // Centres the current texture on the board's centre, so win textures of another size
            // stay centred; a 224-pixel texture at centre x 352 starts at x 240.
            locationSquare = new Rectangle((int)centerLocation.X - currentTexture.Width / 2, (int)centerLocation.Y - currentTexture.Height / 2, currentTexture.Width, currentTexture.Height);
        }

        public bool getBoardFull()
        {
            for(int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    // A contents value of 0 means the square is empty.
                    if (smallBoardSpaces[j, i].contains == 0)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// XorO is the mark value a Space stores, 1 for X and 2 for O; the method checks the two
        /// diagonals and the three lines along each index, eight lines in all.
        /// </summary>
        public bool getHasWon(int XorO)
        {
            if (smallBoardSpaces[0, 0].contains == XorO && smallBoardSpaces[1, 1].contains == XorO && smallBoardSpaces[2, 2].contains == XorO)
            { return true; }
            else if (smallBoardSpaces[0, 2].contains == XorO && smallBoardSpaces[1, 1].contains == XorO && smallBoardSpaces[2, 0].contains == XorO)
            { return true; }

            for (int i = 0; i <= 2; i++)
            {
                if (smallBoardSpaces[i, 0].contains == XorO && smallBoardSpaces[i, 1].contains == XorO && smallBoardSpaces[i, 2].contains == XorO)
                { return true; }
                else if (smallBoardSpaces[0, i].contains == XorO && smallBoardSpaces[1, i].contains == XorO && smallBoardSpaces[2, i].contains == XorO)
                { return true; }
            }
            return false;
        }

        public void Draw(SpriteBatch spritebatch)
        {
            spritebatch.Draw(currentTexture, locationSquare, Color.White);

            for (int i = 0; i < 3; i++)
             {
                 for (int j = 0; j < 3; j++)
                 {
                    smallBoardSpaces[i, j].Draw(spritebatch);
                 }
             }

            // The highlight is drawn last so it lies over the board and its marks.
            spritebatch.Draw(currentHighlightTexture, locationSquare, Color.White);
        }
    }
}
