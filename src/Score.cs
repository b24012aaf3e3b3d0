/*
 * Keeps the running and best scores in static fields shared by all instances. It draws counters
 * that roll toward those scores instead of jumping.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    class Score
    {
        public static int gameScore;
        int dScore;

        public static int highScore;
        int dHighScore;

        public static bool canHighScore = true;

        public Score() { }

        public void Initialize()
        {
            gameScore = 0;
            // Only the displayed score restarts from zero; the displayed best starts at the stored
            // best.
            dHighScore = highScore;
            dScore = 0;
        }

        public void Draw(Renderer renderer)
        {
            renderer.DrawNumber("number",
                new Vector2(705, 120),
                dHighScore, 10);
            renderer.DrawNumber("number",
                new Vector2(705, 235),
                dScore, 10);
        }

        /// <summary>
        /// The step is one order of magnitude below the gap, so a gap of 12345 adds 1000, and
        /// smaller steps follow as the gap closes.
        /// </summary>
        public void Update()
        {
            if (dScore < gameScore)
            {
                if (gameScore - dScore >= 1000000) dScore += 100000;
                else if (gameScore - dScore >= 100000) dScore += 10000;
                else if (gameScore - dScore >= 10000) dScore += 1000;
                else if (gameScore - dScore >= 1000) dScore += 100;
                else if (gameScore - dScore >= 100) dScore += 10;
                else dScore++;
            }
            if (dHighScore < dScore) dHighScore = dScore;
            if (highScore < gameScore) highScore = gameScore;
        }

        /// <summary>
        /// Negative points can lower the score, but it is clamped at zero.
        /// </summary>
        public void Add(int points)
        {
            gameScore += points;
            if (gameScore <= 0) gameScore = 0;
        }
    }
}
