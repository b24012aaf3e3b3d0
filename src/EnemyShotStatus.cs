/*
 * Constants that name the EnemyShot types matched in EnemyShot.ShotMove. The numbering has gaps,
 * so each name keeps its own fixed number and the values cannot be treated as a dense range.
 */
namespace WindowsGame1
{
    /// <summary>
    /// Names for the EnemyShot types, the cases of EnemyShot.ShotMove.
    /// </summary>
    static class EnemyShotStatus
    {
        /// <summary>
        /// Each value must match the case number that EnemyShot.ShotMove tests for, so changing one
        /// here without changing ShotMove would switch which shot behaviour a name gives.
        /// </summary>
        public const int YELLOWLAZER_BELOW_TWO = 0;     //下
        public const int PINKLAZER_BELOW_TWO = 2;
        public const int PINKLAZER_BELOW_THREE = 3;
        public const int YELLOWLAZER_FOUR = 8;          //右
        public const int YELLOWLAZER_BELOW_FOUR = 9;    //右下
        public const int YELLOWLAZER_LEFT_BELOW = 10;   //左下
        public const int BUTTERFLY_RIGHT_BELOW = 14;
        public const int BUTTERFLY_RIGHT_UPPER = 15;
        public const int FIREBALL = 21;
        public const int REDLAZER = 22;
        public const int KUROTURUAMI = 47;
        public const int Ami = 48;
    }
}
