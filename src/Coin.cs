/*
 * Holds the state of one coin as public fields with starting defaults, and has no methods of its
 * own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
    public class Coin
    {
        public Vector2 position;
        public float rotation;
        public Vector2 origin = new Vector2(50, 50);
        public float scale = 0.5f;
        public Color color = Color.White;
        public int frame = 0;
        public int timer = 0;
        /// <summary>
        /// Starts at 500, and no code in this class ever changes it or any other field.
        /// </summary>
        public int life = 500;
        public int type = 1;
    }
}
