// Stand-in for the Xbox 360 controller. These machines have no pad, so where MonoGame reports
// none connected, players One and Two are played from the keyboard (the key table is in the
// README); Three and Four stay MonoGame's. Rumble is handed on to MonoGame.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace MightyMower
{
    public static class GamePad
    {
        /// <summary>
        /// Where the keys are read. MonoGame reads the keyboard only from window events, which a
        /// test can't raise, so a test replaces this.
        /// </summary>
        public static Func<KeyboardState> keyboard = Keyboard.GetState;

        // Per pad: stick left, right, up, down, then A, B, Start, Back.
        static readonly Keys[][] padKeys =
        {
            new Keys[] { Keys.Left, Keys.Right, Keys.Up, Keys.Down, Keys.Space, Keys.RightShift, Keys.Enter, Keys.Escape },
            new Keys[] { Keys.A, Keys.D, Keys.W, Keys.S, Keys.F, Keys.G, Keys.Tab, Keys.Q }
        };
        static readonly Buttons[] padButtons = { Buttons.A, Buttons.B, Buttons.Start, Buttons.Back };

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            GamePadState padState = Microsoft.Xna.Framework.Input.GamePad.GetState(playerIndex);
            if (padState.IsConnected || playerIndex > PlayerIndex.Two)
                return padState;

            KeyboardState keyState = keyboard();
            Keys[] keys = padKeys[(int) playerIndex];

            Vector2 stick = Vector2.Zero;
            if (keyState.IsKeyDown(keys[0])) stick.X -= 1;
            if (keyState.IsKeyDown(keys[1])) stick.X += 1;
            if (keyState.IsKeyDown(keys[2])) stick.Y += 1;
            if (keyState.IsKeyDown(keys[3])) stick.Y -= 1;

            Buttons buttons = 0;
            for (int i = 0; i < padButtons.Length; i++)
            {
                if (keyState.IsKeyDown(keys[4 + i])) buttons |= padButtons[i];
            }

            return new GamePadState(new GamePadThumbSticks(stick, Vector2.Zero), new GamePadTriggers(), new GamePadButtons(buttons), new GamePadDPad());
        }

        public static bool SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            return Microsoft.Xna.Framework.Input.GamePad.SetVibration(playerIndex, leftMotor, rightMotor);
        }
    }
}
