using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SuperTicTacToe
{
    class Space
    {
        public static int currentPlayer = 1; // Player X (1) is first currentPlayer
        public static bool swichplayer = false;
        bool hasXO = false;

        public bool thisIsNextBoardSpace = true;
        
        public static MouseState mouseState;
        public static bool mousePressed;

        Vector2 boardLocation;
        Vector2 location;

        public static Texture2D textureX, textureO, textureNone, textureHighlightGreen, textureHighlightRed;
        public static Texture2D textureHighlightNone, textureDebug;
        Texture2D highlighterTexture, spaceTexture;

        public int contains = 0;

        Rectangle rectangleSquare;

        int whichBoardCol, whichBoardRow;

        public Space(Vector2 smallBoardLocation, int indexCol, int indexRow)
        {
            whichBoardCol = indexCol;
            whichBoardRow = indexRow;
            boardLocation = smallBoardLocation;

            // Note that row moves along X and column along Y. For example, row 2 and column 1 on a
            // board at (240, 0) give the cell at (400, 80).
            float locX = smallBoardLocation.X + (indexRow * 80);
            float locY = smallBoardLocation.Y + (indexCol * 80);
            location = new Vector2(locX, locY);

            // Cells are 64 pixels square on an 80 pixel pitch, which leaves a 16 pixel gap between
            // them.
            rectangleSquare = new Rectangle((int)location.X, (int)location.Y, 64, 64);
        }

        public void Update()
        {
            // Only if the space is empty and the correct next board AND the mouse hasn't been pressed AND the mouse location is the space location is it green.
            if (thisIsNextBoardSpace == true && mousePressed == false && rectangleSquare.Contains(mouseState.X, mouseState.Y) && hasXO == false)
            {
                highlighterTexture = textureHighlightGreen;
            }
            // Only if the space is empty and NOT the correct board AND the mouse hasn't been pressed AND the mouse location is the space location is it red.
            else if (thisIsNextBoardSpace == false && mousePressed == false && rectangleSquare.Contains(mouseState.X, mouseState.Y) && hasXO == false)
            {
                highlighterTexture = textureHighlightRed;
            }
            // If nothing is true: no highlight, just transparent
            else if (mousePressed == false && rectangleSquare.Contains(mouseState.X, mouseState.Y) == false)
            {
                highlighterTexture = textureHighlightNone;
            }
            // If there is a X or O: no highlight
            else if (mousePressed == false && rectangleSquare.Contains(mouseState.X, mouseState.Y) && hasXO == true)
            {
                highlighterTexture = textureHighlightNone;
            }

            // Before the game starts, empty cells get the blank texture, so Draw never receives an
            // unset texture once the first Update has run.
            if(MainMenu.gameStarted == true)
            {
                if(BigBoard.gameOver == false)
                {
                    // If pressed and is an empty and in the right board then change the space depending on turn
                    if (thisIsNextBoardSpace == true && mousePressed == true && rectangleSquare.Contains(mouseState.X, mouseState.Y) && hasXO == false)
                    {
                        // Setting hasXO first stops a filled cell from being taken again on a
                        // later click.
                        hasXO = true;

                        if (currentPlayer == 1)
                        {
                            contains = 1;
                            spaceTexture = textureX;

                            currentPlayer = 2;

                            // The position of the chosen cell inside its own board picks the next
                            // board. Because of the swapped axes, BigBoard reads these as indexes
                            // [row, col].
                            BigBoard.nextMoveBoardCol = whichBoardCol;
                            BigBoard.nextMoveBoardRow = whichBoardRow;
                        }
                        else if (currentPlayer == 2)
                        {
                            contains = 2;
                            spaceTexture = textureO;

                            currentPlayer = 1;

                            BigBoard.nextMoveBoardCol = whichBoardCol;
                            BigBoard.nextMoveBoardRow = whichBoardRow;
                        }
                    }
                }
            }
            else
            {
                if (hasXO == false)
                {
                    contains = 0;
                    spaceTexture = textureNone;
                }
            }
        }

        public void Draw(SpriteBatch spritebatch)
        {
            spritebatch.Draw(highlighterTexture, rectangleSquare, Color.White);
            spritebatch.Draw(spaceTexture, rectangleSquare, Color.White);
        }
    }
}
