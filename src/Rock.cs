/*
 * Plain data holder for one rock's placement, scale and tint, plus an integer type.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
	public class Rock
	{
        public Vector2 position;
        public Vector2 origin = new Vector2(50, 50);
        public float rotation;
        public float scale = 0.8f;
        public Color color = Color.White;
        public int type;
	}

}
