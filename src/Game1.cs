/*
 * Runs a two-player mowing game as a single XNA Game subclass whose Update and Draw both branch on
 * the string manager.GameState, which moves through Logo, Menu, Options, LevelStart, Gameplay,
 * Statistics and GameOver, with a separate gamePaused flag laid over Gameplay. LoadContent fills
 * the texture, sound and song fields once. initializeLevel rebuilds the grass grid, flowers,
 * rocks, timer and both players whenever a level starts or restarts. During Gameplay, Update reads
 * both controllers and moves the mowers, then calls the entity update methods in a fixed order;
 * each walks its list, queues removals in a paired delete list and empties that list afterwards.
 * The shared manager and player objects carry all cross-state data, so the values one state leaves
 * behind (GameType, level, endCondition, winner, padTimer) decide what the next state does.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace MightyMower
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// The Logo state plays titleVideo through this player, and Draw takes each frame from it
        /// with GetTexture.
        /// </summary>
        VideoPlayer videoPlayer;
        Video titleVideo;
        /// <summary>
        /// videoTimer counts Update calls spent in the Logo state; when it reaches videoDuration,
        /// 750 calls, the logo ends, the timer returns to 0 and the menu opens.
        /// </summary>
        int videoTimer = 0;
        int videoDuration = 750;

        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;
        /// <summary>
        /// One shared generator serves every random choice here (spawns, sounds, particle spread,
        /// rock layout), so the values drawn depend on the order of calls across all the update
        /// methods.
        /// </summary>
        Random randomizer = new Random();

        /// <summary>
        /// Added to Components in Initialize, so it takes part in the component pass that base.Draw
        /// runs after this class has drawn.
        /// </summary>
        BloomComponent bloom;

        // Global
        private int screenWidth = 1280;
        /// <summary>
        /// Back-buffer size and also the playfield bounds: mowers are clamped to 0..1280 by 0..720,
        /// and zombie, rock and coin positions are drawn from these ranges.
        /// </summary>
        private int screenHeight = 720;

        // Controller index.
        PlayerIndex controllingPlayer1;
        /// <summary>
        /// Pads chosen in the menu. Until assigned, both hold the enum's default, PlayerIndex.One,
        /// so in a one-player game controllingPlayer2 can name the same pad as controllingPlayer1;
        /// several rumble checks in Gameplay compare the two for that reason.
        /// </summary>
        PlayerIndex controllingPlayer2;

        // Controller states
        GamePadState lastPadState1;
        /// <summary>
        /// Pad states from an earlier update, shared by the GameOver, Options, pause and Statistics
        /// code for edge detection: a press counts only when the button is down now and was up
        /// then. Each of those blocks stores the current states at its end. Gameplay stores
        /// nothing, so the first comparison after a state change uses whatever was stored last.
        /// </summary>
        GamePadState lastPadState2;

        // Fonts
        SpriteFont spriteFont1;
        SpriteFont spriteFont2;

        // Sound effects
        SoundEffect FXgameOver;
        SoundEffect FXzombieBrains;
        SoundEffect FXzombieDie1;
        SoundEffect FXzombieDie2;
        SoundEffect FXcashRegister;
        SoundEffect FXalarm03;
        SoundEffect FXalarm02;
        SoundEffect FXswitch;
        SoundEffect FXexplosion;

        // Menu Sounds
        SoundEffect FXstartAttempt;
        SoundEffect FXstartSuccess;

        // Scream Sounds
        SoundEffect FXscream1;
        SoundEffect FXscream2;
        SoundEffect FXscream3;
        SoundEffect FXscream4;

        /// <summary>
        /// Slot 0 is never loaded; LoadContent fills 1 to 5, and every lookup uses
        /// randomizer.Next(1, 6), which returns 1 to 5.
        /// </summary>
        SoundEffect[] FXdeath = new SoundEffect[6];

        // Engine Sounds
        SoundEffect FXengine;
        SoundEffect FXstopEngine;
        /// <summary>
        /// Two looping instances of the one engine sound, one per mower, so each can start, stop
        /// and change pitch on its own; Gameplay sets each Pitch from that mower's speed.
        /// </summary>
        SoundEffectInstance FXplayer1Engine;
        SoundEffectInstance FXplayer2Engine;

        // Sound Elements
        SoundEffect FXbeep;

        // Sounds tracks
        Song SONGgameplay;
        Song SONGmenu;

        // Texture Holders
        Texture2D[] TEXexplode = new Texture2D[111];
        Texture2D TEXmine;
        Texture2D TEXflowers;
        Texture2D TEXredSpikes;
        Texture2D TEXblueSpikes;

        // Upper Case for text
        Texture2D[] TEXzombie = new Texture2D[31];
        Texture2D[] TEXcoin = new Texture2D[14];
        Texture2D TEXmainScreen;
        Texture2D TEXtitle;
        Texture2D TEXmow;
        Texture2D TEXtype;
        Texture2D TEXlevel;
        Texture2D TEXstatistics;
        Texture2D TEXcurtain;
        Texture2D TXTgameover;
        Texture2D TXTgrass;
        Texture2D TXTmow;
        Texture2D TXTready;
        Texture2D TXTset;
        Texture2D TXTtime;
        Texture2D TXTwork;
        Texture2D TXTp1Win;
        Texture2D TXTp2Win;
        Texture2D TEXmower1;
        Texture2D TEXmower2;
        Texture2D TEXgrassBase;
        Texture2D TEXgrassLong;
        Texture2D TEXgrassParticle;
        Texture2D TEXbloodParticle;
        Texture2D TEXrock1;
        Texture2D TEXrock2;
        Texture2D TEXrock3;
        Texture2D TEXzombieShadow;
        Texture2D TEXflowerParticle;
        Texture2D TEXbuttonBar;

        // Classes
        Player player1;
        Player player2;
        /// <summary>
        /// Scratch references that hold the last object created of each kind until it is added to
        /// its list; the update and draw loops read the lists, not these fields.
        /// </summary>
        Grass grass;
        GrassParticle grassParticle;
        Rock rock;
        Zombie zombie;
        Explode explode;
        Coin coin;
        Flower flower;
        Mine mine;
        /// <summary>
        /// Holds the state name and most shared per-level values (timer, counts, colours, vibration
        /// settings) that both Update and Draw read.
        /// </summary>
        Manager manager;

        // Lists
        List<Grass> myGrassList = new List<Grass>();
        List<Grass> myGrassDeleteList = new List<Grass>();
        List<GrassParticle> myGrassParticleList = new List<GrassParticle>();
        List<GrassParticle> myGrassParticleDeleteList = new List<GrassParticle>();
        List<Rock> myRockList = new List<Rock>();
        List<Rock> myRockDeleteList = new List<Rock>();
        List<Zombie> myZombieList = new List<Zombie>();
        List<Zombie> myZombieDeleteList = new List<Zombie>();
        List<Explode> myExplodeList = new List<Explode>();
        List<Explode> myExplodeDeleteList = new List<Explode>();
        List<Coin> myCoinList = new List<Coin>();
        List<Coin> myCoinDeleteList = new List<Coin>();
        List<Flower> myFlowerList = new List<Flower>();
        List<Flower> myFlowerDeleteList = new List<Flower>();
        List<Mine> myMineList = new List<Mine>();
        List<Mine> myMineDeleteList = new List<Mine>();

        /// <summary>
        /// INITIALIZE GAME
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";
            // Guide.IsTrialMode and Guide.IsVisible, read in Options, Gameplay and Draw, depend on
            // this gamer services component being registered.
            Components.Add(new GamerServicesComponent(this));
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Fixes the back buffer to the screenWidth by screenHeight playfield in full screen
            // before the components are initialized.
            graphics.PreferredBackBufferWidth = screenWidth;
            graphics.PreferredBackBufferHeight = screenHeight;
            graphics.IsFullScreen = true;
            graphics.ApplyChanges();

            graphics.GraphicsProfile = GraphicsProfile.Reach;

            // Bloom is registered as a component with one of its preset settings and set to show
            // its final combined result.
            bloom = new BloomComponent(this);
            Components.Add(bloom);
            bloom.Settings = BloomSettings.PresetSettings[3];
            bloom.Visible = true;
            bloom.ShowBuffer = BloomComponent.IntermediateBuffer.FinalResult;

            // Only the player is created here; the Video object it plays is built in LoadContent.
            videoPlayer = new VideoPlayer();

            // base.Initialize initializes the registered components and then calls LoadContent, so
            // bloom and all content exist before the first Update.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Load Fonts
            spriteFont1 = Content.Load<SpriteFont>("Text\\SpriteFont1");
            spriteFont2 = Content.Load<SpriteFont>("Text\\SpriteFont2");

            // Load Sound Tracks
            SONGgameplay = Content.Load<Song>("Music\\TheHills");
            // MediaPlayer switches between these two: the menu song when Options, Statistics or a
            // loss begins, and the gameplay song when the Ready-Set-Mow countdown ends.
            SONGmenu = Content.Load<Song>("Music\\Menu");

            // Load Sounds
            FXgameOver = Content.Load<SoundEffect>("Sound\\Game Over 01");
            FXzombieBrains = Content.Load<SoundEffect>("Sound\\ZombieBrains!");
            FXzombieDie1 = Content.Load<SoundEffect>("Sound\\ZombieDie2");
            FXzombieDie2 = Content.Load<SoundEffect>("Sound\\ZombieDie3");
            FXcashRegister = Content.Load<SoundEffect>("Sound\\CashRegister");
            FXbeep = Content.Load<SoundEffect>("Sound\\BEEP");
            FXexplosion = Content.Load<SoundEffect>("Sound\\Explosion");
            FXstartAttempt = Content.Load<SoundEffect>("Sound\\StartAttempt");
            FXstartSuccess = Content.Load<SoundEffect>("Sound\\StartSuccess");
            FXstopEngine = Content.Load<SoundEffect>("Sound\\EngineStop");

            // Load Scream Sounds
            FXscream1 = Content.Load<SoundEffect>("Sound\\Scream1");
            FXscream2 = Content.Load<SoundEffect>("Sound\\Scream2");
            FXscream3 = Content.Load<SoundEffect>("Sound\\Scream3");
            FXscream4 = Content.Load<SoundEffect>("Sound\\Scream4");

            FXalarm02 = Content.Load<SoundEffect>("Sound\\Arcade Alarm 02");
            FXalarm03 = Content.Load<SoundEffect>("Sound\\Arcade Alarm 03");
            FXswitch = Content.Load<SoundEffect>("Sound\\SwitchOn");

            FXengine = Content.Load<SoundEffect>("Sound\\Engine");
            // Both instances come from the same SoundEffect. Looping keeps each running until
            // Stop; the pan puts player 1's engine on the left and player 2's on the right,
            // matching their start positions either side of centre.
            FXplayer1Engine = FXengine.CreateInstance();
            FXplayer2Engine = FXengine.CreateInstance();
            FXplayer1Engine.IsLooped = true;
            FXplayer2Engine.IsLooped = true;
            FXplayer1Engine.Volume = 0.3f;
            FXplayer2Engine.Volume = 0.3f;
            FXplayer1Engine.Pan = -0.5f;
            FXplayer2Engine.Pan = 0.5f;

            FXdeath[1] = Content.Load<SoundEffect>("Sound\\Die1");
            FXdeath[2] = Content.Load<SoundEffect>("Sound\\Die2");
            FXdeath[3] = Content.Load<SoundEffect>("Sound\\Die3");
            FXdeath[4] = Content.Load<SoundEffect>("Sound\\Die4");
            FXdeath[5] = Content.Load<SoundEffect>("Sound\\Die5");

            // Textures
            TEXmine = Content.Load<Texture2D>("Textures\\Mine");
            TEXflowers = Content.Load<Texture2D>("Textures\\Flowers");
            TEXredSpikes = Content.Load<Texture2D>("Textures\\RedSpikes");
            TEXblueSpikes = Content.Load<Texture2D>("Textures\\BlueSpikes");

            // Mower - Explosion
            for (int i = 10; i < 110; i++)
            {
                // The index is appended to a fixed prefix, so i = 10 loads Explosion50010 and i =
                // 109 loads Explosion500109; the loop bounds must match the numbered asset names.
                TEXexplode[i] = Content.Load<Texture2D>("Textures\\Ricochet\\Explosion500" + i);
            }

            // Zombie
            for (int i = 1; i < 30; i++)
            {
                // The number is appended without padding, so i = 1 loads Zombie1_001 and i = 29
                // loads Zombie1_0029.
                TEXzombie[i] = Content.Load<Texture2D>("Textures\\Zombie\\Zombie1_00" + i);
            }

            TEXzombieShadow = Content.Load<Texture2D>("Textures\\Zombie\\ZombieShadow");

            // Menus
            TEXbuttonBar = Content.Load<Texture2D>("Menu\\ButtonBar");
            TXTgameover = Content.Load<Texture2D>("Text\\TXTgameover");
            TXTgrass = Content.Load<Texture2D>("Text\\TXTgrass");
            TXTmow = Content.Load<Texture2D>("Text\\TXTmow");
            TXTready = Content.Load<Texture2D>("Text\\TXTready");
            TXTset = Content.Load<Texture2D>("Text\\TXTset");
            TXTtime = Content.Load<Texture2D>("Text\\TXTtime");
            TXTwork = Content.Load<Texture2D>("Text\\TXTwork");
            TXTp1Win = Content.Load<Texture2D>("Text\\TXTp1Win");
            TXTp2Win = Content.Load<Texture2D>("Text\\TXTp2Win");

            TEXgrassBase = Content.Load<Texture2D>("Textures\\GrassBase");
            TEXgrassLong = Content.Load<Texture2D>("Textures\\GrassLong");
            TEXmower1 = Content.Load<Texture2D>("Textures\\RedMower");
            TEXmower2 = Content.Load<Texture2D>("Textures\\BlueMower");
            TEXgrassParticle = Content.Load<Texture2D>("Textures\\GrassParticle");
            TEXbloodParticle = Content.Load<Texture2D>("Textures\\BloodParticle");
            TEXflowerParticle = Content.Load<Texture2D>("Textures\\FlowerParticle");

            // The title logo texture is wrapped in a Video object for videoPlayer; the Logo state
            // plays it for videoDuration updates.
            titleVideo = new Video(Content.Load<Texture2D>("Menu\\TitleLogo"));

            // Rocks
            TEXrock1 = Content.Load<Texture2D>("Textures\\Rock1");
            TEXrock2 = Content.Load<Texture2D>("Textures\\Rock2");
            TEXrock3 = Content.Load<Texture2D>("Textures\\Rock3");
            TEXcurtain = Content.Load<Texture2D>("Textures\\Curtain");

            // Menu
            TEXmainScreen = Content.Load<Texture2D>("Menu\\MainScreen");
            TEXtitle = Content.Load<Texture2D>("Menu\\Title");
            TEXlevel = Content.Load<Texture2D>("Menu\\TXTlevel");
            TEXtype = Content.Load<Texture2D>("Menu\\TXTgametype");
            TEXmow = Content.Load<Texture2D>("Menu\\TXTmenuMow");
            TEXstatistics = Content.Load<Texture2D>("Menu\\TEXstatistics");

            // Coin
            for (int i = 0; i < 13; i++)
            {
                // i runs 0 to 12, loading coin0 to coin12, the 13 frames that updateCoins cycles
                // through.
                TEXcoin[i] = Content.Load<Texture2D>("Textures\\Coin\\coin" + i);
            }

            // The manager and both players are created only here, so Update and Draw, which
            // dereference them on every call, rely on LoadContent having run first.
            manager = new Manager();
            player1 = new Player();
            player2 = new Player();

            // Starts fully black, so the first screen fades in as Update lowers the curtain alpha.
            manager.curtainColor.A = 255;

            // Songs loop until another MediaPlayer.Play or Stop call replaces them.
            MediaPlayer.IsRepeating = true;
            MediaPlayer.Volume = 0.8f;

            videoPlayer.Volume = 1f;

        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // On every update, in every state, the curtain alpha drops by 2 until it reaches 0, so
            // any state change that sets it back to 255 fades the new screen in. From 255 it takes
            // 127 updates to reach 1, and the next line turns that 1 into 0 at once, so the byte
            // never goes below zero.
            if (manager.curtainColor.A > 1) manager.curtainColor.A -= 2;
            if (manager.curtainColor.A <= 1) manager.curtainColor.A = 0;

            #region MenuVibe
            // A menu rumble pulse. Intensity climbs 0.01 per update while vibeDirection is 1,
            // turns at 0.3 for vibeType 1 or 0.8 for vibeType 2, falls by 0.01, and ends below
            // 0.01 by clearing vibing and resetting the direction to 1. A type 1 pulse lasts about
            // 60 updates and a type 2 pulse about 160. Gameplay drives rumble separately.
            if (manager.vibing == true && (manager.GameState == "Menu" || manager.GameState == "Options" || manager.GameState == "LevelStart"))
            {
                if (manager.vibeDirection == 1)
                {
                    manager.menuVibrationIntensity += 0.01f;
                    if (manager.vibeType == 1)
                    {
                        if (manager.menuVibrationIntensity > 0.3f) manager.vibeDirection = 2;
                    }
                    if (manager.vibeType == 2)
                    {
                        if (manager.menuVibrationIntensity > 0.8f) manager.vibeDirection = 2;
                    }
                }

                if (manager.vibeDirection == 2)
                {
                    manager.menuVibrationIntensity -= 0.01f;
                    if (manager.menuVibrationIntensity < 0.01f)
                    {
                        manager.vibeDirection = 1;
                        manager.menuVibrationIntensity = 0;
                        manager.vibing = false;
                    }
                }

                // playerVibe picks the pads: 1 shakes player 1's pad, 2 player 2's, 3 both.
                if (manager.playerVibe == 1)
                    GamePad.SetVibration(controllingPlayer1, manager.menuVibrationIntensity, manager.menuVibrationIntensity);

                if (manager.playerVibe == 2)
                    GamePad.SetVibration(controllingPlayer2, manager.menuVibrationIntensity, manager.menuVibrationIntensity);

                if (manager.playerVibe == 3)
                {
                    GamePad.SetVibration(controllingPlayer1, manager.menuVibrationIntensity, manager.menuVibrationIntensity);
                    GamePad.SetVibration(controllingPlayer2, manager.menuVibrationIntensity, manager.menuVibrationIntensity);
                }

                // Once the pulse ends, both assigned pads are set to zero, including one that
                // playerVibe didn't cover.
                if (manager.vibing == false)
                {
                    GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                    GamePad.SetVibration(controllingPlayer2, 0f, 0f);
                }
            }
            #endregion

            #region Exit Game
            // The thank-you screen: rumble is held at zero, and a new Start press on either
            // assigned pad plays a sound and exits the game.
            if (manager.GameState == "GameOver")
            {
                GamePadState gamePadState1 = GamePad.GetState(controllingPlayer1);
                GamePadState gamePadState2 = GamePad.GetState(controllingPlayer2);

                GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                // Edge check against the stored earlier state, so only a fresh press exits, not a
                // button already held when this state began.
                if (gamePadState1.IsButtonDown(Buttons.Start) && lastPadState1.IsButtonUp(Buttons.Start))
                {
                    FXzombieBrains.Play();
                    this.Exit();
                }

                if (gamePadState2.IsButtonDown(Buttons.Start) && lastPadState2.IsButtonUp(Buttons.Start))
                {
                    FXzombieBrains.Play();
                    this.Exit();
                }
                lastPadState1 = gamePadState1;
                lastPadState2 = gamePadState2;
            }
            #endregion

            #region Logo Screen
            // Logo Screen
            if (manager.GameState == "Logo")
            {
                // Play is called on every update of this state; videoTimer, not the video's own
                // length, decides when the logo ends.
                videoPlayer.Play(titleVideo);
                videoTimer += 1;

                // At 750 updates the video pauses, the timer resets, and the menu begins behind a
                // fully black curtain.
                if (videoTimer >= videoDuration)
                {
                    videoPlayer.Pause();
                    videoTimer = 0;
                    manager.GameState = "Menu";
                    manager.curtainColor.A = 255;
                }
            }
            #endregion

            #region Menus
            // The Menu state handles controller sign-in through currentMenu: 0 plays an attempt
            // sound and moves to 1; 1 waits for Start presses and slides the title in; 2 slides
            // the title out and, once its X reaches 1300, hands over to Options.
            if (manager.GameState == "Menu")
            {
                #region Exit Game
                // Back on any of the four pads opens the thank-you screen, but only after
                // padThreshold frames in the menu. This keeps a Back press that returned here from
                // also leaving.
                manager.padTimer += 1;
                if (manager.padTimer >= manager.padThreshold)
                {
                    // Polls all four pads directly rather than the assigned ones, since no pad may
                    // be assigned yet.
                    if (GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed)
                    {
                        manager.curtainColor.A = 255;
                        manager.GameState = "GameOver";
                    }

                    if (GamePad.GetState(PlayerIndex.Two).Buttons.Back == ButtonState.Pressed)
                    {
                        manager.curtainColor.A = 255;
                        manager.GameState = "GameOver";
                    }

                    if (GamePad.GetState(PlayerIndex.Three).Buttons.Back == ButtonState.Pressed)
                    {
                        manager.curtainColor.A = 255;
                        manager.GameState = "GameOver";
                    }

                    if (GamePad.GetState(PlayerIndex.Four).Buttons.Back == ButtonState.Pressed)
                    {
                        manager.curtainColor.A = 255;
                        manager.GameState = "GameOver";
                    }
                }
                #endregion

                #region Menu Start Screen
                if (manager.currentMenu == 1)
                {
                    // Get current player or set up controller to use
                    if (manager.players == 0)
                    {
                        // Check which Gamepad Has started first
                        for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; ++playerIndex)
                        {
                            // Every index is checked, so if several pads hold Start in the same
                            // update, the highest index becomes player 1. The first press also
                            // sets playersReady to 1, which enables player 1's A-to-begin check
                            // further down.
                            if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                            {
                                manager.playersReady = 1;
                                controllingPlayer1 = playerIndex;
                                manager.players = 1;
                                FXstartAttempt.Play();
                                FXswitch.Play();

                                manager.vibing = true;
                                manager.vibeType = 1;
                                manager.playerVibe = 1;
                            }
                        }
                    }

                    // Second player has pressed start.
                    if (manager.players == 1)
                    {
                        // Now check what controller is attached.
                        for (PlayerIndex playerIndex = PlayerIndex.One; playerIndex <= PlayerIndex.Four; ++playerIndex)
                        {
                            // Get Controller to check.
                            if (GamePad.GetState(playerIndex).Buttons.Start == ButtonState.Pressed)
                            {
                                // Get Controller
                                controllingPlayer2 = playerIndex;

                                // Make sure player isn't the same as first.
                                if (controllingPlayer2 == controllingPlayer1)
                                {
                                    // This block runs in the same update in which player 1 was
                                    // taken, while that pad still holds Start, so a match with
                                    // controllingPlayer1 is expected and just keeps the one-player
                                    // state; only a Start from a different pad sets playersReady
                                    // to 2.
                                    manager.players = 1;
                                    manager.playersReady = 1;
                                }

                                else
                                {
                                    manager.playersReady = 2;
                                }
                            }
                        }
                    }

                }

                #endregion

                // Player 1's A starts a one-player session only while playersReady is 1, before a
                // second pad has joined; playersReady then drops to 0 so this fires once.
                if (GamePad.GetState(controllingPlayer1).Buttons.A == ButtonState.Pressed && manager.players > 0 && manager.playersReady == 1)
                {
                    manager.playersReady = 0;
                    manager.currentMenu = 2;
                    FXstartSuccess.Play();
                    MediaPlayer.Play(SONGmenu);

                    manager.vibing = true;
                    manager.vibeType = 2;
                    manager.playerVibe = 1;
                }

                // A second pad has joined: the session becomes two-player, both pads get the
                // stronger pulse (vibeType 2 with playerVibe 3), and the menu moves to its
                // slide-out stage.
                if (manager.playersReady == 2)
                {
                    manager.playersReady = 0;
                    manager.players = 2;
                    FXswitch.Play();
                    FXstartSuccess.Play();
                    MediaPlayer.Play(SONGmenu);
                    manager.currentMenu = 2;

                    manager.vibing = true;
                    manager.vibeType = 2;
                    manager.playerVibe = 3;
                }

                // The prompt's RGB bytes each rise by 2 per update and wrap past 255 back to low
                // values, so the text keeps ramping from dark to white; for example 254 + 2 wraps
                // to 0.
                manager.startText.R += 2;
                manager.startText.G += 2;
                manager.startText.B += 2;

                // Options' Back and B reset currentMenu to 0, so returning here replays the
                // attempt sound once and restarts the slide-in at stage 1.
                if (manager.currentMenu == 0)
                {
                    manager.currentMenu = 1;
                    FXstartAttempt.Play();
                }

                if (manager.currentMenu == 1)
                {
                    // Slides the title left by 13 per update until its X is no longer above 300,
                    // and moves the prompt up by 4 per update until its Y is no longer above 500.
                    if (manager.zombieTextPos.X > 300)
                        manager.zombieTextPos.X -= 13;

                    if (manager.startTextPos.Y > 500)
                        manager.startTextPos.Y -= 4;
                }

                // Slide-out: the title moves right by 13 and the prompt down by 4 per update;
                // Options opens as soon as the title's X reaches 1300, whether or not the prompt
                // has finished moving.
                if (manager.currentMenu == 2)
                {
                    if (manager.zombieTextPos.X < 1300)
                        manager.zombieTextPos.X += 13;

                    if (manager.startTextPos.Y < 800)
                        manager.startTextPos.Y += 4;

                    if (manager.zombieTextPos.X >= 1300)
                    {
                        manager.curtainColor.A = 255;
                        manager.GameState = "Options";
                    }

                }
            }
            #endregion

            #region Options Menu
            // Options reads only the two assigned pads, and either may drive it. currentItem
            // selects the row (1 game type, 2 level, 3 start), gameType the mode (1 campaign, 2
            // cooperative, 3 mow-off), and level the starting level.
            if (manager.GameState == "Options")
            {
                GamePadState gamePadState1 = GamePad.GetState(controllingPlayer1);
                GamePadState gamePadState2 = GamePad.GetState(controllingPlayer2);

                #region Back
                // Input is ignored unless a session exists; the wrap-around checks after this
                // block still run on every update.
                if (manager.players > 0)
                {
                    if ((gamePadState1.IsButtonDown(Buttons.Back) && lastPadState1.IsButtonUp(Buttons.Back))
                        || (gamePadState2.IsButtonDown(Buttons.Back) && lastPadState2.IsButtonUp(Buttons.Back)))
                    {
                        // Resetting players and currentMenu to 0 restarts sign-in and the title
                        // slide-in, and padTimer 0 restarts the Menu's delay before its own Back
                        // check.
                        manager.padTimer = 0;
                        manager.players = 0;
                        manager.currentMenu = 0;
                        manager.currentItem = 1;
                        manager.curtainColor.A = 255;
                        manager.GameState = "Menu";
                    }

                    if ((gamePadState1.IsButtonDown(Buttons.B) && lastPadState1.IsButtonUp(Buttons.B))
                        || (gamePadState2.IsButtonDown(Buttons.B) && lastPadState2.IsButtonUp(Buttons.B)))
                    {
                        manager.padTimer = 0;
                        manager.players = 0;
                        manager.currentMenu = 0;
                        manager.currentItem = 1;
                        manager.curtainColor.A = 255;
                        manager.GameState = "Menu";
                    }
                    #endregion

                    #region Select
                    if ((gamePadState1.IsButtonDown(Buttons.A) && lastPadState1.IsButtonUp(Buttons.A))
                        || (gamePadState2.IsButtonDown(Buttons.A) && lastPadState2.IsButtonUp(Buttons.A)))
                    {
                        // Start is accepted only for these combinations: campaign at any level, or
                        // levels 1 to 3 in trial mode; cooperative only with two players, under
                        // the same trial limit; mow-off only with two players and never in trial
                        // mode. The inner lines map gameType to the GameType string, which must be
                        // set before initializeLevel because that method reads it to halve
                        // cooperative time.
                        if (manager.currentItem == 3)
                        {
                            if (manager.gameType == 1 && !Guide.IsTrialMode)
                            {
                                manager.curtainColor.A = 255;
                                if (manager.gameType == 1) manager.GameType = "1player";
                                if (manager.gameType == 2) manager.GameType = "2player";
                                if (manager.gameType == 3) manager.GameType = "Mowoff";
                                initializeLevel();
                                manager.GameState = "LevelStart";
                            }

                            if (manager.gameType == 1 && Guide.IsTrialMode && manager.level < 4)
                            {
                                manager.curtainColor.A = 255;
                                if (manager.gameType == 1) manager.GameType = "1player";
                                if (manager.gameType == 2) manager.GameType = "2player";
                                if (manager.gameType == 3) manager.GameType = "Mowoff";
                                initializeLevel();
                                manager.GameState = "LevelStart";
                            }

                            if (manager.gameType == 2 && manager.players == 2 && !Guide.IsTrialMode)
                            {
                                manager.curtainColor.A = 255;
                                if (manager.gameType == 1) manager.GameType = "1player";
                                if (manager.gameType == 2) manager.GameType = "2player";
                                if (manager.gameType == 3) manager.GameType = "Mowoff";
                                initializeLevel();
                                manager.GameState = "LevelStart";
                            }

                            if (manager.gameType == 2 && manager.players == 2 && Guide.IsTrialMode && manager.level < 4)
                            {
                                manager.curtainColor.A = 255;
                                if (manager.gameType == 1) manager.GameType = "1player";
                                if (manager.gameType == 2) manager.GameType = "2player";
                                if (manager.gameType == 3) manager.GameType = "Mowoff";
                                initializeLevel();
                                manager.GameState = "LevelStart";
                            }

                            if (manager.gameType == 3 && manager.players == 2 && !Guide.IsTrialMode)
                            {
                                manager.curtainColor.A = 255;
                                if (manager.gameType == 1) manager.GameType = "1player";
                                if (manager.gameType == 2) manager.GameType = "2player";
                                if (manager.gameType == 3) manager.GameType = "Mowoff";
                                initializeLevel();
                                manager.GameState = "LevelStart";
                            }

                        }
                    }

                    // A stick move counts as a press only when the stick crosses the ±0.2 line
                    // since the stored state, so holding it steps once. Left and right change
                    // gameType on row 1 (wrapped further down) or level on row 2, kept within 1 to
                    // 20; the D-pad blocks below do the same.
                    if (gamePadState1.ThumbSticks.Left.X < -0.2f && lastPadState1.ThumbSticks.Left.X > -0.2f
                        || gamePadState2.ThumbSticks.Left.X < -0.2f && lastPadState2.ThumbSticks.Left.X > -0.2f)
                    {
                        if (manager.currentItem == 1)
                        {
                            FXswitch.Play();
                            manager.gameType -= 1;
                        }

                        if (manager.currentItem == 2)
                        {
                            FXswitch.Play();
                            if (manager.level > 1) manager.level -= 1;
                        }
                    }

                    if (gamePadState1.ThumbSticks.Left.X > 0.2f && lastPadState1.ThumbSticks.Left.X < 0.2f
                        || gamePadState2.ThumbSticks.Left.X > 0.2f && lastPadState2.ThumbSticks.Left.X < 0.2f)
                    {
                        if (manager.currentItem == 1)
                        {
                            FXswitch.Play();
                            manager.gameType += 1;
                        }

                        if (manager.currentItem == 2)
                        {
                            FXswitch.Play();
                            if (manager.level < 20) manager.level += 1;
                        }
                    }

                    if ((gamePadState1.IsButtonDown(Buttons.DPadLeft) && lastPadState1.IsButtonUp(Buttons.DPadLeft)) ||
                        (gamePadState2.IsButtonDown(Buttons.DPadLeft) && lastPadState2.IsButtonUp(Buttons.DPadLeft)))
                    {
                        if (manager.currentItem == 1)
                        {
                            FXswitch.Play();
                            manager.gameType -= 1;
                        }

                        if (manager.currentItem == 2)
                        {
                            FXswitch.Play();
                            if (manager.level > 1) manager.level -= 1;
                        }
                    }

                    if ((gamePadState1.IsButtonDown(Buttons.DPadRight) && lastPadState1.IsButtonUp(Buttons.DPadRight)) ||
                        (gamePadState2.IsButtonDown(Buttons.DPadRight) && lastPadState2.IsButtonUp(Buttons.DPadRight)))
                    {
                        if (manager.currentItem == 1)
                        {
                            FXswitch.Play();
                            manager.gameType += 1;
                        }

                        if (manager.currentItem == 2)
                        {
                            FXswitch.Play();
                            if (manager.level < 20) manager.level += 1;
                        }
                    }

                    // Up on the stick or D-pad moves to the previous row and down to the next; the
                    // row number wraps further down.
                    if (gamePadState1.ThumbSticks.Left.Y > 0.2f && lastPadState1.ThumbSticks.Left.Y < 0.2f ||
                        gamePadState2.ThumbSticks.Left.Y > 0.2f && lastPadState2.ThumbSticks.Left.Y < 0.2f)
                    {
                        FXswitch.Play();
                        manager.currentItem -= 1;
                    }

                    if (gamePadState1.ThumbSticks.Left.Y < -0.2f && lastPadState1.ThumbSticks.Left.Y > -0.2f ||
                        gamePadState2.ThumbSticks.Left.Y < -0.2f && lastPadState2.ThumbSticks.Left.Y > -0.2f)
                    {
                        FXswitch.Play();
                        manager.currentItem += 1;
                    }

                    if ((gamePadState1.IsButtonDown(Buttons.DPadDown) && lastPadState1.IsButtonUp(Buttons.DPadDown)) ||
                        (gamePadState2.IsButtonDown(Buttons.DPadDown) && lastPadState2.IsButtonUp(Buttons.DPadDown)))
                    {
                        FXswitch.Play();
                        manager.currentItem += 1;
                    }

                    if ((gamePadState1.IsButtonDown(Buttons.DPadUp) && lastPadState1.IsButtonUp(Buttons.DPadUp)) ||
                        (gamePadState2.IsButtonDown(Buttons.DPadUp) && lastPadState2.IsButtonUp(Buttons.DPadUp)))
                    {
                        FXswitch.Play();
                        manager.currentItem -= 1;
                    }


                }
                // These wraps run after input and outside the session check: row 4 becomes 1 and
                // row 0 becomes 3, and gameType wraps the same way, so one step left from campaign
                // lands on mow-off.
                if (manager.currentItem > 3)
                    manager.currentItem = 1;

                if (manager.currentItem < 1)
                    manager.currentItem = 3;

                if (manager.gameType > 3)
                    manager.gameType = 1;

                if (manager.gameType < 1)
                    manager.gameType = 3;


                // Stored for the next update's edge checks; this runs even while no session
                // exists.
                lastPadState1 = gamePadState1;
                lastPadState2 = gamePadState2;
                #endregion
            }
            #endregion

            #region Pausing Game
            // Checked in every state, though only Gameplay sets gamePaused. The curtain is forced
            // to alpha 150 after the fade at the top of Update has run, so the playfield stays
            // dimmed while paused and fades from 150 once play resumes.
            if (manager.gamePaused == true)
            {
                manager.curtainColor.A = 150;

                GamePadState gamePadState1 = GamePad.GetState(controllingPlayer1);
                GamePadState gamePadState2 = GamePad.GetState(controllingPlayer2);

                // Rumble is cut on every paused update, so a pad left shaking by a collision
                // stops.
                GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                // padTimer was reset to 0 when the game paused, so Back and Start are ignored for
                // padThreshold updates, and together with the edge checks this keeps the Start
                // press that paused the game from resuming it.
                manager.padTimer += 1;
                if (manager.padTimer >= manager.padThreshold)
                {
                    // Back abandons the level as a loss: endCondition 2 makes A on the Statistics
                    // screen retry the same level, and the menu song starts.
                    if (gamePadState1.IsButtonDown(Buttons.Back) && lastPadState1.IsButtonUp(Buttons.Back))
                    {
                        manager.gamePaused = false;
                        if (manager.gameType == 2) FXplayer2Engine.Stop();
                        manager.winScale = 1f;
                        manager.winColor.A = 255;
                        manager.endCondition = 2;
                        manager.curtainColor.A = 255;
                        manager.GameState = "Statistics";
                        manager.padTimer = 0;
                        MediaPlayer.Play(SONGmenu);
                    }

                    if (gamePadState2.IsButtonDown(Buttons.Back) && lastPadState2.IsButtonUp(Buttons.Back))
                    {
                        manager.gamePaused = false;
                        if (manager.gameType == 2) FXplayer2Engine.Stop();
                        manager.winScale = 1f;
                        manager.winColor.A = 255;
                        manager.endCondition = 2;
                        manager.curtainColor.A = 255;
                        manager.GameState = "Statistics";
                        manager.padTimer = 0;
                        MediaPlayer.Play(SONGmenu);
                    }

                    // Start resumes play: player 1's engine restarts, and player 2's too in modes
                    // 2 and 3.
                    if (gamePadState1.IsButtonDown(Buttons.Start) && lastPadState1.IsButtonUp(Buttons.Start))
                    {
                        FXplayer1Engine.Play();
                        if (manager.gameType == 2 || manager.gameType == 3)
                        {
                            FXplayer2Engine.Play();
                        }
                        FXswitch.Play();
                        manager.padTimer = 0;
                        manager.gamePaused = false;
                    }

                    if (gamePadState2.IsButtonDown(Buttons.Start) && lastPadState2.IsButtonUp(Buttons.Start))
                    {
                        FXplayer1Engine.Play();
                        if (manager.gameType == 2 || manager.gameType == 3)
                        {
                            FXplayer2Engine.Play();
                        }
                        FXswitch.Play();

                        manager.padTimer = 0;
                        manager.gamePaused = false;
                    }

                }

                lastPadState1 = gamePadState1;
                lastPadState2 = gamePadState2;
            }
            #endregion

            #region Level Start
            // A Ready-Set-Mow countdown driven by currentText: 0 sets up, 1 to 3 each fade one
            // word in by 3 alpha per update while startScale grows by 0.01, and 4 starts Gameplay.
            // Each word takes 85 updates (85 × 3 = 255, which passes the 253 test) and ends at
            // scale 1.85, so the countdown lasts about 255 updates.
            if (manager.GameState == "LevelStart")
            {
                if (manager.currentText == 0)
                {
                    manager.readyColor.A = 0;
                    manager.setColor.A = 0;
                    manager.mowColor.A = 0;
                    manager.startScale = 1f;
                    manager.currentText = 1;
                    FXstartAttempt.Play();

                    // Each stage change sends a rumble pulse to player 1's pad in the campaign or
                    // to both pads otherwise; the change into the Mow stage uses the stronger
                    // vibeType 2.
                    if (manager.gameType == 1)
                    {
                        manager.vibeType = 1;
                        manager.vibeDirection = 1;
                        manager.vibing = true;
                        manager.playerVibe = 1;
                    }              

                    if (manager.gameType == 2 || manager.gameType == 3)
                    {
                        manager.vibeType = 1;
                        manager.vibeDirection = 1;
                        manager.vibing = true;
                        manager.playerVibe = 3;
                    }

                }

                if (manager.currentText == 1)
                {
                    manager.startScale += 0.01f;
                    manager.readyColor.A += 3;

                    // Testing for 253 or more still ends on the update that reaches 255; the alpha
                    // is cleared so the word is hidden while the next one fades in.
                    if (manager.readyColor.A >= 253)
                    {
                        FXstartAttempt.Play();

                        if (manager.gameType == 1)
                        {
                            manager.vibeType = 1;
                            manager.vibeDirection = 1;
                            manager.vibing = true;
                            manager.playerVibe = 1;
                        }

                        if (manager.gameType == 2 || manager.gameType == 3)
                        {
                            manager.vibeType = 1;
                            manager.vibeDirection = 1;
                            manager.vibing = true;
                            manager.playerVibe = 3;
                        }

                        manager.startScale = 1f;
                        manager.currentText = 2;
                        manager.readyColor.A = 0;
                    }
                }

                if (manager.currentText == 2)
                {
                    manager.startScale += 0.01f;
                    manager.setColor.A += 3;

                    if (manager.setColor.A >= 253)
                    {
                        FXstartAttempt.Play();

                        if (manager.gameType == 1)
                        {
                            manager.vibeType = 2;
                            manager.vibeDirection = 1;
                            manager.vibing = true;
                            manager.playerVibe = 1;
                        }

                        if (manager.gameType == 2 || manager.gameType == 3)
                        {
                            manager.vibeType = 2;
                            manager.vibeDirection = 1;
                            manager.vibing = true;
                            manager.playerVibe = 3;
                        }

                        FXstartSuccess.Play();
                        manager.startScale = 1f;
                        manager.currentText = 3;
                        manager.setColor.A = 0;
                    }
                }

                if (manager.currentText == 3)
                {
                    manager.startScale += 0.01f;
                    manager.mowColor.A += 3;

                    if (manager.mowColor.A >= 253)
                    {
                        manager.startScale = 1f;
                        manager.currentText = 4;
                        manager.mowColor.A = 0;
                    }
                }

                // currentText goes back to 0 so the next level's countdown starts from setup; the
                // engines start here, player 2's only in the two-player modes.
                if (manager.currentText == 4)
                {
                    manager.startScale = 1f;
                    manager.mowColor.A = 0;
                    manager.currentText = 0;
                    MediaPlayer.Play(SONGgameplay);
                    manager.GameState = "Gameplay";
                    FXplayer1Engine.Play();
                    if (manager.gameType == 2 || manager.gameType == 3) FXplayer2Engine.Play();
                }
            }
            #endregion

            #region Gameplay
            // One simulation step per update while not paused: end-of-level checks first, then
            // input and movement for both mowers, then the entity updates.
            if (manager.GameState == "Gameplay" && manager.gamePaused != true)
            {
                // Opening the system guide pauses the game and stops the engines, just as Start
                // does.
                if (Guide.IsVisible == true)
                {
                    FXplayer1Engine.Stop();
                    if (manager.gameType == 2 || manager.gameType == 3) FXplayer2Engine.Stop();
                    manager.gamePaused = true;
                }

                // Recomputed each step from levelGrass, which updateGrass lowers per tile removed,
                // minus the flower and rock counts. On level 2, for example, 612 tiles, 16 flowers
                // and 10 rocks give 586 at the start, and the level is won once fewer than 5
                // remain, that is once levelGrass drops below 31.
                manager.grassRemaining = manager.levelGrass - manager.levelFlowers - manager.levelRocks;

                #region Check For Cursed Level
                if (manager.gameType == 1 || manager.gameType == 2)
                {
                    // Campaign modes fail once both mowers together have cut more than 5 flowers;
                    // the counts are zeroed so the failure sound plays once, and winner 4 starts
                    // the game-over fade further down.
                    if ((player1.flowersMowed + player2.flowersMowed) > 5)
                    {
                        player1.flowersMowed = 0;
                        player2.flowersMowed = 0;
                        FXgameOver.Play();
                        manager.winner = 4;
                    }
                }
                #endregion

                #region Zombies
                // Create New Zombie
                int newZombie;
                // Next(1, zombies) returns 1 to zombies − 1, so matching 10 gives a spawn chance
                // of 1 in zombies − 1 per update: 1 in 1299 on level 1, 1 in 249 on level 20.
                newZombie = randomizer.Next(1, manager.zombies);

                // Check if new zombie should be created
                if (newZombie == 10)
                {
                    zombie = new Zombie();

                    int spawnLocation;
                    // Next(1, 5) gives 1 to 4, one value per edge; each new zombie starts beyond
                    // that edge at a random point along it.
                    spawnLocation = randomizer.Next(1, 5);

                    // Left of map
                    if (spawnLocation == 1)
                    {
                        zombie.position.X = -250;
                        zombie.position.Y = randomizer.Next(0, screenHeight);
                    }

                    // Right of map
                    if (spawnLocation == 2)
                    {
                        zombie.position.X = 1510;
                        zombie.position.Y = randomizer.Next(0, screenHeight);
                    }

                    // Top of map
                    if (spawnLocation == 3)
                    {
                        zombie.position.X = randomizer.Next(0, screenWidth);
                        zombie.position.Y = -250;
                    }

                    // Bottom of map
                    if (spawnLocation == 4)
                    {
                        zombie.position.X = randomizer.Next(0, screenWidth);
                        zombie.position.Y = 1070;
                    }

                    // number only keeps the AI loop from comparing a zombie with itself; two
                    // zombies that draw the same number also skip each other there.
                    zombie.number = randomizer.Next(1, 100000);
                    // Next(10, 20) gives 10 to 19, so speed runs from 10/15 ≈ 0.67 to 19/15 ≈ 1.27
                    // pixels per update.
                    zombie.speed = randomizer.Next(10, 20) / 15f;

                    myZombieList.Add(zombie);

                }
                #endregion

                #region Engine Pitch
                // Pitch follows speed: a mower at rest plays at the base pitch, and one at speed
                // 1.3 plays 0.5 higher.
                FXplayer1Engine.Pitch = player1.speed / 2.6f;
                FXplayer2Engine.Pitch = player2.speed / 2.6f;
                #endregion

                #region Mow-Off Conditions
                // Mow-off ends when a mower dies, or when one mower's count exceeds the other's
                // plus every tile still standing, so the trailing mower can't catch up. With 292
                // tiles left, 320 against 0 wins for player 1, while 300 against 10 with 302 left
                // does not, since 300 is not above 312.
                if (manager.gameType == 3)
                {
                    if (player2.isAlive == false)
                    {
                        manager.winner = 1;
                    }

                    if (player1.isAlive == false)
                    {
                        manager.winner = 2;
                    }

                    if (player1.mowed > (myGrassList.Count + player2.mowed))
                    {
                        manager.winner = 1;
                    }

                    if (player2.mowed > (myGrassList.Count + player1.mowed))
                    {
                        manager.winner = 2;
                    }

                    // The winner banner loses one alpha and gains 0.01 scale per update; after 255
                    // updates the alpha reaches 0, and the game stops both engines, plays the menu
                    // song and opens Statistics.
                    if (manager.winner == 1 || manager.winner == 2)
                    {
                        manager.winColor.A -= 1;
                        manager.winScale += 0.01f;

                        if (manager.winColor.A <= 0)
                        {
                            FXplayer1Engine.Stop();
                            FXplayer2Engine.Stop();
                            manager.winScale = 1f;
                            manager.winColor.A = 255;
                            manager.curtainColor.A = 255;
                            manager.padTimer = 0;
                            manager.GameState = "Statistics";

                            MediaPlayer.Play(SONGmenu);
                        }
                    }
                }
                #endregion

                #region Single Player Conditions
                // In the campaign, player 1's death is a loss; in cooperative, both mowers must be
                // dead.
                if (manager.gameType == 1)
                {
                    if (player1.isAlive == false)
                    {
                        manager.winner = 4;
                    }

                }
                #endregion

                #region Cooperative Conditions
                if (manager.gameType == 2)
                {
                    if (player1.isAlive == false && player2.isAlive == false)
                    {
                        manager.winner = 4;
                    }
                }
                #endregion

                #region Time and Grass Conditions
                if (manager.gameType == 1 || manager.gameType == 2)
                {
                    // SUCCESS!  Finished mow!
                    if (manager.grassRemaining < 5)
                    {
                        FXplayer1Engine.Stop();
                        if (manager.gameType == 2) FXplayer2Engine.Stop();
                        manager.winScale = 1f;
                        manager.winColor.A = 255;
                        manager.endCondition = 1;
                        manager.curtainColor.A = 255;
                        manager.GameState = "Statistics";
                        manager.padTimer = 0;
                        MediaPlayer.Play(SONGmenu);
                    }

                    // CHECK FOR TIME
                    manager.splitsRemaining--;
                    // splitsRemaining counts updates within a second: every 60 updates it refills
                    // and secondsRemaining drops by one, with a quiet beep on each tick once 10 or
                    // fewer seconds remain.
                    if (manager.splitsRemaining == 0)
                    {
                        if (manager.secondsRemaining <= 10)
                        {
                            FXbeep.Play(0.8f, 0.5f, 0f);
                        }

                        manager.splitsRemaining = 60;
                        manager.secondsRemaining--;
                    }

                    // Time runs out on the update where secondsRemaining is 0 and the split
                    // counter has fallen to 1; setting −1 stops this from matching again, so the
                    // game-over sound plays once.
                    if (manager.secondsRemaining == 0 && manager.splitsRemaining <= 1)
                    {
                        manager.secondsRemaining = -1;
                        FXgameOver.Play();
                        manager.winner = 4;
                    }

                    // Losses from the timer, a campaign death or too many flowers share this fade:
                    // 255 updates of falling alpha and growing scale, then the engines stop,
                    // rumble is cleared, and Statistics opens with endCondition 2.
                    if (manager.winner == 4)
                    {
                        manager.winColor.A -= 1;
                        manager.winScale += 0.01f;

                        if (manager.winColor.A <= 0)
                        {
                            FXstopEngine.Play();
                            FXplayer1Engine.Stop();
                            if (manager.gameType == 2) FXplayer2Engine.Stop();
                            MediaPlayer.Play(SONGmenu);
                            GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                            GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                            manager.winScale = 1f;
                            manager.winColor.A = 255;
                            manager.endCondition = 2;
                            manager.curtainColor.A = 255;
                            manager.GameState = "Statistics";
                            manager.padTimer = 0;
                        }

                    }
                }
                #endregion

                #region Input
                // Keyboard
                KeyboardState keyState = Keyboard.GetState();

                // Controllers
                GamePadState gamePadState1 = GamePad.GetState(controllingPlayer1);
                GamePadState gamePadState2 = GamePad.GetState(controllingPlayer2);

                // Controls Rumble
                if (manager.p1VibeD > 0)
                {
                    // Collision rumble: updateZombies sets p1VibeD, and this holds the pad at
                    // p1Vibe, counting down one update at a time until it reaches 0.
                    manager.p1VibeD -= 1;
                    GamePad.SetVibration(controllingPlayer1, manager.p1Vibe, manager.p1Vibe);
                }
                else GamePad.SetVibration(controllingPlayer1, 0f, 0f);

                // Player 2's idle branch skips zeroing when both players share a pad, so it can't
                // cancel player 1's rumble on that pad in the same update.
                if (manager.p2VibeD > 0)
                {
                    manager.p2VibeD -= 1;
                    GamePad.SetVibration(controllingPlayer2, manager.p2Vibe, manager.p2Vibe);
                }
                else if (controllingPlayer2 != controllingPlayer1) GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                // A dead mower's pad is silenced regardless of any rumble time left.
                if (player1.isAlive == false) GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                if (player2.isAlive == false && controllingPlayer2 != controllingPlayer1) GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                // Pause uses plain IsButtonDown with padTimer as the debounce: Start is ignored
                // until padThreshold updates after the last reset, and pausing resets it again.
                manager.padTimer += 1;
                if (manager.padTimer >= manager.padThreshold)
                {
                    // Check Pause Status
                    if (gamePadState1.IsButtonDown(Buttons.Start) || gamePadState2.IsButtonDown(Buttons.Start))
                    {
                        FXplayer1Engine.Stop();
                        if (manager.gameType == 2 || manager.gameType == 3)
                        {
                            FXplayer2Engine.Stop();
                        }
                        manager.padTimer = 0;
                        FXswitch.Play();
                        manager.gamePaused = true;
                    }
                }

                #region Player 1 Controls
                // Mower physics: the mower first moves along its heading by its current speed,
                // then this update's brake, turn, throttle and drag apply, so input shows on the
                // next move. Speed goes negative by braking toward reverseSpeed or by a rock
                // bounce, and the drag line further down pulls negative speed back toward 0.
                if (player1.isAlive != false)
                {
                    // Move Mower Forward
                    player1.position.X += (float)Math.Cos(player1.rotation) * player1.speed;
                    player1.position.Y += (float)Math.Sin(player1.rotation) * player1.speed;

                    // Slow Down Deceleration
                    if (gamePadState1.IsButtonDown(Buttons.B) || gamePadState1.IsButtonDown(Buttons.LeftTrigger))
                    {
                        if (player1.speed > player1.reverseSpeed)
                            player1.speed -= 0.05f;
                    }

                    // Turn Mower
                    if (player1.speed > 0)
                    {
                        // Steering works only while moving forward; the stick's X, scaled by
                        // turnSpeed, is added to the heading in radians.
                        player1.rotation += (gamePadState1.ThumbSticks.Left.X) * player1.turnSpeed;
                    }

                    // Speed Up
                    if (gamePadState1.IsButtonDown(Buttons.A) || gamePadState1.IsButtonDown(Buttons.RightTrigger))
                    {
                        if (player1.speed < player1.topSpeed)
                            player1.speed += player1.acceleration;
                    }

                    // Decelerate If Let Go
                    if (gamePadState1.IsButtonUp(Buttons.A) && gamePadState1.IsButtonUp(Buttons.RightTrigger))
                    {
                        if (player1.speed > 0)
                            player1.speed -= player1.deceleration;
                    }

                    if (player1.speed < 0)
                        player1.speed += player1.deceleration;

                    // Boundaries
                    if (player1.position.Y < 0) player1.position.Y = 0;
                    // Keeps the mower's position inside the screen rectangle.
                    if (player1.position.Y > screenHeight) player1.position.Y = screenHeight;
                    if (player1.position.X < 0) player1.position.X = 0;
                    if (player1.position.X > screenWidth) player1.position.X = screenWidth;

                    // Dims HUD labels when the mower is near: the red score at (335, 100), the
                    // blue score at (1025, 100) and the grass counter at bottom centre. Player 1's
                    // block restores full alpha when away and player 2's block only dims, so in
                    // this order either mower can dim a label.
                    if (Vector2.Distance(player1.position, new Vector2(335, 100)) < 150)
                    {
                        manager.redText.A = 80;
                    }
                    else manager.redText.A = 255;

                    if (Vector2.Distance(player1.position, new Vector2(1025, 100)) < 150)
                    {
                        manager.blueText.A = 80;
                    }
                    else manager.blueText.A = 255;

                    if (Vector2.Distance(player1.position, new Vector2(screenWidth / 2 - 50, screenHeight - 100)) < 150)
                    {
                        manager.grassText.A = 80;
                    }
                    else manager.grassText.A = 255;

                    // DEATH
                    if (player1.health < 0)
                    {
                        // Health starts at 100 and drops by 1 per update of unpowered slow
                        // contact, so death comes after 101 such updates. A random scream comes
                        // from Next(1, 5), 1 to 4, an explosion is left at the mower, and the
                        // mower is parked at (5000, 5000) so distance checks against zombies and
                        // rocks no longer reach it.
                        FXplayer1Engine.Stop();

                        // Play Random Scream
                        int scream;
                        scream = randomizer.Next(1, 5);

                        if (scream == 1) FXscream1.Play();
                        if (scream == 2) FXscream2.Play();
                        if (scream == 3) FXscream3.Play();
                        if (scream == 4) FXscream4.Play();

                        player1.isAlive = false;
                        FXexplosion.Play();

                        explode = new Explode();
                        explode.position = player1.position;
                        explode.rotation = player1.rotation;
                        myExplodeList.Add(explode);

                        player1.position = new Vector2(5000, 5000);
                    }
                }

                #endregion

                #region Player 2 Controls
                // The same rules with gamePadState2; in the campaign player2.isAlive is false, so
                // this block is skipped.
                if (player2.isAlive != false)
                {

                    // Move Mower Forward
                    player2.position.X += (float)Math.Cos(player2.rotation) * player2.speed;
                    player2.position.Y += (float)Math.Sin(player2.rotation) * player2.speed;

                    // Slow Down Deceleration
                    if (gamePadState2.IsButtonDown(Buttons.B) || gamePadState2.IsButtonDown(Buttons.LeftTrigger))
                    {
                        if (player2.speed > player2.reverseSpeed)
                            player2.speed -= 0.05f;
                    }

                    // Turn Mower
                    if (player2.speed > 0)
                    {
                        player2.rotation += (gamePadState2.ThumbSticks.Left.X) * player2.turnSpeed;
                    }

                    // Speed Up
                    if (gamePadState2.IsButtonDown(Buttons.A) || gamePadState2.IsButtonDown(Buttons.RightTrigger))
                    {
                        if (player2.speed < player2.topSpeed)
                            player2.speed += player2.acceleration;
                    }

                    // Decelerate If Let Go
                    if (gamePadState2.IsButtonUp(Buttons.A) && gamePadState2.IsButtonUp(Buttons.RightTrigger))
                    {
                        if (player2.speed > 0)
                            player2.speed -= player2.deceleration;
                    }

                    if (player2.speed < 0)
                        player2.speed += player2.deceleration;

                    // Boundaries
                    if (player2.position.Y < 0) player2.position.Y = 0;
                    if (player2.position.Y > screenHeight) player2.position.Y = screenHeight;
                    if (player2.position.X < 0) player2.position.X = 0;
                    if (player2.position.X > screenWidth) player2.position.X = screenWidth;

                    if (Vector2.Distance(player2.position, new Vector2(335, 100)) < 150)
                    {
                        manager.redText.A = 80;
                    }

                    if (Vector2.Distance(player2.position, new Vector2(1025, 100)) < 150)
                    {
                        manager.blueText.A = 80;
                    }

                    if (Vector2.Distance(player2.position, new Vector2(screenWidth / 2 - 50, screenHeight - 100)) < 150)
                    {
                        manager.grassText.A = 80;
                    }

                    // DEATH
                    if (player2.health < 0)
                    {
                        FXplayer2Engine.Stop();

                        // Play Random Scream
                        int scream;
                        scream = randomizer.Next(1, 5);

                        if (scream == 1) FXscream1.Play();
                        if (scream == 2) FXscream2.Play();
                        if (scream == 3) FXscream3.Play();
                        if (scream == 4) FXscream4.Play();

                        player2.isAlive = false;
                        FXexplosion.Play();
                        explode = new Explode();
                        explode.position = player2.position;
                        explode.rotation = player2.rotation;
                        myExplodeList.Add(explode);
                        player2.position = new Vector2(5000, 5000);
                    }
                }
                #endregion

                #region Check Silver Coins
                // Five silver coins grant the spiked power-up, which lasts powerUpThreshold
                // updates; the count resets when it reaches 5.
                if (player1.silverCoin == 5)
                {
                    player1.silverCoin = 0;
                    player1.powerUp = 1;
                    player1.powerUpTimer = 0;
                }

                if (player2.silverCoin == 5)
                {
                    player2.silverCoin = 0;
                    player2.powerUp = 1;
                    player2.powerUpTimer = 0;
                }

                // Counts the power-up's length one update at a time and ends it with an alarm at
                // the threshold; collecting five more while it is active resets the timer to 0,
                // extending it.
                if (player1.powerUp == 1)
                {
                    player1.powerUpTimer += 1;

                    if (player1.powerUpTimer >= player1.powerUpThreshold)
                    {
                        player1.powerUp = 0;
                        FXalarm03.Play();
                    }


                }

                if (player2.powerUp == 1)
                {
                    player2.powerUpTimer += 1;

                    if (player2.powerUpTimer >= player2.powerUpThreshold)
                    {
                        player2.powerUp = 0;
                        FXalarm03.Play();
                    }
                }
                #endregion

                #region Check Gold Coins
                // Two gold coins drop a mine at the mower's position and heading, and the count
                // resets.
                if (player1.goldCoin == 2)
                {
                    FXbeep.Play();
                    mine = new Mine();
                    mine.position = player1.position;
                    mine.rotation = player1.rotation;
                    myMineList.Add(mine);
                    player1.goldCoin = 0;
                }

                if (player2.goldCoin == 2)
                {
                    FXbeep.Play();
                    mine = new Mine();
                    mine.position = player2.position;
                    mine.rotation = player2.rotation;
                    myMineList.Add(mine);
                    player2.goldCoin = 0;
                }
                #endregion

                // Update Each Class
                updateMines();
                spawnCoins();
                updateCoins();
                updateFlowers();
                updateGrass();
                updateGrassParticles();
                updateRocks();
                updateZombies();
                updateExplosions();

                #endregion

            }
            #endregion

            #region Statistic Screen
            // Results screen after a level: Back or B return to the Menu, and A continues. Plain
            // IsButtonDown is used, gated by padTimer, which every path into this state resets to
            // 0.
            if (manager.GameState == "Statistics")
            {
                GamePadState gamePadState1 = GamePad.GetState(controllingPlayer1);
                GamePadState gamePadState2 = GamePad.GetState(controllingPlayer2);

                GamePad.SetVibration(controllingPlayer1, 0f, 0f);
                GamePad.SetVibration(controllingPlayer2, 0f, 0f);

                manager.padTimer += 1;
                if (manager.padTimer >= manager.padThreshold)
                {

                    if (gamePadState1.IsButtonDown(Buttons.Back) || gamePadState2.IsButtonDown(Buttons.Back))
                    {
                        FXswitch.Play();
                        manager.curtainColor.A = 255;
                        // Only GameState changes here; currentMenu and players keep their values,
                        // so with currentMenu still 2 and the title already past X 1300, the Menu
                        // branch hands over to Options on its next update.
                        manager.GameState = "Menu";
                        manager.padTimer = 0;
                    }

                    if (gamePadState1.IsButtonDown(Buttons.B) || gamePadState2.IsButtonDown(Buttons.B))
                    {
                        FXswitch.Play();
                        manager.curtainColor.A = 255;
                        manager.GameState = "Menu";
                        manager.padTimer = 0;
                    }

                    if (gamePadState1.IsButtonDown(Buttons.A) || gamePadState2.IsButtonDown(Buttons.A))
                    {
                        manager.curtainColor.A = 255;
                        // In mow-off, A only restarts the padTimer delay, so the screen stays.
                        if (manager.gameType == 3)
                        {
                            manager.curtainColor.A = 255;
                            manager.padTimer = 0;

                        }

                        if (manager.gameType == 1 || manager.gameType == 2)
                        {
                            if (manager.endCondition == 1)
                            {
                                // After a win the level number rises and the next level is built,
                                // and its countdown plays in LevelStart.
                                if (manager.level < 20)
                                {
                                    manager.level += 1;
                                    initializeLevel();
                                    manager.GameState = "LevelStart";
                                    manager.padTimer = 0;
                                }

                                if (manager.level == 20)
                                {
                                    manager.curtainColor.A = 255;
                                    manager.GameState = "Statistics";
                                    MediaPlayer.Play(SONGgameplay);
                                    manager.padTimer = 0;
                                }
                            }

                            // After a loss or an abandoned level, A rebuilds the same level.
                            if (manager.endCondition != 1)
                            {
                                initializeLevel();
                                manager.GameState = "LevelStart";
                                manager.padTimer = 0;
                            }
                        }
                    }
                }
                lastPadState1 = gamePadState1;
                lastPadState2 = gamePadState2;
            }
            #endregion

            // Updates the registered components, bloom and gamer services among them.
            base.Update(gameTime);
        }

        /// <summary>
        /// DRAW
        /// </summary>
        /// <param name="gameTime"></param>
        protected override void Draw(GameTime gameTime)
        {
            // Draw follows Update's state branches, each in its own SpriteBatch pass, and always
            // ends with the full-screen curtain, so the fade alpha set by Update covers whatever
            // was drawn.
            GraphicsDevice.Clear(Color.CornflowerBlue);

            // DRAW LOGO
            if (manager.GameState == "Logo")
            {

                spriteBatch.Begin();
                // Each frame of the playing logo is stretched over the full screen.
                spriteBatch.Draw(videoPlayer.GetTexture(), new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.End();

            }

            // DRAW MENUS
            if (manager.GameState == "Menu")
            {

                spriteBatch.Begin();

                spriteBatch.Draw(TEXmainScreen, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.Draw(TEXtitle, new Vector2(manager.zombieTextPos.X, 50), Color.White);

                // The prompts follow the sign-in progress in players; each line is drawn twice,
                // first in black 5 pixels down and right as a shadow, then in the cycling
                // startText colour.
                if (manager.players == 0)
                {
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - PRESS START", new Vector2(505, manager.startTextPos.Y + 5), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - PRESS START", new Vector2(500, manager.startTextPos.Y), manager.startText);

                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - PRESS START", new Vector2(505, manager.startTextPos.Y + 55), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - PRESS START", new Vector2(500, manager.startTextPos.Y + 50), manager.startText);
                }

                if (manager.players == 1)
                {
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - A TO BEGIN", new Vector2(505, manager.startTextPos.Y + 5), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - A TO BEGIN", new Vector2(500, manager.startTextPos.Y), manager.startText);

                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - PRESS START", new Vector2(505, manager.startTextPos.Y + 55), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - PRESS START", new Vector2(500, manager.startTextPos.Y + 50), manager.startText);
                }

                if (manager.players == 2)
                {
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - READY", new Vector2(505, manager.startTextPos.Y + 5), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 1 - READY", new Vector2(500, manager.startTextPos.Y), manager.startText);

                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - READY", new Vector2(505, manager.startTextPos.Y + 55), new Color(0, 0, 0, 255));
                    spriteBatch.DrawString(spriteFont1, "PLAYER 2 - READY", new Vector2(500, manager.startTextPos.Y + 50), manager.startText);
                }

                spriteBatch.End();
            }

            // DRAW OPTIONS
            if (manager.GameState == "Options")
            {
                spriteBatch.Begin();
                spriteBatch.Draw(TEXmainScreen, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                // The curtain texture at alpha 100 in black darkens the background behind the
                // options.
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), new Color(0, 0, 0, 100));

                spriteBatch.Draw(TEXtitle, new Vector2(300, 50), Color.White);
                // The selected row is drawn in yellow and shifted 10 pixels right.
                if (manager.currentItem == 1)
                    spriteBatch.Draw(TEXtype, new Vector2(210, 350), Color.Yellow);
                else
                    spriteBatch.Draw(TEXtype, new Vector2(200, 350), Color.White);

                if (manager.currentItem == 2)
                    spriteBatch.Draw(TEXlevel, new Vector2(210, 425), Color.Yellow);
                else
                    spriteBatch.Draw(TEXlevel, new Vector2(200, 425), Color.White);

                if (manager.currentItem == 3)
                    spriteBatch.Draw(TEXmow, new Vector2(210, 500), Color.Yellow);
                else
                    spriteBatch.Draw(TEXmow, new Vector2(200, 500), Color.White);

                if (manager.gameType == 1)
                {
                    spriteBatch.DrawString(spriteFont1, "1P CAMPAIGN", new Vector2(555, 375), Color.Black);
                    spriteBatch.DrawString(spriteFont1, "1P CAMPAIGN", new Vector2(550, 370), Color.White);
                }

                // Cooperative is shown in red with only one player, matching Options' rule that it
                // needs two. Mow-off is red with one player or in trial mode; in trial mode with
                // two players the red text is drawn over the white.
                if (manager.gameType == 2)
                {
                    spriteBatch.DrawString(spriteFont1, "2P COOPERATIVE", new Vector2(555, 375), Color.Black);

                    if (manager.players == 2)
                        spriteBatch.DrawString(spriteFont1, "2P COOPERATIVE", new Vector2(550, 370), Color.White);

                    if (manager.players == 1)
                        spriteBatch.DrawString(spriteFont1, "2P COOPERATIVE", new Vector2(550, 370), Color.Red);
                }

                if (manager.gameType == 3)
                {
                    spriteBatch.DrawString(spriteFont1, "MOW OFF! (Deathmatch)", new Vector2(555, 375), Color.Black);

                    if (manager.players == 2)
                        spriteBatch.DrawString(spriteFont1, "MOW OFF! (Deathmatch)", new Vector2(550, 370), Color.White);

                    if (manager.players == 1 || Guide.IsTrialMode)
                        spriteBatch.DrawString(spriteFont1, "MOW-OFF! (Deathmatch)", new Vector2(550, 370), Color.Red);

                }

                spriteBatch.DrawString(spriteFont1, "" + manager.level, new Vector2(555, 455), Color.Black);
                spriteBatch.DrawString(spriteFont1, "" + manager.level, new Vector2(550, 450), Color.White);

                // In trial mode, levels above 3 are redrawn in red over the white number, the same
                // limit Options enforces on Start.
                if (Guide.IsTrialMode && manager.level > 3)
                    spriteBatch.DrawString(spriteFont1, "" + manager.level, new Vector2(550, 450), Color.Red);

                spriteBatch.End();
            }

            // DRAW GAMEOVER
            if (manager.GameState == "GameOver")
            {
                spriteBatch.Begin();
                spriteBatch.Draw(TEXmainScreen, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.Draw(TEXtitle, new Vector2(manager.zombieTextPos.X, 50), Color.White);
                spriteBatch.DrawString(spriteFont1, "Thank you for playing Landmower VS Zombies.", new Vector2(155, 205), Color.Black);
                spriteBatch.DrawString(spriteFont1, "Zombies never learn. But if they could, they", new Vector2(155, 255), Color.Black);
                spriteBatch.DrawString(spriteFont1, "would have learnt never to mess with a man.", new Vector2(155, 305), Color.Black);
                spriteBatch.DrawString(spriteFont1, "with a lawnmower. Thank you for your support.", new Vector2(155, 355), Color.Black);
                spriteBatch.DrawString(spriteFont1, "We hope you enjoyed playing Mower VS Zombies.", new Vector2(155, 405), Color.Black);

                spriteBatch.DrawString(spriteFont1, "Thank you for playing Landmower VS Zombies.", new Vector2(150, 200), Color.White);
                spriteBatch.DrawString(spriteFont1, "Zombies never learn. But if they could, they", new Vector2(150, 250), Color.White);
                spriteBatch.DrawString(spriteFont1, "would have learnt never to mess with a man.", new Vector2(150, 300), Color.White);
                spriteBatch.DrawString(spriteFont1, "with a lawnmower. Thank you for your support.", new Vector2(150, 350), Color.White);
                spriteBatch.DrawString(spriteFont1, "We hope you enjoyed playing Mower VS Zombies.", new Vector2(150, 400), Color.White);

                spriteBatch.DrawString(spriteFont1, "Press START to exit", new Vector2(405, 505), Color.Black);
                spriteBatch.DrawString(spriteFont1, "Press START to exit", new Vector2(400, 500), Color.White);

                spriteBatch.End();
            }

            // DRAW STATISTICS SCREEN
            if (manager.GameState == "Statistics")
            {
                spriteBatch.Begin();
                spriteBatch.Draw(TEXmainScreen, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);
                spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), new Color(0, 0, 0, 150));
                spriteBatch.Draw(TEXstatistics, new Vector2(150, 150), Color.White);

                if (manager.gameType == 1)
                    spriteBatch.DrawString(spriteFont1, "Game Type:  Single Player Campaign", new Vector2(200, 250), Color.White);

                if (manager.gameType == 2)
                    spriteBatch.DrawString(spriteFont1, "Game Type:  Cooperative Campaign", new Vector2(200, 250), Color.White);

                if (manager.gameType == 3)
                    spriteBatch.DrawString(spriteFont1, "Game Type:  MOW OFF!!", new Vector2(200, 250), Color.White);

                if (manager.gameType == 1)
                {
                    spriteBatch.DrawString(spriteFont1, "Player 1", new Vector2(200, 350), Color.Yellow);
                    spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player1.mowed, new Vector2(200, 400), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Zombies Killed:  " + player1.zombiesKilled, new Vector2(200, 450), Color.White);
                }

                if (manager.gameType == 2)
                {
                    spriteBatch.DrawString(spriteFont1, "Player 1", new Vector2(200, 350), Color.Yellow);
                    spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player1.mowed, new Vector2(200, 400), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Zombies Killed:  " + player1.zombiesKilled, new Vector2(200, 450), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Player 2", new Vector2(700, 350), Color.Yellow);
                    spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player2.mowed, new Vector2(700, 400), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Zombies Killed:  " + player2.zombiesKilled, new Vector2(700, 450), Color.White);
                }

                // In mow-off the higher grass count is shown in cyan; on a tie both stay white.
                if (manager.gameType == 3)
                {
                    spriteBatch.DrawString(spriteFont1, "Player 1", new Vector2(200, 350), Color.Yellow);
                    if (player1.mowed > player2.mowed)
                        spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player1.mowed, new Vector2(200, 400), Color.Cyan);
                    else
                        spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player1.mowed, new Vector2(200, 400), Color.White);

                    spriteBatch.DrawString(spriteFont1, "Zombies Killed:  " + player1.zombiesKilled, new Vector2(200, 450), Color.White);
                    spriteBatch.DrawString(spriteFont1, "Player 2", new Vector2(700, 350), Color.Yellow);
                    if (player2.mowed > player1.mowed)
                        spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player2.mowed, new Vector2(700, 400), Color.Cyan);
                    else
                        spriteBatch.DrawString(spriteFont1, "Grass Mowed:  " + player2.mowed, new Vector2(700, 400), Color.White);

                    spriteBatch.DrawString(spriteFont1, "Zombies Killed:  " + player2.zombiesKilled, new Vector2(700, 450), Color.White);
                }

                spriteBatch.Draw(TEXbuttonBar, new Vector2(380, 570), Color.White);

                spriteBatch.End();

            }

            // DRAW GAME
            if (manager.GameState == "Gameplay" || manager.GameState == "LevelStart")
            {
                // NonPremultiplied blending treats the alpha in each sprite colour as plain
                // transparency, which the grass tint at alpha 100, fading particles and fading
                // coins depend on.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                spriteBatch.Draw(TEXgrassBase, new Rectangle(0, 0, screenWidth, screenHeight), Color.White);

                // Layers follow draw order: grass, flowers, mines, rocks, particles, mowed
                // zombies, mowers, living zombies, coins, explosions, then the HUD.
                foreach (Grass grass in myGrassList)
                {
                    spriteBatch.Draw(TEXgrassLong, grass.position, null, grass.color, grass.rotation, grass.origin, grass.scale, SpriteEffects.None, 0f);
                }

                foreach (Flower flower in myFlowerList)
                {
                    spriteBatch.Draw(TEXflowers, flower.position, null, flower.color, flower.rotation, flower.origin, flower.scale, SpriteEffects.None, 0f);
                }

                foreach (Mine mine in myMineList)
                {
                    spriteBatch.Draw(TEXmine, mine.position, null, mine.color, mine.rotation, mine.origin, mine.scale, SpriteEffects.None, 0f);
                }

                foreach (Rock rock in myRockList)
                {
                    // rock.type is 1 to 3, set in initializeLevel, and picks one of three
                    // textures.
                    if (rock.type == 1)
                        spriteBatch.Draw(TEXrock1, rock.position, null, rock.color, rock.rotation, rock.origin, rock.scale, SpriteEffects.None, 0f);

                    if (rock.type == 2)
                        spriteBatch.Draw(TEXrock2, rock.position, null, rock.color, rock.rotation, rock.origin, rock.scale, SpriteEffects.None, 0f);

                    if (rock.type == 3)
                        spriteBatch.Draw(TEXrock3, rock.position, null, rock.color, rock.rotation, rock.origin, rock.scale, SpriteEffects.None, 0f);

                }

                foreach (GrassParticle grassParticle in myGrassParticleList)
                {
                    // Particle type 2 is drawn as blood, 3 as flower petals, and any other type as
                    // grass.
                    if (grassParticle.type == 2)
                        spriteBatch.Draw(TEXbloodParticle, grassParticle.position, null, grassParticle.color, grassParticle.rotation, grassParticle.origin, grassParticle.scale, SpriteEffects.None, 0f);

                    if (grassParticle.type != 2 && grassParticle.type != 3)
                        spriteBatch.Draw(TEXgrassParticle, grassParticle.position, null, grassParticle.color, grassParticle.rotation, grassParticle.origin, grassParticle.scale, SpriteEffects.None, 0f);
                    
                    if (grassParticle.type == 3)
                        spriteBatch.Draw(TEXflowerParticle, grassParticle.position, null, grassParticle.color, grassParticle.rotation, grassParticle.origin, grassParticle.scale, SpriteEffects.None, 0f);

                }

                // Zombie Shadow
                foreach (Zombie zombie in myZombieList)
                {
                    // Mowed zombies are drawn before the mowers so the shrinking body lies under
                    // them; living zombies are drawn after, on top.
                    if (zombie.mowed == true)
                    {
                        spriteBatch.Draw(TEXzombieShadow, zombie.position, null, new Color(0, 0, 0, 150), 0f, new Vector2(30, 10), zombie.scale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(TEXzombie[zombie.frame], zombie.position, null, zombie.color, zombie.rotation + 1.4f, zombie.origin, zombie.scale, SpriteEffects.None, 0f);
                    }
                }

                if (player1.isAlive != false)
                {
                    // Each mower is drawn twice, first as a translucent black shadow offset by 5
                    // pixels, then normally; when powered, the spike sprite is drawn under each
                    // copy.
                    if (player1.powerUp == 1)
                        spriteBatch.Draw(TEXredSpikes, new Vector2(player1.position.X + 5, player1.position.Y + 5), null, new Color(0, 0, 0, 150), player1.rotation, new Vector2(120, 63), player1.scale, SpriteEffects.None, 0f);

                    spriteBatch.Draw(TEXmower1, new Vector2(player1.position.X + 5, player1.position.Y + 5), null, new Color(0, 0, 0, 150), player1.rotation, player1.origin, player1.scale, SpriteEffects.None, 0f);
                    if (player1.powerUp == 1)
                        spriteBatch.Draw(TEXredSpikes, player1.position, null, Color.White, player1.rotation, new Vector2(120, 63), player1.scale, SpriteEffects.None, 0f);

                    spriteBatch.Draw(TEXmower1, player1.position, null, player1.color, player1.rotation, player1.origin, player1.scale, SpriteEffects.None, 0f);
                }

                if (player2.isAlive != false)
                {
                    if (player2.powerUp == 1)
                        spriteBatch.Draw(TEXblueSpikes, new Vector2(player2.position.X + 5, player2.position.Y + 5), null, new Color(0, 0, 0, 150), player2.rotation, player2.origin, player2.scale, SpriteEffects.None, 0f);

                    spriteBatch.Draw(TEXmower2, new Vector2(player2.position.X + 5, player2.position.Y + 5), null, new Color(0, 0, 0, 150), player2.rotation, player2.origin, player2.scale, SpriteEffects.None, 0f);
                    if (player2.powerUp == 1)
                        spriteBatch.Draw(TEXblueSpikes, player2.position, null, Color.White, player2.rotation, player2.origin, player2.scale, SpriteEffects.None, 0f);

                    spriteBatch.Draw(TEXmower2, player2.position, null, player2.color, player2.rotation, player2.origin, player2.scale, SpriteEffects.None, 0f);
                }

                // Zombies
                foreach (Zombie zombie in myZombieList)
                {
                    if (zombie.mowed == false)
                    {
                        spriteBatch.Draw(TEXzombieShadow, zombie.position, null, new Color(0, 0, 0, 150), 0f, new Vector2(30, 10), zombie.scale, SpriteEffects.None, 0f);
                        spriteBatch.Draw(TEXzombie[zombie.frame], zombie.position, null, zombie.color, zombie.rotation + 1.4f, zombie.origin, zombie.scale, SpriteEffects.None, 0f);
                    }
                }

                foreach (Coin coin in myCoinList)
                {
                    // Coin type only changes the tint set in spawnCoins; both types use the same
                    // frames.
                    if (coin.type == 1)
                        spriteBatch.Draw(TEXcoin[coin.frame], coin.position, null, coin.color, coin.rotation, coin.origin, coin.scale, SpriteEffects.None, 0f);

                    if (coin.type == 2)
                        spriteBatch.Draw(TEXcoin[coin.frame], coin.position, null, coin.color, coin.rotation, coin.origin, coin.scale, SpriteEffects.None, 0f);

                }

                foreach (Explode explode in myExplodeList)
                {
                    // explode.frame indexes TEXexplode directly; updateExplosions removes an
                    // explosion before Draw runs once its frame passes 109, the last loaded index.
                    spriteBatch.Draw(TEXexplode[explode.frame], explode.position, null, explode.color, explode.rotation, explode.origin, explode.scale, SpriteEffects.None, 0f);
                }

                // Board UI
                if (manager.GameType == "Mowoff")
                {
                    // Mow-off shows each mower's grass count beside its label; campaign modes show
                    // the countdown instead. Both disappear once a winner is set, leaving only the
                    // banner.
                    if (manager.winner == 0)
                    {
                        spriteBatch.Draw(TXTwork, new Vector2(150, 100), manager.redText);
                        // The shadow's alpha comes from the label colour, so the shadow dims along
                        // with the text.
                        spriteBatch.DrawString(spriteFont1, "" + player1.mowed, new Vector2(335, 100), new Color((byte) 0, (byte) 0, (byte) 0, manager.redText.A));
                        spriteBatch.DrawString(spriteFont1, "" + player1.mowed, new Vector2(330, 95), manager.redText);

                        spriteBatch.Draw(TXTwork, new Vector2(860, 100), manager.blueText);
                        spriteBatch.DrawString(spriteFont1, "" + player2.mowed, new Vector2(1045, 100), new Color((byte) 0, (byte) 0, (byte) 0, manager.blueText.A));
                        spriteBatch.DrawString(spriteFont1, "" + player2.mowed, new Vector2(1040, 95), manager.blueText);

                    }
                }
                else
                {
                    if (manager.winner == 0)
                    {
                        // The timer stays hidden during the countdown.
                        if (manager.GameState != "LevelStart")
                        {
                            spriteBatch.Draw(TXTtime, new Vector2(screenWidth / 2 - 40, 130), null, Color.White, 0, new Vector2(100, 25), 1f, SpriteEffects.None, 0f);
                            spriteBatch.DrawString(spriteFont1, "" + manager.secondsRemaining, new Vector2(screenWidth / 2 + 30, 105), Color.Black);
                            spriteBatch.DrawString(spriteFont1, "" + manager.secondsRemaining, new Vector2(screenWidth / 2 + 25, 100), Color.White);
                        }
                    }
                }

                if (manager.winner == 0)
                {
                    if (manager.GameState != "LevelStart")
                    {
                        spriteBatch.Draw(TXTgrass, new Vector2(screenWidth / 2 - 50, screenHeight - 100), null, manager.grassText, 0, new Vector2(95, 25), 1f, SpriteEffects.None, 0f);
                        spriteBatch.DrawString(spriteFont1, "" + manager.grassRemaining, new Vector2(screenWidth / 2 + 75, screenHeight - 125), new Color((byte) 0, (byte) 0, (byte) 0, manager.grassText.A));
                        spriteBatch.DrawString(spriteFont1, "" + manager.grassRemaining, new Vector2(screenWidth / 2 + 70, screenHeight - 130), manager.grassText);
                    }
                }

                // winner 1 and 2 show the player banners and 4 the game-over banner, each drawn
                // with the fading winColor.
                if (manager.winner == 1)
                    spriteBatch.Draw(TXTp1Win, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.winColor, 0, new Vector2(250, 50), 1f, SpriteEffects.None, 0f);

                if (manager.winner == 2)
                    spriteBatch.Draw(TXTp2Win, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.winColor, 0, new Vector2(250, 50), 1f, SpriteEffects.None, 0f);


                if (manager.winner == 4)
                    spriteBatch.Draw(TXTgameover, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.winColor, 0, new Vector2(250, 50), 1f, SpriteEffects.None, 0f);

                // All three countdown words are drawn on every frame; only the current one has
                // non-zero alpha, since LevelStart clears each word when it moves on.
                if (manager.GameState == "LevelStart")
                {
                    spriteBatch.Draw(TXTready, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.readyColor, 0, new Vector2(150, 75), manager.startScale, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TXTset, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.setColor, 0, new Vector2(150, 75), manager.startScale, SpriteEffects.None, 0f);
                    spriteBatch.Draw(TXTmow, new Vector2(screenWidth / 2, screenHeight / 2), null, manager.mowColor, 0, new Vector2(150, 75), manager.startScale, SpriteEffects.None, 0f);
                    spriteBatch.DrawString(spriteFont1, "LEVEL " + manager.level, new Vector2(155, 155), Color.Black);
                    spriteBatch.DrawString(spriteFont1, "LEVEL " + manager.level, new Vector2(150, 150), Color.White);
                }

                spriteBatch.End();
            }

            // Draw Curtain
            spriteBatch.Begin();
            // The colour is rebuilt as black with the curtain's alpha, so only curtainColor.A
            // matters: 255 is fully black and 0 invisible.
            spriteBatch.Draw(TEXcurtain, new Rectangle(0, 0, screenWidth, screenHeight), new Color((byte) 0, (byte) 0, (byte) 0, manager.curtainColor.A));

            // The pause prompt sits on top of the alpha 150 curtain set by the pause block.
            if (manager.gamePaused == true)
            {
                spriteBatch.DrawString(spriteFont1, "[BACK] MENU    [START] RESUME", new Vector2(305, 355), Color.Black);
                spriteBatch.DrawString(spriteFont1, "[BACK] MENU    [START] RESUME", new Vector2(300, 350), Color.White);
            }

            spriteBatch.End();

            // Draws the visible components, bloom among them.
            base.Draw(gameTime);
        }

        /// <summary>
        /// Rebuilds the level from manager.level and manager.GameType: stops rumble and music,
        /// clears every entity list, resets counters, picks the time, rock count and zombie odds,
        /// resets the players, lays the grass grid and flower beds, and scatters rocks. Callers set
        /// GameState to LevelStart afterwards, and GameType must already be set.
        /// </summary>
        public void initializeLevel()
        {
            GamePad.SetVibration(controllingPlayer1, 0f, 0f);
            GamePad.SetVibration(controllingPlayer2, 0f, 0f);
            // Music stops here; LevelStart's last stage starts the gameplay song.
            MediaPlayer.Stop();

            player1.isAlive = true;
            // Player 2 starts dead, and only the two-player modes revive it further down, which
            // keeps it out of every player 2 check in the campaign.
            player2.isAlive = false;

            player1.powerUp = 0;
            player1.powerUpTimer = 0;

            player2.powerUp = 0;
            player2.powerUpTimer = 0;

            // Delete lists are cleared along with their lists so no object left from the previous
            // level is removed from the new one.
            myFlowerDeleteList.Clear();
            myFlowerList.Clear();

            myCoinDeleteList.Clear();
            myCoinList.Clear();

            myExplodeDeleteList.Clear();
            myExplodeList.Clear();

            myGrassDeleteList.Clear();
            myGrassList.Clear();

            myGrassParticleDeleteList.Clear();
            myGrassParticleList.Clear();

            myRockDeleteList.Clear();
            myRockList.Clear();

            myZombieDeleteList.Clear();
            myZombieList.Clear();

            myMineDeleteList.Clear();
            myMineList.Clear();

            // These totals are rebuilt by the grass, flower and rock loops below, and Gameplay
            // recomputes grassRemaining from them.
            manager.levelRocks = 0;
            manager.grassRemaining = 0;
            manager.levelGrass = 0;
            manager.levelFlowers = 0;

            manager.gamePaused = false;

            // CReate Text
            manager.blueText.A = 255;
            manager.redText.A = 255;
            manager.grassText.A = 255;

            // End Level
            manager.winner = 0;
            // winner 0 hides all banners and shows the HUD; endCondition 0 means the level is
            // undecided.
            manager.endCondition = 0;
            // The first tick of the clock comes 60 updates into the level.
            manager.splitsRemaining = 60;

            //Seconds Remaining
            if (manager.level == 1)
            {
                // Per-level table: seconds allowed, rocks to scatter, and zombies, the spawn-odds
                // divisor (a chance of 1 in zombies − 1 per update), so a lower value means more
                // zombies. A level outside 1 to 20 keeps the previous values. Cooperative then
                // halves the time with integer division, so level 1's 350 becomes 175.
                manager.secondsRemaining = 350;
                manager.rocks = 0;
                manager.zombies = 1300;
            }
            if (manager.level == 2)
            {
                manager.secondsRemaining = 280;
                manager.rocks = 10;
                manager.zombies = 1250;
            }
            if (manager.level == 3)
            {
                manager.secondsRemaining = 180;
                manager.rocks = 3;
                manager.zombies = 1200;
            }
            if (manager.level == 4)
            {
                manager.secondsRemaining = 180;
                manager.rocks = 2;
                manager.zombies = 1150;
            }
            if (manager.level == 5)
            {
                manager.secondsRemaining = 190;
                manager.rocks = 3;
                manager.zombies = 1000;
            }
            if (manager.level == 6)
            {
                manager.secondsRemaining = 200;
                manager.rocks = 3;
                manager.zombies = 950;
            }
            if (manager.level == 7)
            {
                manager.secondsRemaining = 210;
                manager.rocks = 4;
                manager.zombies = 900;
            }
            if (manager.level == 8)
            {
                manager.secondsRemaining = 180;
                manager.rocks = 4;
                manager.zombies = 850;
            }
            if (manager.level == 9)
            {
                manager.secondsRemaining = 190;
                manager.rocks = 5;
                manager.zombies = 800;
            }
            if (manager.level == 10)
            {
                manager.secondsRemaining = 200;
                manager.rocks = 5;
                manager.zombies = 750;
            }
            if (manager.level == 11)
            {
                manager.secondsRemaining = 210;
                manager.rocks = 6;
                manager.zombies = 700;
            }
            if (manager.level == 12)
            {
                manager.secondsRemaining = 200;
                manager.rocks = 7;
                manager.zombies = 650;
            }
            if (manager.level == 13)
            {
                manager.secondsRemaining = 210;
                manager.rocks = 8;
                manager.zombies = 600;
            }
            if (manager.level == 14)
            {
                manager.secondsRemaining = 220;
                manager.rocks = 9;
                manager.zombies = 550;
            }
            if (manager.level == 15)
            {
                manager.secondsRemaining = 230;
                manager.rocks = 10;
                manager.zombies = 500;
            }
            if (manager.level == 16)
            {
                manager.secondsRemaining = 240;
                manager.rocks = 11;
                manager.zombies = 450;
            }
            if (manager.level == 17)
            {
                manager.secondsRemaining = 250;
                manager.rocks = 12;
                manager.zombies = 400;
            }
            if (manager.level == 18)
            {
                manager.secondsRemaining = 260;
                manager.rocks = 13;
                manager.zombies = 350;
            }
            if (manager.level == 19)
            {
                manager.secondsRemaining = 270;
                manager.rocks = 14;
                manager.zombies = 300;
            }
            if (manager.level == 20)
            {
                manager.secondsRemaining = 280;
                manager.rocks = 15;
                manager.zombies = 250;
            }

            // DIVIDE TIME FOR TWO PLAYER
            if (manager.GameType == "2player") manager.secondsRemaining = manager.secondsRemaining / 2;

            // Player 1
            player1.mowed = 0;
            player1.flowersMowed = 0;
            player1.zombiesKilled = 0;
            player1.silverCoin = 0;
            player1.goldCoin = 0;
            player1.speed = 0;
            player1.isAlive = true;
            player1.health = 100;
            // Player 1 starts 200 pixels left of centre at (440, 360), facing right with rotation
            // 0.
            player1.position.Y = screenHeight / 2;
            player1.position.X = (screenWidth / 2) - 200;
            player1.rotation = 0;

            // Player 2
            if (manager.gameType == 2 || manager.gameType == 3)
            {
                // Player 2 is reset only in the two-player modes, 200 pixels right of centre at
                // (840, 360).
                player2.flowersMowed = 0;
                player2.silverCoin = 0;
                player2.goldCoin = 0;
                player2.mowed = 0;
                player2.zombiesKilled = 0;
                player2.speed = 0;
                player2.health = 100;
                player2.isAlive = true;
                player2.position.Y = screenHeight / 2;
                player2.position.X = (screenWidth / 2) + 200;
                player2.rotation = 0;
            }

            #region Create Grass
            // Create Grass
            for (int startX = 100; startX < screenWidth - 100; startX += 32)
            {
                // Tiles every 32 pixels from (100, 75), stopping short of 100 pixels from the
                // sides and 75 from the top and bottom: 34 columns by 18 rows, 612 tiles, each
                // counted into levelGrass and tinted at alpha 100 over the base texture.
                for (int startY = 75; startY < screenHeight - 75; startY += 32)
                {
                    manager.levelGrass += 1;
                    grass = new Grass();
                    grass.position = new Vector2(startX, startY);
                    grass.color = new Color(255, 255, 255, 100);
                    myGrassList.Add(grass);
                }
            }
            #endregion

            #region Rocks
            // Level 1
            if (manager.level == 1)
            {

            }

            // Level 2
            if (manager.level == 2)
            {
                // Flower beds are grids with the same 32-pixel step that overlap the grass rather
                // than replacing it, and each flower adds to levelFlowers. Level 2's bed covers x
                // 590 to 686 and y 310 to 406, 4 by 4, 16 flowers.
                for (int posX = screenWidth / 2 - 50; posX < screenWidth / 2 + 50; posX += 32)
                {
                    for (int posY = screenHeight / 2 - 50; posY < screenHeight / 2 + 50; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

            }

            // Level 3
            if (manager.level == 3)
            {
                // A band across the top: 31 columns by 5 rows, 155 flowers.
                for (int posX = 150; posX < screenWidth - 150; posX += 32)
                {
                    for (int posY = 100; posY < 250; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 4 and 5
            if (manager.level == 4 || manager.level == 5)
            {
                // A 7 by 7 bed reaching 100 pixels either side of centre, 49 flowers.
                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = screenHeight / 2 - 100; posY < screenHeight / 2 + 100; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 6 and 7
            if (manager.level == 6 || manager.level == 7)
            {
                // Two 7 by 10 columns, one 200 pixels in from each side, 70 flowers each.
                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 200; posY < screenHeight - 200; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = screenWidth - 400; posX < screenWidth - 200; posX += 32)
                {
                    for (int posY = 200; posY < screenHeight - 200; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 8 and 9
            if (manager.level == 8 || manager.level == 9)
            {
                // Two 7 by 4 strips, above and below centre, 56 flowers in all.
                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = 200; posY < 300; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = 400; posY < 500; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 10 and 11
            if (manager.level == 10 || manager.level == 11)
            {
                // Two 7 by 4 beds on the left, at y 300 and y 500, 56 flowers in all.
                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 300; posY < 400; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 500; posY < 600; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 12 and 13
            if (manager.level == 12 || manager.level == 13)
            {
                // The same 16-flower bed as level 2.
                for (int posX = screenWidth / 2 - 50; posX < screenWidth / 2 + 50; posX += 32)
                {
                    for (int posY = screenHeight / 2 - 50; posY < screenHeight / 2 + 50; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 14 and 15
            if (manager.level == 14 || manager.level == 15)
            {

                // The same 49-flower bed as levels 4 and 5.
                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = screenHeight / 2 - 100; posY < screenHeight / 2 + 100; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 16 and 17
            if (manager.level == 16 || manager.level == 17)
            {
                // The same two side columns as levels 6 and 7.
                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 200; posY < screenHeight - 200; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = screenWidth - 400; posX < screenWidth - 200; posX += 32)
                {
                    for (int posY = 200; posY < screenHeight - 200; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Levels 18 and 19
            if (manager.level == 18 || manager.level == 19)
            {
                // The same two strips as levels 8 and 9.
                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = 200; posY < 300; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = screenWidth / 2 - 100; posX < screenWidth / 2 + 100; posX += 32)
                {
                    for (int posY = 400; posY < 500; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }

            // Level 20
            if (manager.level == 20)
            {
                // The same two beds as levels 10 and 11.
                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 300; posY < 400; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }

                for (int posX = 200; posX < 400; posX += 32)
                {
                    for (int posY = 500; posY < 600; posY += 32)
                    {
                        manager.levelFlowers += 1;
                        flower = new Flower();
                        flower.position = new Vector2(posX, posY);

                        myFlowerList.Add(flower);
                    }
                }
            }



            // Rocks land anywhere on screen and each adds one to levelRocks. Each of the following
            // checks rerolls the position when the rock lies within 80 pixels of that mower's
            // position: three checks for player 1, then three for player 2.
            for (int i = 0; i < manager.rocks; i++)
            {
                manager.levelRocks += 1;
                rock = new Rock();
                rock.position.X = randomizer.Next(0, screenWidth);
                rock.position.Y = randomizer.Next(0, screenHeight);

                if (Vector2.Distance(rock.position, player1.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }

                if (Vector2.Distance(rock.position, player1.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }

                if (Vector2.Distance(rock.position, player1.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }

                if (Vector2.Distance(rock.position, player2.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }

                if (Vector2.Distance(rock.position, player2.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }

                if (Vector2.Distance(rock.position, player2.position) < 80)
                {
                    rock.position.X = randomizer.Next(0, screenWidth);
                    rock.position.Y = randomizer.Next(0, screenHeight);
                }


                // type 1 to 3 picks the texture; rotation is 1/25 to 49/25 radians, about 0.04 to
                // 1.96.
                rock.type = randomizer.Next(1, 4);
                rock.rotation = randomizer.Next(1, 50) / 25f;

                myRockList.Add(rock);
            }
            #endregion
        }

        /// <summary>
        /// Mows every tile whose centre lies within 32 pixels of a living mower, credits that
        /// mower's mowed count, and sprays 25 grass particles from it. Both mowers can be credited
        /// for the same tile in the same update.
        /// </summary>
        public void updateGrass()
        {
            foreach (Grass grass in myGrassList)
            {
                if (player1.isAlive != false)
                {
                    if (Vector2.Distance(player1.position, grass.position) <= 32)
                    {
                        player1.mowed += 1;
                        myGrassDeleteList.Add(grass);

                        for (int i = 0; i < 25; i++)
                        {
                            grassParticle = new GrassParticle();
                            grassParticle.position = player1.position;
                            // Next(-10, 10) gives −10 to 9, so the spread is −0.2 to 0.18 radians
                            // around the heading; Next(50, 100) / 10 gives speeds of 5.0 to 9.9.
                            grassParticle.rotation = player1.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }
                }

                if (player2.isAlive != false)
                {
                    if (Vector2.Distance(player2.position, grass.position) <= 32)
                    {
                        player2.mowed += 1;
                        myGrassDeleteList.Add(grass);

                        for (int i = 0; i < 25; i++)
                        {
                            grassParticle = new GrassParticle();
                            grassParticle.position = player2.position;
                            grassParticle.rotation = player2.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }
                }


            }

            foreach (Grass grass in myGrassDeleteList)
            {
                // levelGrass drops once per tile removed here, and grassRemaining is derived from it
                // each frame. A tile both mowers reach in one frame is queued twice but counts once.
                if (myGrassList.Remove(grass))
                {
                    manager.levelGrass -= 1;
                }
            }

            myGrassDeleteList.Clear();

        }

        /// <summary>
        /// Particles move against their rotation, so a spray from a mower flies out behind it. Each
        /// update adds 1 to distance; once distance reaches life, the particle loses 1 alpha per
        /// update and is queued for removal at alpha 1 or less.
        /// </summary>
        public void updateGrassParticles()
        {
            foreach (GrassParticle particle in myGrassParticleList)
            {
                particle.position.X -= (float)Math.Cos(particle.rotation) * particle.speed;
                particle.position.Y -= (float)Math.Sin(particle.rotation) * particle.speed;
                particle.distance += 1;

                if (particle.distance >= particle.life)
                {
                    particle.color.A -= 1;
                    if (particle.color.A <= 1) myGrassParticleDeleteList.Add(particle);
                }

                // Speed drops by 0.1 per update and snaps to 0 at 0.1 or less, so a particle
                // launched at 5.0 stops after about 49 updates.
                if (particle.speed > 0f) particle.speed -= 0.1f;

                if (particle.speed <= 0.1f) particle.speed = 0f;

            }

            foreach (GrassParticle particle in myGrassParticleDeleteList)
            {
                myGrassParticleList.Remove(particle);
            }

            myGrassParticleDeleteList.Clear();
        }

        /// <summary>
        /// A mower within 45 pixels of any rock has its speed negated, so it rebounds at the same
        /// speed; the drag in the mower block then pulls the negative speed back toward 0.
        /// </summary>
        public void updateRocks()
        {
            foreach (Rock rock in myRockList)
            {
                if (Vector2.Distance(player1.position, rock.position) < 45)
                {
                    player1.speed = -player1.speed;
                }

                if (Vector2.Distance(player2.position, rock.position) < 45)
                {
                    player2.speed = -player2.speed;
                }
            }

            foreach (Rock rock in myRockDeleteList)
            {
                myRockList.Remove(rock);
            }

            myRockDeleteList.Clear();
        }

        public void updateZombies()
        {
            int splat;
            // Next(1, 5000) gives 1 to 4999, so the brains groan plays with chance 1 in 4999 per
            // update, whatever the zombies are doing.
            splat = randomizer.Next(1, 5000);

            if (splat == 10) FXzombieBrains.Play();

            foreach (Zombie zombie in myZombieList)
            {
                // Mowed
                if (zombie.mowed == true)
                {
                    // Xbox Rumble
                    if (zombie.mowedBy == 1)
                    {
                        // On each update a mowed zombie stays in the list, it sets its killer's
                        // rumble to full for 15 updates and sprays 15 blood particles (type 2)
                        // from the killer's position, so the effect lasts as long as the zombie
                        // takes to shrink away.
                        for (int i = 0; i < 15; i++)
                        {
                            manager.p1VibeD = 15;
                            manager.p1Vibe = 1f;

                            grassParticle = new GrassParticle();
                            grassParticle.type = 2;
                            grassParticle.position = player1.position;
                            grassParticle.rotation = player1.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }

                    // Xbox Rumble
                    if (zombie.mowedBy == 2)
                    {
                        for (int i = 0; i < 15; i++)
                        {
                            manager.p2VibeD = 15;
                            manager.p2Vibe = 1f;

                            grassParticle = new GrassParticle();
                            grassParticle.type = 2;
                            grassParticle.position = player2.position;
                            grassParticle.rotation = player2.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }
                }

                #region Player Colisiion

                // Contact within 40 pixels. Without the power-up, a mower above speed 0.5 loses
                // 0.05 per update of contact. A powered mower always kills; unpowered, it kills
                // above speed 1, loses 1 health per update below 0.8 while the zombie is live, and
                // between 0.8 and 1 neither kills nor takes damage.
                if (Vector2.Distance(player1.position, zombie.position) < 40)
                {
                    // Cooling rate
                    if (player1.powerUp == 0)
                    {
                        if (player1.speed > 0.5f) player1.speed -= 0.05f;
                    }

                    // Powered Kill
                    if (player1.powerUp == 1 && zombie.mowed == false)
                    {
                        FXdeath[randomizer.Next(1, 6)].Play();
                        // A mowed zombie stops and is tagged with its killer, which later decides
                        // who gets the kill and the rumble.
                        zombie.speed = 0;
                        zombie.mowed = true;
                        zombie.mowedBy = 1;
                    }

                    // Unpowered Full Speed Kill
                    if (player1.powerUp != 1)
                    {
                        if (player1.speed > 1f && zombie.mowed == false)
                        {
                            FXdeath[randomizer.Next(1, 6)].Play();
                            zombie.speed = 0;
                            zombie.mowed = true;
                            zombie.mowedBy = 1;
                        }
                        else
                        {
                            if (zombie.mowed == false && player1.speed < 0.8f)
                                player1.health -= 1;
                        }
                    }
                }

                // The same rules for player 2; when both mowers reach one zombie in the same
                // update the kill goes to player 1, since player 1 is checked first and the mowed
                // flag blocks a second kill.
                if (Vector2.Distance(player2.position, zombie.position) < 40)
                {
                    // Cooling rate
                    if (player2.powerUp == 0)
                    {
                        if (player2.speed > 0.5f) player2.speed -= 0.05f;
                    }

                    // Powered Kill
                    if (player2.powerUp == 1 && zombie.mowed == false)
                    {
                        FXdeath[randomizer.Next(1, 6)].Play();
                        zombie.speed = 0;
                        zombie.mowed = true;
                        zombie.mowedBy = 2;
                    }

                    // Unpowered full speed Kill
                    if (player2.powerUp != 1)
                    {
                        if (player2.speed > 1f && zombie.mowed == false)
                        {
                            FXdeath[randomizer.Next(1, 6)].Play();
                            zombie.speed = 0;
                            zombie.mowed = true;
                            zombie.mowedBy = 2;
                        }
                        else
                        {
                            if (zombie.mowed == false && player2.speed < 0.8f) player2.health -= 1;
                        }
                    }
                }
                #endregion

                // Mowed zombies shrink by 0.0175 per update and are queued for removal below scale
                // 0.2; starting from scale 1 that takes 46 updates.
                if (zombie.mowed == true)
                {
                    if (zombie.scale > 0) zombie.scale -= 0.0175f;
                    if (zombie.scale < 0.2f)
                    {
                        myZombieDeleteList.Add(zombie);
                    }

                }

                // Move Zombie Forward
                zombie.position.X += (float)Math.Cos(zombie.rotation) * zombie.speed;
                zombie.position.Y += (float)Math.Sin(zombie.rotation) * zombie.speed;

                // The walk animation advances one frame per update and cycles through frames 1 to
                // 29.
                zombie.frame += 1;
                if (zombie.frame > 29) zombie.frame = 1;

                // *******
                // AI Code
                // *******

                foreach (Zombie zombieAI in myZombieList)
                {
                    // AI state 1 chases and state 2 wanders. A chasing zombie within 100 pixels of
                    // any other zombie switches to wandering toward a random point on screen. This
                    // inner loop walks the same list as the outer loop, which List allows because
                    // neither loop changes it.
                    if (zombie.number != zombieAI.number)
                    {
                        if (zombie.AI == 1)
                        {
                            if (Vector2.Distance(zombie.position, zombieAI.position) < 100)
                            {
                                zombie.AI = 2;
                                zombie.target.X = randomizer.Next(0, screenWidth);
                                zombie.target.Y = randomizer.Next(0, screenHeight);
                            }
                        }
                    }
                }

                // Chasing turns the heading a fraction of the way toward the target each update:
                // 1% in the campaign, 20% in the two-player modes, where the zombie follows
                // whichever mower is nearer. WrapAngle keeps the difference within −π to π so it
                // turns the short way; at equal distances neither branch runs and the heading
                // holds.
                if (zombie.AI == 1)
                {
                    if (manager.gameType == 1)
                    {
                        Vector2 dir = player1.position - zombie.position;
                        float angle = (float)Math.Atan2(dir.Y, dir.X);
                        float diff = MathHelper.WrapAngle(angle - zombie.rotation) * 0.01f;
                        zombie.rotation += diff;
                    }

                    if (manager.gameType == 2 || manager.gameType == 3)
                    {
                        if (Vector2.Distance(player1.position, zombie.position) < Vector2.Distance(player2.position, zombie.position))
                        {
                            Vector2 dir = player1.position - zombie.position;
                            float angle = (float)Math.Atan2(dir.Y, dir.X);
                            float diff = MathHelper.WrapAngle(angle - zombie.rotation) * 0.2f;
                            zombie.rotation += diff;
                        }
                        if (Vector2.Distance(player2.position, zombie.position) < Vector2.Distance(player1.position, zombie.position))
                        {
                            Vector2 dir = player2.position - zombie.position;
                            float angle = (float)Math.Atan2(dir.Y, dir.X);
                            float diff = MathHelper.WrapAngle(angle - zombie.rotation) * 0.2f;
                            zombie.rotation += diff;
                        }
                    }
                }

                // Wandering turns 1% toward the target per update and returns to chasing within
                // 100 pixels of it, or at random with chance 1 in 999 per update, which also plays
                // a quiet moan.
                if (zombie.AI == 2)
                {
                    Vector2 dir = zombie.target - zombie.position;
                    float angle = (float)Math.Atan2(dir.Y, dir.X);
                    float diff = MathHelper.WrapAngle(angle - zombie.rotation) * 0.01f;
                    zombie.rotation += diff;

                    if (Vector2.Distance(zombie.position, zombie.target) < 100)
                    {
                        zombie.AI = 1;
                    }

                    int moan;
                    moan = randomizer.Next(1, 1000);

                    if (moan == 10)
                    {
                        FXzombieDie2.Play(0.3f, 0f, 0f);
                        zombie.AI = 1;
                    }
                }
            }

            // Kills are credited by mowedBy only when the zombie is removed, after it has shrunk;
            // zombies queued by updateMines are removed here too.
            foreach (Zombie zombie in myZombieDeleteList)
            {
                if (zombie.mowedBy == 1) player1.zombiesKilled += 1;
                if (zombie.mowedBy == 2) player2.zombiesKilled += 1;
                myZombieList.Remove(zombie);
            }
            myZombieDeleteList.Clear();
        }

        /// <summary>
        /// Advances each explosion one frame per update and removes it once its frame passes 109,
        /// the last loaded texture.
        /// </summary>
        public void updateExplosions()
        {
            foreach (Explode explode in myExplodeList)
            {
                explode.frame += 1;
                if (explode.frame > 109) myExplodeDeleteList.Add(explode);
            }

            foreach (Explode explode in myExplodeDeleteList)
            {
                myExplodeList.Remove(explode);
            }

            myExplodeDeleteList.Clear();
        }

        /// <summary>
        /// Next(1, 1000) gives 1 to 999, so a coin appears with chance 1 in 999 per update, at
        /// least 100 pixels from every edge. Type 1 is silver with a white tint and type 2 gold
        /// with a (200, 255, 0) tint; both start at alpha 0 and fade in.
        /// </summary>
        public void spawnCoins()
        {
            int spawn;
            spawn = randomizer.Next(1, 1000);

            if (spawn == 1)
            {
                coin = new Coin();
                coin.position.X = randomizer.Next(100, screenWidth - 100);
                coin.position.Y = randomizer.Next(100, screenHeight - 100);
                coin.type = randomizer.Next(1, 3);

                if (coin.type == 1) coin.color = new Color(255, 255, 255, 0);
                if (coin.type == 2) coin.color = new Color(200, 255, 0, 0);

                myCoinList.Add(coin);
            }
        }

        public void updateCoins()
        {
            // Each coin gains 2 alpha per update until it reaches 254, 127 updates from 0, and
            // animates through frames 0 to 12. Once timer reaches life it loses 2 alpha per update
            // and is queued at alpha 1 or less.
            foreach (Coin coin in myCoinList)
            {
                // FADE IN
                if (coin.timer < coin.life && coin.color.A < 254) coin.color.A += 2;

                coin.frame += 1;
                coin.timer += 1;
                if (coin.frame > 12)
                {
                    coin.frame = 0;
                }

                // FADE OUT
                if (coin.timer >= coin.life)
                {
                    coin.color.A -= 2;
                    if (coin.color.A <= 1)
                    {
                        myCoinDeleteList.Add(coin);
                    }
                }

                // Has Player 1 Collided With Coin
                if (player1.isAlive == true)
                {
                    // Pickup within 30 pixels. If both living mowers reach a coin in the same
                    // update, each is credited and the coin is queued twice, which List.Remove
                    // handles by returning false the second time.
                    if (Vector2.Distance(player1.position, coin.position) < 30)
                    {
                        FXcashRegister.Play();
                        if (coin.type == 1) player1.silverCoin++;
                        if (coin.type == 2) player1.goldCoin++;

                        myCoinDeleteList.Add(coin);
                    }
                }

                // Has Player 2 Collided With Coin
                if (player2.isAlive == true)
                {
                    if (Vector2.Distance(player2.position, coin.position) < 30)
                    {
                        FXcashRegister.Play();
                        if (coin.type == 1) player2.silverCoin++;
                        if (coin.type == 2) player2.goldCoin++;

                        myCoinDeleteList.Add(coin);
                    }
                }


            }

            foreach (Coin coin in myCoinDeleteList)
            {
                myCoinList.Remove(coin);
            }

            myCoinDeleteList.Clear();

        }

        /// <summary>
        /// Flowers are cut within 20 pixels, a tighter radius than grass's 32. Each one cut adds to
        /// that mower's flowersMowed, the count Gameplay checks against 5, and sprays 25 petal
        /// particles (type 3).
        /// </summary>
        public void updateFlowers()
        {
            foreach (Flower flower in myFlowerList)
            {
                if (player1.isAlive == true)
                {
                    if (Vector2.Distance(player1.position, flower.position) <= 20)
                    {
                        player1.flowersMowed += 1;
                        myFlowerDeleteList.Add(flower);

                        for (int i = 0; i < 25; i++)
                        {
                            grassParticle = new GrassParticle();
                            grassParticle.type = 3;
                            grassParticle.position = player1.position;
                            grassParticle.rotation = player1.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }
                }

                if (player2.isAlive == true)
                {
                    if (Vector2.Distance(player2.position, flower.position) <= 20)
                    {
                        player2.flowersMowed += 1;
                        myFlowerDeleteList.Add(flower);

                        for (int i = 0; i < 25; i++)
                        {
                            grassParticle = new GrassParticle();
                            grassParticle.type = 3;
                            grassParticle.position = player2.position;
                            grassParticle.rotation = player2.rotation + randomizer.Next(-10, 10) / 50f;
                            grassParticle.speed = randomizer.Next(50, 100) / 10f;
                            myGrassParticleList.Add(grassParticle);
                        }
                    }
                }


            }

            foreach (Flower flower in myFlowerDeleteList)
            {
                myFlowerList.Remove(flower);
            }

            myFlowerDeleteList.Clear();

        }

        /// <summary>
        /// A mine goes off when any zombie comes within 100 pixels: it leaves one explosion for
        /// each zombie in range and queues every such zombie in myZombieDeleteList, which
        /// updateZombies empties later in the same update. The mine is queued once per zombie in
        /// range, and the extra entries only make List.Remove return false.
        /// </summary>
        public void updateMines()
        {
            foreach (Mine mine in myMineList)
            {
                foreach (Zombie zombie in myZombieList)
                {
                    if (Vector2.Distance(zombie.position, mine.position) < 100)
                    {
                        FXexplosion.Play();

                        explode = new Explode();
                        explode.rotation = mine.rotation;
                        explode.position = mine.position;
                        myExplodeList.Add(explode);

                        // Delete Zombie
                        myZombieDeleteList.Add(zombie);

                        // Delete Mine
                        myMineDeleteList.Add(mine);
                    }
                }
            }

            foreach (Mine mine in myMineDeleteList)
            {
                myMineList.Remove(mine);
            }

            myMineDeleteList.Clear();

        }
    }
}
