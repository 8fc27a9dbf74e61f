/*
 * A Sprite carrying a string and a second texture, so a caller can draw either of two images of
 * one letter at the same position. SetSize turns a target pixel size into per-axis scale factors
 * for the main texture.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace TryGame1
{
    class Letter : Sprite
    {
        public string letter;
        public Texture2D SpriteTextureF;

        public Letter(Texture2D image1, Texture2D image2, string letter, GraphicsDeviceManager graphics)
            : base(graphics)
        {
            // Releases the 1x1 texture the base constructor made, since the supplied image
            // replaces it.
            SpriteTexture.Dispose();
            SpriteTexture = image1;
            this.letter = letter;
            SpriteTextureF = image2;
        }

        public void SetSize(int size)
        {
            // Scale is target size over texture dimension: a 64x32 texture with size 32 gives
            // scaleX 0.5 and scaleY 1.0. Only SpriteTexture is measured, not SpriteTextureF.
            scaleX = (float)size / SpriteTexture.Width;
            scaleY = (float)size / SpriteTexture.Height;
        }


        public virtual void Draw(SpriteBatch theSpriteBatch, float scale, Color color, bool F)
        {
            Vector2 Origin = new Vector2(0, 0);

            // F picks the image: false draws SpriteTexture, true draws SpriteTextureF, both with
            // top-left origin, uniform scale and layer depth 1.
            if (F == false)
                theSpriteBatch.Draw(SpriteTexture, Position, null, color,
               0, Origin, scale, SpriteEffects.None, 1);

            if (F == true)
                theSpriteBatch.Draw(SpriteTextureF, Position, null, color,
               0, Origin, scale, SpriteEffects.None, 1);
        }
                      
    }

}
