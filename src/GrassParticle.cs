/*
 * Holds one grass particle's placement, tint, speed, distance, life and type as public fields with
 * starting defaults.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
    public class GrassParticle
    {
        public Vector2 position;
        public float rotation;
        public Vector2 origin = new Vector2(2, 2);
        public float scale = 1;
        /// <summary>
        /// Starts as an opaque mid-grey rather than white, unlike the other classes here.
        /// </summary>
        public Color color = new Color(150,150,150,255);
        public float speed = 5;
        public float distance = 0;
        public float life = 200;
        public int type = 1;
    }
}
