/*
 * Holds one explosion's placement and drawing values as public fields, with a frame count that
 * starts at ten.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
    public class Explode
    {
        public Vector2 position;
        public float rotation;
        public Vector2 origin = new Vector2(250,250);
        public float scale = 1;
        public Color color = Color.White;
        public int frame = 10;
    }
}
