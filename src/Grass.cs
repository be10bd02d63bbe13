/*
 * Plain data holder for one grass item's placement, rotation, scale and tint, with no methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
	public class Grass
	{
        public Vector2 position;
        public Vector2 origin = new Vector2(32, 32);
        public float rotation;
        public float scale = 1f;
        public Color color = Color.White;
	}

}
