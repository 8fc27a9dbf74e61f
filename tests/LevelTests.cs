/*
 * Drives the game's click path end to end on the shared game, then checks Level's move, equality
 * and uniqueness rules directly. The first test plays all ten levels, using CreateSquare and
 * CreateMove to set each board so that one click on a known square solves it.
 */
using Microsoft.Xna.Framework;
using Xunit;

namespace TryGame1.Tests
{
    [Collection("Game")]
    public class LevelTests
    {
        readonly Game1 game;

        public LevelTests(GameFixture fixture)
        {
            game = fixture.Game;
        }

        void Click(MenuItem item)
        {
            // Clicks one pixel inside the item's top-left corner, which IsUnder counts as within
            // the item.
            game.Click(item.X + 1, item.Y + 1);
        }

        [Fact]
        public void PlayShowsTheLevelsAndClicksMoveThroughThem()
        {
            Click(game.MainMenu.GetMenuItem(0, 0));
            Assert.Equal(10, Game1.GameLevels.Count);
            Level first = Game1.GameLevels[0];
            Assert.Same(first, game.ActualLevel);
            // Level 0 has 3 squares a side and 1 move, from StartGame's 3 + i/4 and 1 + i/2.
            Assert.Equal(new[] { 3, 3, 1 }, new[] { game.ActualMenu.NumberOfColomns, game.ActualMenu.NumberOfRows, first.MovesNb });
            Assert.Equal("Level 1", game.InfoMenu.GetMenuItem(0, 0).txt);

            // A click on column 2, row 1 of a dark board lights that square and its neighbours.
            first.CreateSquare();
            Click(game.ActualMenu.GetMenuItem(2, 1));
            // Mat[2,1] and its neighbours Mat[2,0], Mat[2,2] and Mat[1,1] are lit, while Mat[3,1]
            // lies off the board; each inner brace is one first index x.
            Assert.Equal(new int[,] { { 0, 0, 0 }, { 0, 1, 0 }, { 1, 1, 1 } }, first.Mat);
            // The board was rebuilt from the lit Mat, so square (2, 0) now holds 1.
            Assert.Equal(1, game.ActualMenu.GetMenuItem(2, 0).Value);
            Assert.Equal(0, game.ActualMenu.GetMenuItem(0, 0).Value);
            Assert.Equal("Steps 1", game.InfoMenu.GetMenuItem(2, 0).txt);

            // Clicking it again darkens the board: each level solved shows the next, the last the main menu.
            Click(game.ActualMenu.GetMenuItem(2, 1));
            for (int i = 1; i < 10; i++)
            {
                Level level = Game1.GameLevels[i];
                Assert.Same(level, game.ActualLevel);
                Assert.Equal("Level " + (i + 1), game.InfoMenu.GetMenuItem(0, 0).txt);
                level.CreateSquare();
                level.CreateMove(new Point(0, 0));
                // The corner move lights it, and this click on the same corner undoes it, so the
                // board is dark again and Move steps onward.
                Click(game.ActualMenu.GetMenuItem(0, 0));
            }
            Assert.Same(game.MainMenu, game.ActualMenu);
        }

        [Fact]
        public void CreateMoveIsClippedAtTheBoardsEdge()
        {
            Level level = new Level(3, 1);
            level.CreateSquare();
            level.CreateMove(new Point(0, 2));
            // Point (0, 2) lights (0, 2), (0, 1) and (1, 2); (-1, 2) and (0, 3) fall outside the
            // board.
            Assert.Equal(new int[,] { { 0, 1, 1 }, { 0, 0, 1 }, { 0, 0, 0 } }, level.Mat);
        }

        [Fact]
        public void LevelsEqualOnlyInSizeMovesAndSquaresAndAnEqualOneIsNotUnique()
        {
            Level level = new Level(3, 2);
            Level other = new Level(3, 2);
            // A separate array with equal contents, so EqualTo is shown comparing values, not
            // array instances.
            other.Mat = (int[,])level.Mat.Clone();
            Assert.True(other.EqualTo(level));
            Assert.False(new Level(4, 2).EqualTo(level));
            Level fewerMoves = new Level(3, 1);
            fewerMoves.Mat = (int[,])level.Mat.Clone();
            Assert.False(fewerMoves.EqualTo(level));

            // GameLevels is static and shared by every test in the collection, so it is set here
            // and emptied again at the end.
            Game1.GameLevels.Clear();
            Game1.GameLevels.Add(level);
            Assert.False(other.IsThisLevelUnique());
            // One changed square makes other differ, and so unique against the list.
            other.ChangeValue(1, 2);
            Assert.False(other.EqualTo(level));
            Assert.True(other.IsThisLevelUnique());
            Game1.GameLevels.Clear();
        }
    }
}
