/*
 * Static frame counter read by enemies (Enemy16e gates firing on gameTime): Update adds one per
 * call, while Initialize and GameTime both reset it to 0, setting change to true or false
 * respectively.
 */
namespace WindowsGame1
{
    class Timer
    {
        //生存時間
        public static int gameTime;

        //平和ステージ移行用
        public static bool change;

        public Timer()
        {
        }

        public void Initialize()
        {
            gameTime = 0;
            change = true;
        }

        public void Update()
        {
            gameTime++;
        }

        public void Draw(Renderer renderer)
        {
            
        }

        public bool IsEnd()
        {
            return false;
        }

        public static void GameTime()
        {
            gameTime = 0;
            change = false;
        }
    }
}
