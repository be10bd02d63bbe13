/*
 * Gathers game-wide state in public fields: state and mode, level and countdown counters, text
 * fade colors, menu selection, pad timing, vibration settings and a pause flag. It has no methods,
 * so every change to these values is made outside the class, and the initializers are a new
 * Manager's starting values.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace MightyMower
{
	public class Manager
	{
		//Declarations
        public string GameState = "Logo";
        public string GameType = "1player";
        public int level = 1;
        /// <summary>
        /// This differs from GameType above only by case; C# treats them as separate fields, so
        /// setting one leaves the other as it was.
        /// </summary>
        public int gameType = 1;
        public int secondsRemaining;
        /// <summary>
        /// The alpha byte of this color and the next two starts at 0, while winColor and startText
        /// start at 255.
        /// </summary>
        public Color readyColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 0);
        public Color setColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 0);
        public Color mowColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 0);
        public float startScale = 1.0f;
        public int currentText = 0;
        public Color redText = Color.Red;
        public Color blueText = Color.Blue;
        public Color grassText = Color.Yellow;
        public int winner;
        public Color winColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 255);
        public float  winScale = 1.0f;
        public int splitsRemaining = 60;
        public Color startText = new Color ((byte) 255, (byte) 255, (byte) 255, (byte) 255);
        public int currentMenu = 0;
        public int currentItem = 1;
        public Vector2 zombieTextPos = new Vector2(1300, 50);
        public Vector2 startTextPos = new Vector2(500, 800);
        public int players = 0;

        public int rocks;
        public int zombies;

        public int grassRemaining;

        /// <summary>
        /// Starts with alpha 0, like the ready, set and mow colors.
        /// </summary>
        public Color curtainColor = new Color((byte) 255, (byte) 255, (byte) 255, (byte) 0);

        public int padTimer = 0;
        public int padThreshold = 30;

        public int levelFlowers;
        public int levelGrass;
        public int levelRocks;
        public int flowersMowed;

        public int endCondition = 0;

        public bool vibing = false;

        public float menuVibrationIntensity = 0;
        public int vibeDirection = 1;
        public int vibeType = 1;
        public int playerVibe = 1;
        public int p1VibeD;
        public float p1Vibe = 0;
        public int p2VibeD;
        public float p2Vibe = 0;

        //pause menu
        public bool gamePaused = false;
        public int playersReady = 0;
	}

}
