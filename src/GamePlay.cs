/*
 * Runs one play session as a scene. It owns the player, the HUD parts, both stages and collision
 * handling. Each frame it either plays, waits on the game-over screen, or counts down after the
 * final clear. Stage 1 runs until its isDead flag is set. Then a 360-frame gap passes before
 * collision switches to stage 2's enemies and stage 2 updates. Both exit paths clear the working
 * lists, call Initialize, set isEnd and call Next. Next saves through Title and picks the Title or
 * Ending scene.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1{
	class GamePlay : IScene{
        /// <summary>
        /// Read from the tick count once, when the class is first used; nothing here changes it.
        /// </summary>
        public static int seed = System.Environment.TickCount;

        private Character player;
        private Timer timer;
        
        private Score score;
        private Sound sound;
        private System.Random rand;
        
        private Character stage;
        private Character stage2;
        
        private Collision collision;

        private Pause porse;

        /// <summary>
        /// Static, so other code can read it. Initialize clears it, and each exit path sets it
        /// after re-initialising.
        /// </summary>
        public static bool isEnd;
        private int endingTime;

        private bool flashFlag;
        /// <summary>
        /// The alpha of the press prompt on the game-over screen, moved by flash.
        /// </summary>
        private int flashBlend;
        private int flashCount;
        public bool flashStart;
        /// <summary>
        /// Counts frames after stage 1 ends. It drives both the stage 2 start delay and the
        /// next-stage banner.
        /// </summary>
        private int shorttimer;

        #region Storage用
        private System.IAsyncResult result;
        #endregion
        

        /// <summary>
        /// Tracks a held Space key so game over exits on release, not on press.
        /// </summary>
        bool isPressKey_Space;

        Status status;

        StageNumber stageNumber;

        private Life life;
        private Bombmark bombmark;

        private TypeChange typeChange;
        private ModeChange modeChange;

        private List<Character> enemies;
        private List<Character> planDEffects;
        private List<Character> collisionEffects;

        /// <summary>
        /// The list that collision tests against. It is kept apart from enemies so that collisions
        /// keep targeting stage 1 during the gap before stage 2 starts.
        /// </summary>
        private List<Character> collisionEnemy;
        /// <summary>
        /// Builds the parts that last across sessions. Player, TypeChange and ModeChange are handed
        /// the Bombmark, player and StageNumber made just before them, so this order matters.
        /// </summary>
        public GamePlay(Sound sound) {
            this.sound = sound;
            bombmark = new Bombmark();
            player = new Player(bombmark,sound);
            timer = new Timer();
            score = new Score();
            rand = new System.Random();
            collision = new Collision(sound);
            porse = new Pause(sound);
            status = new Status();
            stageNumber = new StageNumber();
            life = new Life(sound);
            typeChange = new TypeChange(player);
            modeChange = new ModeChange(stageNumber);
        }

        public void Initialize(){
            // Both stages are rebuilt on every Initialize. collisionEnemy is taken from the new
            // stage 1 after its Initialize, so collision starts on stage 1.
            stage = new Stage(player);
            stage2 = new Stage2(player);
            player.Initialize();
            timer.Initialize();
            score.Initialize();
            stage.Initialize();
            collisionEnemy = stage.GetEnemy();
            stage2.Initialize();
            isEnd = false;
            stageNumber.Initialize();
            life.Initialize();
            bombmark.Initialize();
            porse.Initialize();
            collision.Initialize();
            modeChange.Initialize();
            flashCount = 0;
            flashBlend = 255;
            flashFlag = false;
            flashStart = false;
            // Clears collision's item list so no items carry into the next session.
            collision.GetItem().Clear();
            // These static flags, shared with Boss2 and Character, outlive one session and are
            // reset here.
            stage.isDead = false;
            Boss2.Boss2End = false;
            Character.bossDead = false;
            shorttimer = 0;
            endingTime = 0;
        }

        public void Update() {
            // Pause input is read only while lives remain.
            if(life.life > 0)porse.Update();
            if(!Pause.porse){
                flash();
                score.Update();
                typeChange.Update();
                modeChange.Update();
                enemies = stage.GetEnemy();
                // Once stage 1 is flagged dead, enemies refers to stage 2's list, even during the
                // gap.
                if(stage.isDead)enemies = stage2.GetEnemy();
                planDEffects = player.GetEffect();
                collisionEffects = collision.GetEffect();

                // Game over is tested before the clear. If lives reach zero, the second branch
                // runs even when Stage2.clear is set.
                if(life.life > 0 && !Stage2.clear){
                    player.Update(life);
                    timer.Update();
                    if(!stage.isDead){
                        sound.Play("stage1");
                        stage.Update();
                    }else{
                        shorttimer++;
                        // Stage 2 first updates on the 360th frame after stage 1 ends. The
                        // nextstage banner in Draw shows on counts 60 through 299.
                        if(shorttimer >= 360){
                            if(Timer.change){
                                Timer.GameTime();
                            }
                            stageNumber.stageNumber = 2;
                            collisionEnemy = stage2.GetEnemy();
                            sound.Play("stage2");
                            stage2.Update();
                        }
                    }
                   // Runs every play frame, against stage 1's enemies until the switch.
                   collision.Update(player, collisionEnemy, player.GetShot(), player.GetBomb(), player.GetEffect(), score, life, bombmark);
                }else if(life.life <= 0){
                    sound.Stop("stage1");
                    sound.Stop("stage2");
                    KeyboardState key = Keyboard.GetState();
                    if (key.IsKeyDown(Keys.Space)) {
                        if (!isPressKey_Space) {
                            isPressKey_Space = true;
                        }
                    }
                    // The keyboard is read a second time here. The exit fires on the first frame
                    // Space is up after having been down.
                    if (Keyboard.GetState().IsKeyUp(Keys.Space) && isPressKey_Space) {
                        isPressKey_Space = false;
                        enemies.Clear();
                        planDEffects.Clear();
                        collisionEffects.Clear();
                        Initialize();
                        isEnd = true;
                        Next();
                    }
                }else if(Stage2.clear){
                    endingTime++;
                    // Once Stage2.clear is set, play stops, and the session ends after 120 frames.
                    if(endingTime >= 120){
                        enemies.Clear();
                        planDEffects.Clear();
                        collisionEffects.Clear();
                        Initialize();
                        isEnd = true;
                        Next();
                    }
                }
            }else{
                // While paused, only the music is paused, and no other part updates.
                sound.Pause("stage1");
                sound.Pause("stage2");
            }
        }

        public void Draw(Renderer renderer) {
            // Once isEnd is set, nothing of the play scene is drawn, but the game-over overlay
            // below can still appear.
            if (!isEnd) {
                if(!stage.isDead){
                    stage.Draw(renderer);
                }else{
                    stage2.Draw(renderer);
                    // The stage1 music is stopped on every drawn frame once stage 1 is dead.
                    sound.Stop ("stage1");
                    if(shorttimer >= 60 && shorttimer < 300)renderer.DrawTexture("nextstage", new Vector2(0f, 0f ));
                    
                }
                player.Draw(renderer);
                
                collision.Draw(renderer);
                
                status.Draw(renderer);
                
                timer.Draw(renderer);
                score.Draw(renderer);
                stageNumber.Draw(renderer);
                life.Draw(renderer);
                bombmark.Draw(renderer);
                typeChange.Draw(renderer);
                modeChange.Draw(renderer);
            }
            
            // The game-over overlay uses flashBlend for the press prompt and returns before the
            // pause overlay is drawn.
            if (life.life <= 0) {
                flashStart = true;
                renderer.DrawTexture("gameover", new Vector2(0f, 0f ));
                renderer.DrawTexture ("press",new Vector2(0f,0f ),flashBlend);
                return;
            }
            porse.Draw (renderer);
        }

        public bool IsEnd() {
            return isEnd;
        }

        public Scene Next() {
            // EndShowSelector blocks until the selection started by BeginShowSelector completes,
            // so a device is in hand before saving.
            result = Microsoft.Xna.Framework.Storage.StorageDevice.BeginShowSelector(PlayerIndex.One, null, null);
            StorageDevice device = StorageDevice.EndShowSelector(result);
           
            // Both paths save. Only the Title path stops the music.
            if (Stage2.clear) {
                Title.Save (device);
                return Scene.Ending;
            }
            Title.Save(device);
            sound.Stop ("stage1");
            sound.Stop ("stage2");
            return Scene.Title;
        }

        public static Scene NextPorse(){
            return Scene.Title;
        }
        /// <summary>
        /// flashBlend moves by 5 per frame from 255 down to 50 and back up. That is 41 steps each
        /// way, so one full cycle takes 82 frames. flashCount goes up by one each time 255 is
        /// reached again.
        /// </summary>
        private bool flash() {
            int Speed = 5;
            if (flashFlag == false) {
                flashBlend -= Speed;

                if (flashBlend <= 50) {
                    flashBlend = 50;
                    flashFlag = true;
                }
            }
            else {
                flashBlend += Speed;

                if (flashBlend >= 255) {
                    flashBlend = 255;
                    flashFlag = false;
                    flashCount++;
                }
            }
            return false;
        }

    }
}
