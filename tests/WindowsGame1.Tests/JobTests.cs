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
            using (GameDriver driver = new GameDriver())
            {
                Assert.IsType<Title>(driver.Scene);
                Assert.Equal(1024, driver.Game.GraphicsDevice.PresentationParameters.BackBufferWidth);
                Assert.Equal(576, driver.Game.GraphicsDevice.PresentationParameters.BackBufferHeight);
                Assert.Equal("ピクニック☆エナジー", driver.Game.Window.Title);
            }
        }
    }
}
