/*
 * Builds a random grid of 0/1 cells by clearing it to zeros, then applying a given number of
 * plus-shaped toggles centred on distinct random cells. It retries until the grid differs from
 * every level already in Game1.GameLevels. CreateSquare must run before CreateLevel, because it
 * allocates and clears the Mat that the toggles modify.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace TryGame1
{
    public class Level
    {
        public int MovesNb;
        public int StepsNb;
        public int SquaresNb;
        public int[,] Mat;
        IList<Point> AlreadyUsedNumbers;

        public Level(int s, int m)
        {
            MovesNb = m;
            SquaresNb = s;

            // Each retry starts from a freshly cleared grid, so a rejected attempt leaves nothing
            // behind.
            do
            {
                CreateSquare();
                CreateLevel();
            }
            while (IsThisLevelUnique() == false);
        }

        public void CreateSquare()
        {
            Mat = new int[SquaresNb, SquaresNb];
            for (int i = 0; i < SquaresNb; i++)
            {
                for (int j = 0; j < SquaresNb; j++)
                    Mat[i, j] = 0;
            }
        }

        public void CreateLevel()
        {

            // Reset on every attempt, so no cell is a move centre twice within one level. The loop
            // ends only after MovesNb new cells are found, so MovesNb must not exceed SquaresNb
            // squared.
            AlreadyUsedNumbers = new List<Point>();

            int x, y;
            Point MatPoint;
            int k = 0;
            while (k < MovesNb)
            {
                x = Game1.rdn.Next(0, SquaresNb);
                y = Game1.rdn.Next(0, SquaresNb);
                MatPoint = new Point(x, y);
                if (AlreadyUsedNumbersContains(MatPoint) == false)
                {
                    AlreadyUsedNumbers.Add(MatPoint);
                    CreateMove(MatPoint);
                    k++;
                }
            }

        }

        /// <summary>
        /// On a 3x3 grid, a move at (0,0) toggles (0,0), (1,0) and (0,1); ChangeValue's bounds
        /// check drops (-1,0) and (0,-1).
        /// </summary>
        public void CreateMove(Point p)
        {
            ChangeValue(p.X, p.Y);
            ChangeValue(p.X + 1, p.Y);
            ChangeValue(p.X, p.Y + 1);
            ChangeValue(p.X - 1, p.Y);
            ChangeValue(p.X, p.Y - 1);
        }

        public void ChangeValue(int X, int Y)
        {
            // Out-of-range coordinates are ignored, and a value other than 0 or 1 would be left
            // unchanged.
            if (X >= 0 && X < SquaresNb && Y >= 0 && Y < SquaresNb)
            {
                if (Mat[X, Y] == 0)
                    Mat[X, Y] = 1;

                else if (Mat[X, Y] == 1)
                    Mat[X, Y] = 0;
            }

        }

        public bool AlreadyUsedNumbersContains(Point p2)
        {
            Point p1;
            for (int i = 0; i < AlreadyUsedNumbers.Count; i++)
            {
                p1 = AlreadyUsedNumbers[i];
                if (p1.X == p2.X && p1.Y == p2.Y)
                    return true;
            }
            return false;
        }

        public bool EqualTo(Level otherLevel)
        {
            // Levels match only with equal size, equal move count and identical cells, so
            // identical grids built with different MovesNb count as different.
            if (otherLevel.SquaresNb != SquaresNb)
                return false;

            if (otherLevel.MovesNb != MovesNb)
                return false;

            for (int i = 0; i < SquaresNb; i++)
            {
                for (int j = 0; j < SquaresNb; j++)
                    if (otherLevel.Mat[j,i] != Mat[j,i])
                        return false;
            }
            return true;
        }

        public bool IsThisLevelUnique()
        {
            foreach (Level gameLevel in Game1.GameLevels)
                if (this.EqualTo(gameLevel))
                    return false;

            return true;
        }

    }
}
