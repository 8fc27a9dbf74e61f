/*
 * Holds menu items in a column-by-row grid and lays them out as one block centred on the screen,
 * shifted by RelX and RelY. Each AddItem overload stores an item and recomputes every position, as
 * ChangeMenuPosition does after changing the offset, so positions follow the current contents.
 * Column width is the widest item, and row height comes from the item added last.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TryGame1
{
    class Menu
    {
        /// <summary>
        /// Indexed [column, row], the reverse of AddItem's row-then-column parameters; GetMenuItem
        /// takes the same column-first order.
        /// </summary>
        MenuItem[,] MenuItemsMatrix;
        public int NumberOfRows;
        public int NumberOfColomns;
        SpriteFont SpriteFont;
        int ScreenWidth;
        int ScreenHeight;
        int MenuItemHeight;
        public int MenuWidth;
        public int MenuHeight;
        public int RelX = 0;
        public int RelY = 0;


        public Menu(SpriteFont SpriteFont, int ScreenWidth, int ScreenHeight,
            int NumberOfRows, int NumberOfColomns)
        {
            this.SpriteFont = SpriteFont;
            this.ScreenWidth = ScreenWidth;
            this.ScreenHeight = ScreenHeight;
            this.NumberOfRows = NumberOfRows;
            this.NumberOfColomns = NumberOfColomns;
            MenuItemsMatrix = new MenuItem[NumberOfColomns, NumberOfRows];
        }

        public void AddItem(string MenuItemChoice, int row, int colomn)
        {
            MenuItemsMatrix[colomn, row] = new MenuItem(MenuItemChoice, SpriteFont);
            // Overwrites the shared row height with this item's height, so layout uses the height
            // of whichever item was added last; the other overloads do the same.
            this.MenuItemHeight = MenuItemsMatrix[colomn, row].Height;

            ItemsPositions();
        }

        public void AddItem(string MenuItemChoice, int row, int colomn, List<Letter> word)
        {
            MenuItemsMatrix[colomn, row] = new MenuItem(MenuItemChoice, word);
            this.MenuItemHeight = MenuItemsMatrix[colomn, row].Height;

            ItemsPositions();
        }

        public void AddItem(string MenuItemChoice, int row, int colomn, string MenuItemText)
        {
            MenuItemsMatrix[colomn, row] =
                new MenuItem(MenuItemChoice, SpriteFont, MenuItemText);
            this.MenuItemHeight = MenuItemsMatrix[colomn, row].Height;

            ItemsPositions();
        }

        public void AddItem(string MenuItemChoice, int row, int colomn, Sprite Sprite, int Value)
        {
            MenuItemsMatrix[colomn, row] =
                new MenuItem(MenuItemChoice, Sprite, Value);
            this.MenuItemHeight = MenuItemsMatrix[colomn, row].Height;

            ItemsPositions();
        }


        public void ItemsPositions()
        {   
            Vector2 ScreenCenter = new Vector2(ScreenWidth / 2, ScreenHeight / 2);
            Vector2 RelativPosition = new Vector2(ScreenCenter.X + RelX, ScreenCenter.Y + RelY);

            int ColomnHorizontalSpace, RowVerticalSpace;
            int MenuItemMaxWidth = 0;
            int RelHorizontalPos, RelVerticalPos;
            // Empty cells are skipped; a grid with no items gives a column width of zero.
            foreach (MenuItem m in MenuItemsMatrix)
            {
                if (m != null)
                    if (m.Width > MenuItemMaxWidth)
                        MenuItemMaxWidth = m.Width;
            }

            ColomnHorizontalSpace = 10;
            RowVerticalSpace = 0;
            // For an 800x600 screen with 2 columns, 3 rows, widest item 100 and item height 30:
            // MenuWidth = 2*100 + 10 = 210 and MenuHeight = 90, so the first cell lands at
            // (400-105, 300-45) = (295, 255), the second column at x 405, and later rows at y 285
            // and 315.
            MenuWidth = NumberOfColomns * MenuItemMaxWidth + (NumberOfColomns - 1) * ColomnHorizontalSpace;
            MenuHeight = NumberOfRows * MenuItemHeight + (NumberOfRows - 1) * RowVerticalSpace;
            RelHorizontalPos = (int)RelativPosition.X - MenuWidth / 2;
            RelVerticalPos = (int)RelativPosition.Y - MenuHeight / 2;

            for (int y = 0; y < NumberOfRows; y++)
            {
                for (int x = 0; x < NumberOfColomns; x++)
                {
                    if (MenuItemsMatrix[x, y] != null)
                    {
                        MenuItemsMatrix[x, y].X = RelHorizontalPos;
                        MenuItemsMatrix[x, y].Y = RelVerticalPos;
                    }
                    // Advances past empty cells too, so a missing item leaves a gap instead of
                    // shifting its neighbours.
                    RelHorizontalPos += MenuItemMaxWidth + ColomnHorizontalSpace;
                }
                // Each new row restarts at the block's left edge.
                RelHorizontalPos = (int)RelativPosition.X - MenuWidth / 2;
                RelVerticalPos += MenuItemHeight + RowVerticalSpace;
            }
        }


        /// <summary>
        /// X is the column and Y the row; the result is null for a cell never filled.
        /// </summary>
        public MenuItem GetMenuItem(int X, int Y)
        {
            return MenuItemsMatrix[X, Y];
        }


        public void ChangeMenuPosition(int RelX, int RelY)
        {
            this.RelX = RelX;
            this.RelY = RelY;
            ItemsPositions();
        }
    }
}
