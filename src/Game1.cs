/*
 * Runs the game loop: it sets a 704 by 704 window, loads every texture into the static fields of
 * MainMenu, BigBoard, SmallBoard and Space, and each frame turns the mouse into a single-frame
 * click that those classes read. Update always runs the big board and runs the menu only until
 * MainMenu.gameStarted becomes true. Draw shows the menu until then and the board afterwards. The
 * textures must be loaded before the first Update, because the menu sizes its buttons from them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace SuperTicTacToe
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        BigBoard bigBoard = new BigBoard();
        MainMenu mainMenu = new MainMenu();

        /// <summary>
        /// Mouse state from the previous frame, kept so that a click is counted only on the frame
        /// the left button goes down.
        /// </summary>
        MouseState oldState;

        public static int PlayersTurn;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // Matches the 704 by 704 area that BigBoard and MainMenu draw their backgrounds into.
            graphics.PreferredBackBufferWidth = 704;
            graphics.PreferredBackBufferHeight = 704;
            graphics.ApplyChanges();
            Content.RootDirectory = "Content";
        }

        protected override void Initialize()
        {
            this.IsMouseVisible = true;

            // MainMenu.Update reads these positions each frame to build its click rectangles.
            MainMenu.StartButtonLocX = 75;
            MainMenu.StartButtonLocY = 75;

            MainMenu.RulesButtonLocX = 75;
            MainMenu.RulesButtonLocY = 200;

            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            MainMenu.BackgroundTexture = Content.Load<Texture2D>("MainMenuBackround");
            MainMenu.RulesTexture = Content.Load<Texture2D>("RulesButton");
            MainMenu.RulesScreenTexture = Content.Load<Texture2D>("RulesScreen");
            MainMenu.StartTexture = Content.Load<Texture2D>("StartButton");
            BigBoard.bigBoardTexture = Content.Load<Texture2D>("bigboard");
            SmallBoard.smallBoardTexture = Content.Load<Texture2D>("newboard");

            SmallBoard.boardWinOglow = Content.Load<Texture2D>("glowblue");

            SmallBoard.boardWinO = Content.Load<Texture2D>("boardwinO");
            SmallBoard.boardWinX = Content.Load<Texture2D>("boardwinX");
            
            SmallBoard.boardHighlightGreen = Content.Load<Texture2D>("BoardHighlighterGreen");
            SmallBoard.boardHighlightNone = Content.Load<Texture2D>("BoardHighlighterNone");

            Space.textureX = Content.Load<Texture2D>("X test2");
            Space.textureO = Content.Load<Texture2D>("O test2");
            Space.textureHighlightGreen = Content.Load<Texture2D>("HighlightGreen");
            Space.textureHighlightRed = Content.Load<Texture2D>("HighlightRed");
            Space.textureNone = Content.Load<Texture2D>("TransparentBlank");

            Space.textureHighlightNone = Content.Load<Texture2D>("SpaceEmpty");
            Space.textureDebug = Content.Load<Texture2D>("markX");
        }

        protected override void UnloadContent()
        {

        }

        protected override void Update(GameTime gameTime)
        {
            if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) this.Exit();

            MouseState mouseState = Mouse.GetState();
            Space.mouseState = mouseState;
            MainMenu.mouseState = mouseState;

            // A press counts only when the button is down now and was up last frame: holding it
            // for ten frames gives one click on the first frame and false on the other nine.
            if(mouseState.LeftButton == ButtonState.Pressed && oldState.LeftButton == ButtonState.Released)
            {
                Space.mousePressed = true;
                MainMenu.mousePressed = true;
            }
            else
            {
                Space.mousePressed = false;
                MainMenu.mousePressed = false;
            }
            oldState = mouseState;

            // The board is updated even while the menu shows; Space then keeps empty squares
            // cleared, and no mark can be placed until gameStarted is true.
            bigBoard.Update();

            if (MainMenu.gameStarted == false)
            {
                mainMenu.Update();
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.CornflowerBlue);
            spriteBatch.Begin();

            if (MainMenu.gameStarted == true)
            {
                bigBoard.Draw(spriteBatch);
            }
            else if (MainMenu.gameStarted == false)
            {
                mainMenu.Draw(spriteBatch);
            }

            spriteBatch.End();
            base.Draw(gameTime);
        }
    }
}
