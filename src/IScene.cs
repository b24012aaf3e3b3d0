using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace WindowsGame1
{
    /// <summary>
    /// Contract for one game screen. The owner calls Update and Draw each frame, checks IsEnd, and
    /// when it returns true switches to the scene given by Next.
    /// </summary>
    interface IScene
    {
        /// <summary>
        /// シーンの初期化を行う
        /// </summary>
        void Initialize();

        /// <summary>
        /// シーンの更新を行う
        /// </summary>
        void Update();

        /// <summary>
        /// シーンの描画を行う
        /// </summary>
        void Draw(Renderer renderer);

        /// <summary>
        /// シーンが終了しているか確認する
        /// </summary>
        /// <returns>true終了、false続行</returns>
        bool IsEnd();

        /// <summary>
        /// 次のシーンを返す
        /// </summary>
        /// <returns>次のシーン</returns>
        Scene Next();
    }
}
