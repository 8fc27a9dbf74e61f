/*
 * Checks the main menu's layout and Sprite's texture handling on the shared game from GameFixture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;

namespace TryGame1.Tests
{
    [Collection("Game")]
    public class MainMenuTests
    {
        readonly Game1 game;

        public MainMenuTests(GameFixture fixture)
        {
            game = fixture.Game;
        }

        [Fact]
        public void StartShowsPlayOverExitCentredInTheWindow()
        {
            Menu menu = game.MainMenu;
            MenuItem play = menu.GetMenuItem(0, 0);
            MenuItem exit = menu.GetMenuItem(0, 1);

            Assert.Equal("Play", play.Choice);
            Assert.Equal(4, play.Word.Count);
            // The PLAY word item measures 128 by 64.
            Assert.Equal(new[] { 128, 64 }, new[] { play.Width, play.Height });
            Assert.Equal("Exit", exit.Choice);
            Assert.True(exit.Width > 0 && exit.Height > 0);

            var viewport = game.GraphicsDevice.Viewport;
            // Centring uses integer halves, each rounded down on its own.
            Assert.Equal(viewport.Width / 2 - menu.MenuWidth / 2, play.X);
            Assert.Equal(viewport.Height / 2 - menu.MenuHeight / 2, play.Y);
            Assert.Equal(play.X, exit.X);
            // Exit sits in the row under Play, one Play height lower, at the same X.
            Assert.Equal(play.Y + play.Height, exit.Y);
        }

        [Fact]
        public void LoadingASpritesTextureDisposesItsPlaceholder()
        {
            // MonoGame's GraphicsDeviceManager registers itself as the IGraphicsDeviceManager
            // service, so this is the game's own manager.
            Sprite square = new Sprite((GraphicsDeviceManager)game.Services.GetService(typeof(IGraphicsDeviceManager)));
            Texture2D placeholder = square.SpriteTexture;
            square.LoadContent(game.Content, "Square");
            // LoadContent disposes the texture the constructor made and keeps the loaded one.
            Assert.True(placeholder.IsDisposed);
            Assert.False(square.SpriteTexture.IsDisposed);
        }
    }
}
