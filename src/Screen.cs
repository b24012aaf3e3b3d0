/*
 * Fixed 1024 × 576 screen width and height, shared as constants.
 */
namespace WindowsGame1
{
    static class Screen
    {
        public const int width = 1024;//横
        public const int height = 576;//縦 
    }
}
