/*
 * Tests that run the stage and scene flow, and the key settings, through GameDriver. GameDriver
 * supplies Sound, presses keys, steps frames and exposes the current scene and the save file. Much
 * of the state lives in statics such as Score, Timer, Character, Player and Option. That is why
 * tests set or reset those values before acting and release held keys afterwards.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using WindowsGame1;
using Xunit;

namespace WindowsGame1.Tests
{
    public class StageTests
    {
        [Fact]
        public void APhaseStartPicksTheHarderSetFromTheLevelScoreOnAndTheEasierBelowIt()
        {
            // Here GameDriver is used only for its Sound.
            Sound sound = new GameDriver().Sound;
            Player player = new Player(new Bombmark(), sound);

            // 130 and 129 fall on either side of the level score that the phase starting at
            // gameTime 720 checks.
            foreach (int points in new[] { 130, 129 })
            {
                // A new Stage each round lets the phase start run from a fresh spawn state.
                Stage stage = new Stage(player);
                stage.Initialize();
                Score.gameScore = points;
                Timer.gameTime = 720;
                stage.Update();
                bool easy = points < 130;
                Assert.Equal(easy, Character.isEasy);
                Assert.Contains(stage.GetEnemy(), enemy => enemy.GetType() == (easy ? typeof(Enemy05e) : typeof(Enemy05)));
            }
        }

        [Fact]
        public void EnemiesThatLeaveTheScreenAreRemoved()
        {
            Player player = new Player(new Bombmark(), new GameDriver().Sound);
            player.Initialize();
            // As the stages send them: right and down, teleports then a drift down, and a slide
            // then a fall.
            foreach (Character enemy in new Character[] {
                new Enemy04a(new Vector2(100, -32), 0f, 4f),
                new Enemy31(new Vector2(350, 288), 0f, 40f, player),
                new Enemy31e(new Vector2(350, 288), 0f, 36f, player),
                new Enemy19e(new Vector2(350, -32), 1.8f, 6f, 48, player) })
            {
                // The cap of 4000 frames makes an enemy that never leaves fail the test instead of
                // hanging it.
                for (int i = 0; i < 4000 && !enemy.IsDead(); i++)
                {
                    enemy.Update();
                }
                Assert.True(enemy.IsDead(), enemy.GetType().Name);
                // Removal must come only after the enemy passes X 700 or Y 576.
                Assert.True(enemy.position.X > 700 || enemy.position.Y > 576, enemy.GetType().Name);
            }
        }

        [Fact]
        public void ANewRunAfterLeavingDuringTheClosingSequencePlaysNormally()
        {
            GameDriver driver = new GameDriver();
            // Space on the title starts a run.
            driver.Press(Keys.Space);
            // Boss4 is down; the player leaves through the pause menu's second row.
            Character.bossDead = true;
            driver.Press(Keys.Escape);
            // Down moves to the pause menu's second row, and Space confirms it, returning to
            // Title.
            driver.Press(Keys.Down);
            driver.Press(Keys.Space);
            Assert.IsType<Title>(driver.Scene);

            driver.Press(Keys.Space);
            // Reads the current scene's field named player.
            Player player = driver.SceneField<Player>("player");
            // Shots after 20 frames of holding A, together with bossDead cleared, show that the
            // closing state did not carry into the new run.
            driver.Step(20, Keys.A);
            Assert.NotEmpty(player.GetShot());
            Assert.False(Character.bossDead);
        }

        [Fact]
        public void ThePauseMenusThirdRowSavesAndQuits()
        {
            GameDriver driver = new GameDriver();
            driver.Press(Keys.Space);
            driver.Press(Keys.Escape);
            // Up from the first row wraps to the third.
            driver.Press(Keys.Up);
            // After Space is held three frames, one more frame lets the game set gameExit and
            // write the save file.
            driver.Step(3, Keys.Space);
            driver.Step(1);
            Assert.True(Game1.gameExit);
            Assert.True(System.IO.File.Exists(driver.SaveFile));
        }
    }

    public class SettingsTests
    {
        [Fact]
        public void KeyChangeRefusesAKeyThatAnotherCommandHolds()
        {
            KeysSelect.Initialize();
            new Option().Default();
            // 7 selects the row that the assertions show to be the shot key's.
            Option.commandSelect = 7;
            KeyChange keyChange = new KeyChange();
            keyChange.Initialize();

            // S is the bomb's.
            GameDriver.SetKeys(Keys.S);
            // Update takes in the held key, and Change tries to assign it.
            keyChange.Update();
            keyChange.Change();
            // Because S is refused, the shot key and its label stay as Default set them.
            Assert.Equal(Keys.A, Player.key_shot);
            Assert.Equal("A-N", Option.changeKey_shot);

            GameDriver.SetKeys(Keys.Q);
            keyChange.Update();
            keyChange.Change();
            Assert.Equal(Keys.Q, Player.key_shot);
            Assert.Equal("O-Z", Option.changeKey_shot);
            // Accepting Q rewrites the label and its position along with the key.
            Assert.Equal(2, Option.changePosition_shot);
            // Held keys persist through GameDriver's static state, so they are released for later
            // tests.
            GameDriver.SetKeys();
        }

        [Fact]
        public void DefaultRestoresEveryKeyWithItsLabel()
        {
            KeysSelect.Initialize();
            // Every key and two labels are blanked, so Default must write each one itself.
            Player.key_up = Player.key_down = Player.key_left = Player.key_right = Keys.None;
            Player.key_shot = Player.key_bomb = Player.key_planD = Player.key_row = Keys.None;
            Option.changeKey_up = Option.changeKey_bomb = null;
            Option.changePosition_up = Option.changePosition_bomb = -1;

            new Option().Default();

            Assert.Equal(new[] { Keys.Up, Keys.Down, Keys.Left, Keys.Right },
                new[] { Player.key_up, Player.key_down, Player.key_left, Player.key_right });
            Assert.Equal(new[] { Keys.A, Keys.S, Keys.D, Keys.LeftShift },
                new[] { Player.key_shot, Player.key_bomb, Player.key_planD, Player.key_row });
            Assert.Equal("方向キー", Option.changeKey_up);
            Assert.Equal(1, Option.changePosition_up);
            Assert.Equal("O-Z", Option.changeKey_bomb);
            Assert.Equal(4, Option.changePosition_bomb);
        }

        [Fact]
        public void ATitleWithNoSaveFileGetsTheDefaultKeysAndAZeroHighScore()
        {
            // A new save folder means Title finds no file. The nondefault values that follow would
            // survive if the defaults were not applied.
            GameDriver.NewSaveFolder();
            GameDriver.FreshStatics();
            Score.highScore = 99;
            Player.key_shot = Keys.Z;
            Option.changeKey_shot = null;

            // Title is built with null, and only its Initialize runs.
            new Title(null).Initialize();

            Assert.Equal(0, Score.highScore);
            Assert.Equal(Keys.A, Player.key_shot);
            Assert.Equal("A-N", Option.changeKey_shot);
        }
    }
}
