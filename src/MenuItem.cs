/*
 * Holds one menu entry's choice string, its content and its size. The content is either text
 * measured with a SpriteFont, a list of Letter sprites, or a Sprite paired with an integer Value.
 * Each constructor derives Width and Height from that content, and none of them sets X or Y.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System;
using System.Collections.Generic;

namespace TryGame1
{
    class MenuItem
    {
        public int X;
        public int Y;

        public int Width;
        public int Height;

        public int Value;

        public string Choice;
        public string txt;

        public SpriteFont SpriteFont;
        public Sprite Sprite;

        public List<Letter> Word;

        public MenuItem(string Choice, SpriteFont SpriteFont)
        {
            this.Choice = Choice;
            // The choice string doubles as the displayed text.
            this.txt = Choice;
            this.SpriteFont = SpriteFont;

            Width = (int)SpriteFont.MeasureString(txt).X;
            Height = (int)SpriteFont.MeasureString(txt).Y;
        }
        public MenuItem(string Choice, List<Letter> word)
        {
            this.Choice = Choice;
            Word = word;

            // Uses the first letter's texture and scale for every letter, so an empty list throws.
            // For example, a 64-pixel texture at scaleX 1 with 4 letters gives 64*0.5*1*4 = 128.
            Width = (int)(word[0].SpriteTexture.Width * 0.5 * word[0].scaleX * word.Count);
            Height = (int)(word[0].SpriteTexture.Height * word[0].scaleY);
        }
        public MenuItem(string Choice, SpriteFont SpriteFont, string txt)
        {
            this.Choice = Choice;
            this.txt = txt;
            this.SpriteFont = SpriteFont;

            Width = (int)SpriteFont.MeasureString(txt).X;
            Height = (int)SpriteFont.MeasureString(txt).Y;
        }
        public MenuItem(string Choice, Sprite Sprite, int Value)
        {
            this.Sprite = Sprite;
            this.Value = Value;

            // The size comes from the raw texture, without any scaling.
            Width = Sprite.SpriteTexture.Width;
            Height = Sprite.SpriteTexture.Height;

            this.Choice = Choice;
        }
    }
}
