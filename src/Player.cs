/*
 * Holds one player's state as public fields: placement and tint, driving tuning values, health,
 * tallies and power-up timing, with no methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
	public class Player
	{
        public Vector2 position;
        public Vector2 origin = new Vector2(100, 63);
        public float rotation;
        public float scale = 0.5f;
        public Color color = Color.White;
        public float mowArea = 32;
        public float topSpeed = 2.5f;
        public float turnSpeed = 0.02f;
        public float acceleration = 0.01f;
        public float deceleration = 0.02f;
        public float speed = 0;
        /// <summary>
        /// Negative, while topSpeed is positive and speed starts at 0 between them.
        /// </summary>
        public float reverseSpeed = -1;
        public int health = 100;
        public bool isAlive = false;

        public int mowed = 0;
        public int flowersMowed = 0;
        public int zombiesKilled = 0;
        public int silverCoin = 0;
        public int goldCoin = 0;
        public int powerUp = 0;
        public int powerUpTimer = 0;
        /// <summary>
        /// powerUpTimer starts at 0 against this threshold of 1200; nothing in this class advances
        /// or compares them.
        /// </summary>
        public int powerUpThreshold = 1200;

        public Color spikeColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 255);
	}

}
