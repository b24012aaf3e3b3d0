/*
 * Hosts the XNA game loop. It sizes the window from Screen, builds the renderer, sound holder and
 * scene manager, registers five scenes and starts on the title scene. LoadContent loads every
 * texture and sound by asset name. Each frame, Update advances the active scene and ends the game
 * when the static exit flag is raised, and Draw clears the screen and lets the scene draw between
 * Renderer.Begin and End. UnloadContent releases both content holders.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    public class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        private Renderer renderer;
        private SceneManager sceneManager;
        private SpriteBatch spriteBatch;
        private Sound sound;
        /// <summary>
        /// Public and static, so any scene can ask for shutdown without a reference to the game.
        /// Update checks it after the scene update, so a scene that sets it exits in that same
        /// frame.
        /// </summary>
        public static bool gameExit;//ゲーム終了フラグ


        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            // XNA applies these preferred sizes when the graphics device is created, so they are
            // set here in the constructor before that happens.
            graphics.PreferredBackBufferWidth = Screen.width;
            graphics.PreferredBackBufferHeight = Screen.height;
        }


        protected override void Initialize()
        {
            Window.Title = "ピクニック☆エナジー";

            // Renderer and Sound are created before base.Initialize, because XNA's base Initialize
            // calls LoadContent, which loads assets into both.
            renderer = new Renderer(Content, GraphicsDevice);

            sceneManager = new SceneManager();
            sound = new Sound(Content);

            // Title, GamePlay and Ending share this one Sound instance, so everything loaded in
            // LoadContent is reachable from each of them. Option and KeyChange take no sound.
            sceneManager.Add(Scene.Title, new Title(sound));
            sceneManager.Add(Scene.GamePlay, new GamePlay(sound));
            sceneManager.Add(Scene.Ending, new Ending(sound));
            sceneManager.Add(Scene.Option, new Option());
            sceneManager.Add(Scene.KeyChange, new KeyChange());
            sceneManager.Change(Scene.Title);

            base.Initialize();
        }


        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Names loaded here are the ones sprites pass to DrawTexture; the enemy classes, for
            // example, give enemy02 and enemy04 to their base constructor and draw by that name.
            renderer.LoadTexture("player");
            renderer.LoadTexture("enemy01");
            renderer.LoadTexture("enemy02");
            renderer.LoadTexture("enemy03");
            renderer.LoadTexture("enemy04");
            renderer.LoadTexture("enemy05");
            renderer.LoadTexture("enemy06");
            renderer.LoadTexture("enemy07");
            renderer.LoadTexture("enemy08");
            renderer.LoadTexture("shot");
            renderer.LoadTexture("Missile01");
            renderer.LoadTexture("enemyshot");
            renderer.LoadTexture("enemyshot02");
            renderer.LoadTexture("enemyshot03");
            renderer.LoadTexture("enemyshot04");
            renderer.LoadTexture("enemyshot05");
            renderer.LoadTexture("enemyshot06");
            renderer.LoadTexture("enemyshot07");
            renderer.LoadTexture("explosion");
            renderer.LoadTexture("explosion01");
            renderer.LoadTexture("explosion02");
            renderer.LoadTexture("stage01");
            renderer.LoadTexture("stage02");
            renderer.LoadTexture("planet");
            renderer.LoadTexture("ItemScore");
            renderer.LoadTexture("ItemBomb");
            renderer.LoadTexture("ItemType");
            renderer.LoadTexture("ItemLife");
            renderer.LoadTexture("gameover");
            renderer.LoadTexture("press");
            renderer.LoadTexture("boss2");//stage2専用のボスに仮的に使用
            renderer.LoadTexture("stageclear");
            renderer.LoadTexture("nextstage");
            renderer.LoadTexture("collisionsize");
            renderer.LoadTexture("bossHP");
            renderer.LoadTexture("porse");
            renderer.LoadTexture("porse_back");
            renderer.LoadTexture("banana");




            renderer.LoadTexture("status");
            renderer.LoadTexture("stagenumber");
            renderer.LoadTexture("score");
            renderer.LoadTexture("life");
            renderer.LoadTexture("lifemark");
            renderer.LoadTexture("lifemark2");
            renderer.LoadTexture("bomb");
            renderer.LoadTexture("bombmark");
            renderer.LoadTexture("type");
            renderer.LoadTexture("fps");
            renderer.LoadTexture("number");
            renderer.LoadTexture("timer");
            renderer.LoadTexture("type_missile");
            renderer.LoadTexture("type_laser");
            renderer.LoadTexture("type_dualcanon");
            renderer.LoadTexture("type_WRMS");
            renderer.LoadTexture("type_simplelaser");
            renderer.LoadTexture("type_shotgun");
            renderer.LoadTexture("mode_easy");
            renderer.LoadTexture("mode_normal");

            renderer.LoadTexture("title");//タイトル
            renderer.LoadTexture("title_arcade");//アーケードスタート
            renderer.LoadTexture("title_option");//オプション
            renderer.LoadTexture("title_end");//ゲーム終了
            renderer.LoadTexture("title_cursor");//カーソル
            renderer.LoadTexture("title_highscore");//ハイスコア
            renderer.LoadTexture("title_number");//ライン
            renderer.LoadTexture("haikei");//タイトルの背景

            renderer.LoadTexture("option");//オプションの項目
            renderer.LoadTexture("keychange");//キー変更

            //操作一覧説明
            renderer.LoadTexture("0-9");
            renderer.LoadTexture("A-N");
            renderer.LoadTexture("キーその他");
            renderer.LoadTexture("コマンド");
            renderer.LoadTexture("補助キー");
            renderer.LoadTexture("方向キー");
            renderer.LoadTexture("O-Z");
            renderer.LoadTexture("終了");
            renderer.LoadTexture("Push_Space");
            renderer.LoadTexture("Push_Key");
            renderer.LoadTexture("KeyChange_Space");




            //エンディング用画像
            renderer.LoadTexture("ending");
            renderer.LoadTexture("ending1");
            renderer.LoadTexture("ending2");
            renderer.LoadTexture("ending3");
            renderer.LoadTexture("ending4");
            renderer.LoadTexture("ending5");

            //サウンド
            sound.LoadSound("title", true);
            // The flag is true for title, stage1, stage2 and ending only, and false for all the
            // names after them.
            sound.LoadSound("stage1", true);
            sound.LoadSound("stage2", true);
            sound.LoadSound("ending", true);
            sound.LoadSound("select", false);
            sound.LoadSound("select2", false);
            sound.LoadSound("hit", false);
            sound.LoadSound("hit2", false);
            sound.LoadSound("lifedown", false);
            sound.LoadSound("lifedown2", false);
            sound.LoadSound("shot", false);
            sound.LoadSound("shot2", false);
            sound.LoadSound("bomb", false);
            sound.LoadSound("bomb2", false);
            sound.LoadSound("destroy", false);
            sound.LoadSound("destroy2", false);
            sound.LoadSound("item", false);
            sound.LoadSound("item2", false);

        }

        /// <summary>
        /// このメソッドでコンテンツを解放
        /// </summary>
        protected override void UnloadContent()
        {
            // XNA calls this when the game shuts down, and each holder releases the content
            // LoadContent put into it.
            renderer.Unload();
            sound.Unload();
        }

        /// <summary>
        /// ゲームの更新を(原則として)毎フレーム行うメソッド
        /// </summary>
        /// <param name="gameTime">ゲーム時間</param>
        protected override void Update(GameTime gameTime)
        {
            // base.Update runs first, so XNA's registered game components update before the scene
            // does.
            base.Update(gameTime);

            sceneManager.Update();

            //game1.csから終了出来るようにするため
            if (gameExit)
            {
                // Exit asks XNA to end the game loop, which stops after the current frame rather
                // than at once.
                Exit();
            }

        }

        /// <summary>
        /// このメソッドはゲームが自分自身を描画する際に呼ばれます
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Draw(GameTime gameTime)
        {
            // The screen is cleared every frame, so nothing from the previous frame stays under
            // areas the scene does not draw.
            GraphicsDevice.Clear(Color.CornflowerBlue);

            // Begin and End bracket all of the scene's drawing for the frame.
            renderer.Begin();
            sceneManager.Draw(renderer);
            renderer.End();

            // base.Draw draws any registered game components after the scene.
            base.Draw(gameTime);
        }
    }
}
