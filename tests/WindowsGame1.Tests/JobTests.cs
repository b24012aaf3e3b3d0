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

            // 2 goes down while the Space that opened the screen is still held.
            driver.Step(3, Keys.Space, Keys.D2);
            driver.Step(3);
            driver.Press(Keys.Space);

            Assert.IsType<Option>(driver.Scene);
            Assert.Equal(Keys.D2, Player.key_shot);
            Assert.Equal("0-9", Option.changeKey_shot);
            Assert.Equal(2, Option.changePosition_shot);
        }
    }
}
