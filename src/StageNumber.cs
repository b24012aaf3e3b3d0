/*
 * Holds the current stage number and draws it at a fixed screen point. The constructor leaves the
 * public stageNumber at 0, so Initialize must run before Draw for the display to show 1.
 */
#region Using directives

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

#endregion

namespace WindowsGame1
{
    class StageNumber
    {
        public int stageNumber;

        //コンストラクタ 初期化のために引数でデータを持ってくる
        public StageNumber()
        {}

        //初期化
        public void Initialize()
        {
            stageNumber = 1;
        }

        public void Draw(Renderer renderer)
        {
            renderer.DrawNumber("number", new Vector2(940, 3), stageNumber, 1);
        }
    }
}
