/*
 * Holds one save record: a high score, eight Keys bindings, and a string and an int for each
 * binding, paired by name suffix. All fields are public and the struct is marked [Serializable]
 * for .NET serializers.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using System;
using System.Xml.Serialization;


namespace WindowsGame1
{
    [Serializable]//シリアライズ化　設計図を引き出しやすくする
    public struct SaveGameData
    {
        public int highScore;

        /// <summary>
        /// Each field holds one value of XNA's Keys enum.
        /// </summary>
        public Keys key_up;
        public Keys key_down;
        public Keys key_left;
        public Keys key_right;
        public Keys key_row;
        public Keys key_planD;
        public Keys key_shot;
        public Keys key_bomb;

        /// <summary>
        /// Paired by suffix with the Keys fields above; PlanD is capitalised differently here than
        /// in key_planD.
        /// </summary>
        public string changeKey_up;
        public string changeKey_down;
        public string changeKey_left;
        public string changeKey_right;
        public string changeKey_bomb;
        public string changeKey_row;
        public string changeKey_shot;
        public string changeKey_PlanD;

        public int changePosition_up;
        public int changePosition_down;
        public int changePosition_left;
        public int changePosition_right;
        public int changePosition_bomb;
        public int changePosition_row;
        public int changePosition_shot;
        public int changePosition_PlanD;
    }
}
