using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using WindowsGame1;
using Xunit;

namespace WindowsGame1.Tests
{
    /// <summary>
    /// One test a job, each from the program's start.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartOpensTheTitleInA1024By576Window()
        {
            GameDriver driver = new GameDriver();
            Assert.IsType<Title>(driver.Scene);
            Assert.Equal(1024, driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
            Assert.Equal(576, driver.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
            Assert.Equal("ピクニック☆エナジー", driver.Game.Window.Title);
        }

        [Fact]
        public void TitleMenuWrapsAndStartsPlayOptionOrQuits()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            Assert.IsType<GamePlay>(driver.Scene);

            driver = new GameDriver();
            driver.Press(Keys.Up);
            driver.Press(Keys.Down);
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            Assert.IsType<Option>(driver.Scene);

            driver = new GameDriver();
            TitleCursor cursor = driver.SceneField<TitleCursor>("cursor");
            driver.Press(Keys.Up);
            Assert.Equal(466, cursor.cursorPosition);
            // The game exits in this frame's Update.
            driver.Step(1, Keys.Space);
            Assert.True(Game1.gameExit);
        }

        [Fact]
        public void StageOnePlaysThroughItsBossToTheClear()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            Player player = driver.SceneField<Player>("player");
            Bombmark bombmark = driver.SceneField<Bombmark>("bombmark");
            Stage stage = driver.SceneField<Stage>("stage");
            driver.Step(20);

            float x = player.position.X;
            driver.Step(5, Keys.Left);
            Assert.Equal(x - 5 * 8, player.position.X);
            // The slow speed takes effect from the frame after LeftShift goes down.
            driver.Step(5, Keys.Left, Keys.LeftShift);
            Assert.Equal(x - 5 * 8 - 8 - 4 * 2, player.position.X);

            driver.Step(1, Keys.A);
            Assert.NotEmpty(player.GetShot());
            driver.Step(1, Keys.S);
            Assert.Single(player.GetBomb());
            Assert.Equal(2, bombmark.bombmark);

            // PlanD goes off after a 180-frame hold; a hit on the way starts the hold again.
            for (int i = 0; i < 1500 && player.GetEffect().Count == 0; i++)
            {
                driver.Step(1, Keys.D);
            }
            Assert.IsType<Effect2>(Assert.Single(player.GetEffect()));

            // The schedule sends enemies, and the shots score on them.
            int seen = 0;
            for (int i = 0; i < 300; i++)
            {
                driver.Step(1, Keys.A);
                seen = System.Math.Max(seen, stage.GetEnemy().Count);
            }
            Assert.True(seen > 0);
            Assert.True(Score.gameScore > 0);

            // The boss comes at 4500. The lives are topped up, so that stray hits on the way to
            // the clear do not end the run.
            driver.SceneField<Life>("life").life = 8;
            Timer.gameTime = 4499;
            driver.Step(2);
            Boss2 boss = Assert.Single(stage.GetEnemy().FindAll(e => e is Boss2)) as Boss2;
            Defeat(player, boss);
            driver.Step(2);
            Assert.True(Boss2.Boss2End);
            driver.Step(360);
            Assert.True(stage.isDead);
            driver.Step(361);
            Assert.Equal(2, driver.SceneField<StageNumber>("stageNumber").stageNumber);
        }

        /// <summary>
        /// A PlanD blast on the boss, at its last hit point.
        /// </summary>
        private static void Defeat(Player player, Character boss)
        {
            boss.hp = 1;
            player.GetEffect().Add(new Effect2(boss.position.X, boss.position.Y));
        }

        [Fact]
        public void StageTwoBossClearLeadsToTheEndingAndBackToTheTitle()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            Player player = driver.SceneField<Player>("player");
            Stage2 second = driver.SceneField<Stage2>("stage2");

            // Stage 1's boss is down; stage 2 begins 720 frames later, its boss at 14700. The
            // lives are topped up, so that stray hits on the way do not end the run.
            driver.SceneField<Life>("life").life = 10;
            Boss2.Boss2End = true;
            driver.Step(722);
            Timer.gameTime = 14699;
            driver.Step(2);
            Boss4 boss = Assert.Single(second.GetEnemy().FindAll(e => e is Boss4)) as Boss4;
            Defeat(player, boss);
            driver.Step(2);
            Assert.True(Character.bossDead);

            // The closing sequence, then the ending after 120 frames.
            for (int i = 0; i < 1300 && !(driver.Scene is Ending); i++)
            {
                driver.Step(1);
            }
            Ending ending = Assert.IsType<Ending>(driver.Scene);
            Assert.False(Stage2.clear);
            for (int i = 0; i < 2500 && GameDriver.Field<Vector2>(ending, "position5").Y >= 0; i++)
            {
                driver.Step(1);
            }
            Assert.True(GameDriver.Field<Vector2>(ending, "position5").Y < 0);
            driver.Press(Keys.Space);
            Assert.IsType<Title>(driver.Scene);
        }

        [Fact]
        public void RankPicksTheEasierSetAndTheTypeItemChangesTheWeapon()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            Player player = driver.SceneField<Player>("player");
            ModeChange modeChange = driver.SceneField<ModeChange>("modeChange");
            TypeChange typeChange = driver.SceneField<TypeChange>("typeChange");

            // No shots, so the score is under 130 when the phase starts at 720.
            while (Timer.gameTime < 720)
            {
                driver.Step(1);
            }
            driver.Step(1);
            Assert.True(Character.isEasy);
            Assert.True(modeChange.mode);

            int before = player.ShotChange;
            driver.SceneField<Collision>("collision").GetItem().Add(new ItemType(player.position, 0, 0));
            driver.Step(2);
            Assert.NotEqual(before, player.ShotChange);
            Assert.Equal(player.ShotChange, typeChange.typeNumber);
        }

        [Fact]
        public void PauseStopsPlayResumesAndSavesBackToTheTitle()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            driver.Step(30);
            driver.Press(Keys.Escape);
            Assert.True(Pause.porse);
            int time = Timer.gameTime;
            driver.Step(30);
            Assert.Equal(time, Timer.gameTime);

            // The first row resumes.
            driver.Press(Keys.Space);
            Assert.False(Pause.porse);
            driver.Step(5);
            Assert.True(Timer.gameTime > time);

            // The second row saves and returns to the title.
            driver.Press(Keys.Escape);
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            Assert.IsType<Title>(driver.Scene);
            Assert.True(File.Exists(driver.SaveFile));
        }

        [Fact]
        public void GameOverAtZeroLivesSavesAndReturnsToTheTitle()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            Player player = driver.SceneField<Player>("player");
            Life life = driver.SceneField<Life>("life");
            Stage stage = driver.SceneField<Stage>("stage");
            Score.gameScore = 321;
            driver.Step(20);

            // The last life goes on an enemy in the ship's way.
            life.life = 1;
            stage.GetEnemy().Add(new Enemy01(player.position, 10f, 20f, player));
            driver.Step(2);
            Assert.Equal(0, life.life);
            int time = Timer.gameTime;
            driver.Step(10);
            Assert.Equal(time, Timer.gameTime);
            Assert.IsType<GamePlay>(driver.Scene);

            driver.Press(Keys.Space);
            Assert.IsType<Title>(driver.Scene);
            Assert.Contains("<highScore>321</highScore>", File.ReadAllText(driver.SaveFile));
        }

        [Fact]
        public void OptionRestoresDefaultsOpensKeyChangeAndSavesOnEscape()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            Assert.IsType<Option>(driver.Scene);
            Player.key_shot = Keys.Z;
            driver.Press(Keys.Delete);
            Assert.Equal(Keys.A, Player.key_shot);

            driver.Press(Keys.Escape);
            Assert.IsType<Title>(driver.Scene);
            Assert.True(File.Exists(driver.SaveFile));

            // Right column, second row: PlanD.
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            driver.Press(Keys.Right);
            driver.Press(Keys.Down);
            driver.Step(3, Keys.Space);
            Assert.IsType<KeyChange>(driver.Scene);
            Assert.Equal(5, Option.commandSelect);
        }

        [Fact]
        public void KeyChangeBindsTheNextKeyToTheChosenCommand()
        {
            GameDriver driver = new GameDriver();
            // Title: Option. Option: the shot command, bottom of the right column.
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            driver.Press(Keys.Right);
            driver.Press(Keys.Down);
            driver.Press(Keys.Down);
            driver.Press(Keys.Down);
            driver.Step(3, Keys.Space);
            Assert.IsType<KeyChange>(driver.Scene);

            // Leaving with no key pressed keeps the binding.
            driver.Step(3);
            driver.Press(Keys.Space);
            Assert.IsType<Option>(driver.Scene);
            Assert.Equal(Keys.A, Player.key_shot);
            Assert.Equal("A-N", Option.changeKey_shot);
            // The option screen opens on its first command again.
            driver.Press(Keys.Right);
            driver.Press(Keys.Down);
            driver.Press(Keys.Down);
            driver.Press(Keys.Down);
            driver.Step(3, Keys.Space);
            Assert.IsType<KeyChange>(driver.Scene);

            // 2 goes down while the Space that opened the screen is still held.
            driver.Step(3, Keys.Space, Keys.D2);
            driver.Step(3);
            driver.Press(Keys.Space);

            Assert.IsType<Option>(driver.Scene);
            Assert.Equal(Keys.D2, Player.key_shot);
            Assert.Equal("0-9", Option.changeKey_shot);
            Assert.Equal(2, Option.changePosition_shot);
        }

        [Fact]
        public void SavedHighScoreAndBindingsComeBackWhenTheTitleOpens()
        {
            GameDriver driver = new GameDriver();
            Score.highScore = 4321;
            Player.key_bomb = Keys.X;
            Option.changeKey_bomb = "O-Z";
            Option.changePosition_bomb = 9;
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            driver.Press(Keys.Escape);

            // The program starts again on the same saves.
            Player.key_bomb = Keys.None;
            Option.changePosition_bomb = 0;
            new GameDriver(driver.SaveFolder);
            Assert.Equal(4321, Score.highScore);
            Assert.Equal(Keys.X, Player.key_bomb);
            Assert.Equal("O-Z", Option.changeKey_bomb);
            Assert.Equal(9, Option.changePosition_bomb);
            Assert.Equal(Keys.A, Player.key_shot);

            // A cut-off save file counts as none: the title opens with the defaults.
            string save = File.ReadAllText(driver.SaveFile);
            File.WriteAllText(driver.SaveFile, save.Substring(0, save.Length / 2));
            driver = new GameDriver(driver.SaveFolder);
            Assert.IsType<Title>(driver.Scene);
            Assert.Equal(0, Score.highScore);
            Assert.Equal(Keys.S, Player.key_bomb);
        }
    }
}
