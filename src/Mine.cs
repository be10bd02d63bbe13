/*
 * Holds one mine's position, rotation, origin, scale and tint as public fields, with no behavior.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
    public class Mine
    {
        public Vector2 position;
        public float rotation;
        public Vector2 origin = new Vector2(20, 20);
        public float scale = 1;
        public Color color = Color.White;
    }
}
