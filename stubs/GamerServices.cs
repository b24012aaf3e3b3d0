// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices, which MonoGame DesktopGL does not
// hold. The game's files import the namespace but call nothing from it, so it stays empty.
namespace Microsoft.Xna.Framework.GamerServices
{
}
