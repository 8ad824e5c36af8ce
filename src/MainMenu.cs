/*
 * Shows the title screen with a Start button and a Rules button, and starts the game when Start is
 * clicked. Game1 feeds it the shared mouse state and a one-frame click flag, and calls Update only
 * while gameStarted is false. Update must run before Draw so that the background and the button
 * rectangles are set.
 */
using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace SuperTicTacToe
{
    class MainMenu
    {
        public static bool gameStarted = false;
        public static MouseState mouseState;
        public static bool mousePressed;
        /// <summary>
        /// Nothing in this class sets it back to false once the Rules button has been clicked.
        /// </summary>
        bool inRulesScreen = false;
        public static Texture2D BackgroundTexture;
        public static Texture2D RulesScreenTexture;
        public static Texture2D StartTexture, RulesTexture;
        public static int StartButtonLocX, StartButtonLocY, RulesButtonLocX, RulesButtonLocY;
        Texture2D whichScreen;
        Rectangle startButtonRect, rulesButtonRect;

        public MainMenu()
        { }

        public void Update()
        {
            // Rebuilt each frame from the loaded textures, so each button's clickable area is its
            // texture's size at the position Game1 set.
            startButtonRect = new Rectangle(StartButtonLocX, StartButtonLocY, StartTexture.Width, StartTexture.Height);
            rulesButtonRect = new Rectangle(RulesButtonLocX, RulesButtonLocY, RulesTexture.Width, RulesTexture.Height);

            if(gameStarted == false && mousePressed == true && startButtonRect.Contains(mouseState.X, mouseState.Y))
            {
                gameStarted = true;
            }

            if(gameStarted == false && mousePressed == true && rulesButtonRect.Contains(mouseState.X, mouseState.Y))
            {
                inRulesScreen = true;
            }

            if(inRulesScreen == true)
            {
                whichScreen = RulesScreenTexture;
            }
            else if(inRulesScreen == false)
            {
                whichScreen = BackgroundTexture;
            }
        }

        public void Draw(SpriteBatch spriteBatch)
        {
            spriteBatch.Draw(whichScreen, new Rectangle(0, 0, 704, 704), Color.White);

            if(inRulesScreen == false)
                spriteBatch.Draw(RulesTexture, rulesButtonRect, Color.White);

            // Start is drawn on both screens, so clicking it on the rules screen still starts the
            // game.
            spriteBatch.Draw(StartTexture, startButtonRect, Color.White);
        }
    }
}
