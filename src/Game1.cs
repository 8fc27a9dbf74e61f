/*
 * Runs a click-driven board puzzle. The main menu's Play builds ten levels, and each level shows
 * as a square board of clickable squares whose values come from the level's Mat. Update turns each
 * fresh left press into Click, which finds the item under the mouse in ActualMenu and then exits,
 * starts the game or plays a move. A move changes the level through CreateMove and counts a step,
 * then ShowLevel rebuilds the board and info menu from the level instead of editing them. A level
 * is solved when no cell of Mat is 1, and after the last one MainMenu takes the clicks again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TryGame1
{
    /// <summary>
    /// The game: the main menu, then the levels of GameLevels one after the other.
    /// </summary>
    public class Game1 : Game
    {
        public static Random rdn = new Random();
        /// <summary>
        /// Static so the levels can be reached without the game instance; the tests show
        /// Level.IsThisLevelUnique compares against this list.
        /// </summary>
        public static List<Level> GameLevels = new List<Level>();

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        SpriteFont font;
        /// <summary>
        /// Mouse state from the previous Update; its default has the left button released, so a
        /// press already held at startup still counts once.
        /// </summary>
        MouseState PreviousMouse;

        internal Menu MainMenu;
        // The menu whose items take the clicks: the main menu or the board.
        internal Menu ActualMenu;

        // The level on screen, its index in GameLevels, and the info menu above its board.
        internal Level ActualLevel;
        /// <summary>
        /// Lets Move redraw the same level or step on to the next one.
        /// </summary>
        int LevelIndex;
        internal Menu InfoMenu;
        Sprite Square;
        EffettoSuono ClickSound;

        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            IsMouseVisible = true;
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);
            font = Content.Load<SpriteFont>("Font");

            List<Letter> word = new List<Letter>();
            foreach (string s in new string[] { "P", "L", "A", "Y" })
            {
                Letter letter = new Letter(Content.Load<Texture2D>(s),
                    Content.Load<Texture2D>(s + "F"), s, graphics);
                letter.SetSize(64);
                word.Add(letter);
            }

            // Rows are spaced by the height of the item added last: the word is the taller one.
            MainMenu = new Menu(font, GraphicsDevice.Viewport.Width, GraphicsDevice.Viewport.Height, 2, 1);
            MainMenu.AddItem("Exit", 1, 0);
            MainMenu.AddItem("Play", 0, 0, word);
            ActualMenu = MainMenu;

            Square = new Sprite(graphics);
            Square.LoadContent(Content, "Square");

            // The content builder cannot process audio here: the wave is copied beside the game.
            using (Stream stream = TitleContainer.OpenStream(Path.Combine(Content.RootDirectory, "click.wav")))
                ClickSound = new EffettoSuono("click", SoundEffect.FromStream(stream));
        }

        protected override void Update(GameTime gameTime)
        {
            if (Keyboard.GetState().IsKeyDown(Keys.Escape))
                Exit();

            MouseState mouse = Mouse.GetState();
            // Only the frame where the button goes from released to pressed clicks, so holding it
            // down plays one move, not one per frame.
            if (mouse.LeftButton == ButtonState.Pressed && PreviousMouse.LeftButton == ButtonState.Released)
                Click(mouse.X, mouse.Y);
            PreviousMouse = mouse;

            base.Update(gameTime);
        }

        /// <summary>
        /// Picks the item of the menu on screen under the mouse.
        /// </summary>
        public void Click(int mouseX, int mouseY)
        {
            // Columns outer, rows inner: the first item found under the mouse is acted on and the
            // search ends.
            for (int x = 0; x < ActualMenu.NumberOfColomns; x++)
            {
                for (int y = 0; y < ActualMenu.NumberOfRows; y++)
                {
                    MenuItem item = ActualMenu.GetMenuItem(x, y);
                    if (item == null || !IsUnder(item, mouseX, mouseY))
                        continue;

                    if (item.Choice == "Exit")
                        Exit();
                    else if (item.Choice == "Play")
                        StartGame();
                    else if (item.Choice == "Square")
                        Move(x, y);
                    // Return at once: StartGame and Move replace ActualMenu, and the loop bounds
                    // and GetMenuItem re-read it, so going on would scan the new board with the
                    // same click.
                    return;
                }
            }
        }

        void StartGame()
        {
            GameLevels.Clear();
            // Level i gets 3 + i/4 squares a side and 1 + i/2 moves: i = 0 gives 3 and 1, i = 5
            // gives 4 and 3, i = 9 gives 5 and 5.
            for (int i = 0; i < 10; i++)
                GameLevels.Add(new Level(3 + i / 4, 1 + i / 2));
            ShowLevel(0);
        }

        /// <summary>
        /// Lays out the board from the level's Mat, column x and row y, with the info menu above.
        /// </summary>
        void ShowLevel(int index)
        {
            LevelIndex = index;
            ActualLevel = GameLevels[index];
            int width = GraphicsDevice.Viewport.Width, height = GraphicsDevice.Viewport.Height;

            // Rebuilt on every call, so after each move the square values and step count shown
            // come fresh from the level.
            ActualMenu = new Menu(font, width, height, ActualLevel.SquaresNb, ActualLevel.SquaresNb);
            for (int x = 0; x < ActualLevel.SquaresNb; x++)
            {
                // AddItem takes the row before the column, so Mat[x, y] becomes column x, row y
                // and is read back by GetMenuItem(x, y), just as Exit, added at 1, 0, is read at
                // column 0, row 1.
                for (int y = 0; y < ActualLevel.SquaresNb; y++)
                    ActualMenu.AddItem("Square", y, x, Square, ActualLevel.Mat[x, y]);
            }

            InfoMenu = new Menu(font, width, height, 1, 3);
            InfoMenu.AddItem("Level", 0, 0, "Level " + (index + 1));
            InfoMenu.AddItem("Moves", 0, 1, "Moves " + ActualLevel.MovesNb);
            InfoMenu.AddItem("Steps", 0, 2, "Steps " + ActualLevel.StepsNb);
            // The offset is upward by half the two menus' heights together plus 10; a board 192
            // high and info 30 high give -(222)/2 - 10 = -121, so two menus centred in the window
            // end up 10 pixels apart.
            InfoMenu.ChangeMenuPosition(0, -(ActualMenu.MenuHeight + InfoMenu.MenuHeight) / 2 - 10);
        }

        void Move(int x, int y)
        {
            ClickSound.Play();
            ActualLevel.CreateMove(new Point(x, y));
            // Counted after CreateMove; ShowLevel then writes the new count into InfoMenu.
            ActualLevel.StepsNb++;

            foreach (int value in ActualLevel.Mat)
            {
                // Any 1 left in Mat means the level is unsolved, and the same level is redrawn to
                // show the move.
                if (value == 1)
                {
                    ShowLevel(LevelIndex);
                    return;
                }
            }

            if (LevelIndex + 1 < GameLevels.Count)
                ShowLevel(LevelIndex + 1);
            else
            {
                // Clearing ActualLevel stops Draw from painting InfoMenu.
                ActualLevel = null;
                ActualMenu = MainMenu;
            }
        }

        bool IsUnder(MenuItem item, int mouseX, int mouseY)
        {
            // Rectangle.Contains includes the left and top edges but not the right and bottom, so
            // a click on an item's right or bottom border misses it.
            return new Rectangle(item.X, item.Y, item.Width, item.Height).Contains(mouseX, mouseY);
        }

        protected override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);
            // Read here only to light the word under the mouse, apart from any click.
            MouseState mouse = Mouse.GetState();

            spriteBatch.Begin();
            DrawMenu(ActualMenu, mouse);
            // InfoMenu exists only once a level has been shown.
            if (ActualLevel != null)
                DrawMenu(InfoMenu, mouse);
            spriteBatch.End();

            base.Draw(gameTime);
        }

        void DrawMenu(Menu menu, MouseState mouse)
        {
            for (int x = 0; x < menu.NumberOfColomns; x++)
            {
                for (int y = 0; y < menu.NumberOfRows; y++)
                {
                    MenuItem item = menu.GetMenuItem(x, y);
                    if (item == null)
                        continue;

                    if (item.Word != null)
                    {
                        for (int i = 0; i < item.Word.Count; i++)
                        {
                            Letter letter = item.Word[i];
                            // Letters share the item's width: Play's word, 128 wide with 4
                            // letters, puts them at X, X+32, X+64 and X+96.
                            letter.Position = new Vector2(item.X + i * item.Width / item.Word.Count, item.Y);
                            // Hover is tested on the whole item, so every letter of the word
                            // reacts together.
                            letter.Draw(spriteBatch, letter.scaleX, Color.White, IsUnder(item, mouse.X, mouse.Y));
                        }
                    }
                    else if (item.Sprite != null)
                    {
                        item.Sprite.Position = new Vector2(item.X, item.Y);
                        // A value of 1 draws yellow, and any other value dim gray.
                        item.Sprite.Draw(spriteBatch, 1, item.Value == 1 ? Color.Yellow : Color.DimGray);
                    }
                    else
                        spriteBatch.DrawString(font, item.txt, new Vector2(item.X, item.Y), Color.White);
                }
            }
        }
    }
}
