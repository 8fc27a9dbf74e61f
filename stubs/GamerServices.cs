// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, which MonoGame does not have:
// Sprite.cs imports the namespace and uses nothing from it, so it stays empty.
namespace Microsoft.Xna.Framework.GamerServices
{
}
