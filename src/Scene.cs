/*
 * Names the five scenes: IScene.Next returns one of them to choose the following screen.
 */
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
    /// シーンの名前
    /// </summary>
    public enum Scene
    {
        Title,      // タイトル表示
        GamePlay,   // ゲーム画面
        Ending,     // エンディング画面
        Option,      // オプション画面
        KeyChange,   // キー変更画面
    }
}
