/*
 * Base drawable holding a texture and a screen position, drawn through SpriteBatch with optional
 * scale and tint. The constructor makes a 1x1 texture so the sprite is drawable before LoadContent
 * swaps in a content-pipeline asset.
 */
#region Using Statements
using System.Xml.Serialization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace TryGame1
{
    public class Sprite
    {
        public Texture2D SpriteTexture;
        public Vector2 Position = new Vector2(0, 0);
        public string spriteState;
        public float scaleX;
        public float scaleY;
        // The texture the constructor makes: the sprite's own, disposed when another replaces it.
        Texture2D PlaceholderTexture;

        public Sprite(GraphicsDeviceManager graphics)
        {
            SpriteTexture = PlaceholderTexture = new Texture2D(graphics.GraphicsDevice, 1, 1);
            spriteState = "none";
        }

        public void LoadContent(ContentManager theContentManager, string theAssetName)
        {
            // Disposes the constructor's texture before loading; the loaded texture is managed by
            // the ContentManager instead.
            PlaceholderTexture.Dispose();
            SpriteTexture = theContentManager.Load<Texture2D>(theAssetName);
        }

        public void Draw(SpriteBatch theSpriteBatch)
        {
            theSpriteBatch.Draw(SpriteTexture, Position, Color.White);
        }

        public void Draw(SpriteBatch theSpriteBatch, float scale )
        {
            Vector2 Origin = new Vector2(0, 0);
            // Rotation 0, a top-left origin and layer depth 1 are shared by the scaled overloads.
            theSpriteBatch.Draw(SpriteTexture, Position, null, Color.White,
           0, Origin, scale, SpriteEffects.None, 1);
        }

        public virtual void Draw(SpriteBatch theSpriteBatch, float scale, Color color)
        {
            Vector2 Origin = new Vector2(0, 0);
            theSpriteBatch.Draw(SpriteTexture, Position, null, color,
           0, Origin, scale, SpriteEffects.None, 1);
        }
        
        public void Draw(SpriteBatch theSpriteBatch, float scalex, float scaley)
        {
            // Origin is the middle of the texture's top edge, so Position marks the top-centre and
            // the two scales stretch the image about that point; integer division rounds odd
            // widths down.
            Vector2 Origin = new Vector2(SpriteTexture.Width / 2, 0);
            Vector2 scale = new Vector2(scalex, scaley);

            theSpriteBatch.Draw(SpriteTexture, Position, null, Color.White,
           0, Origin, scale, SpriteEffects.None, 1);
        }
    }

 
}
