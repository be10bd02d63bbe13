/*
 * Holds one zombie's placement, movement and animation values, a target point, and whether and by
 * whom it was mowed, as public fields with no methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
	public class Zombie
	{
        public Vector2 position;
        public Vector2 origin = new Vector2(50, 50);
        public float rotation;
        public float scale = 1.0f;
        public Color color = Color.White;
        public float speed = 1;
        public int frame = 1;
        public int AI = 1;
        public int number;
        public Vector2 target;
        public bool mowed = false;
        public int mowedBy = 0;
	}

}
