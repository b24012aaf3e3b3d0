/*
 * Holds one static, mutable Keys binding per letter, digit, arrow, shift, Space, Enter and several
 * punctuation keys, so input code can read a named field instead of a Keys value. Initialize fills
 * every field with its matching key. Until it runs, each field holds the enum default, Keys.None.
 */
using Microsoft.Xna.Framework.Input;

namespace WindowsGame1
{
    public class KeysSelect
    {
        /// <summary>
        /// The fields are public and writable, so any code can rebind a name to a different key.
        /// </summary>
        public static Keys A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z;
        public static Keys Space, Enter;
        public static Keys L_Shift, R_Shift;
        public static Keys Up, Down, Left, Right;
        public static Keys Num0, Num1, Num2, Num3, Num4, Num5, Num6, Num7, Num8, Num9;
        public static Keys Key_186, Key_187, Key_188, Key_189, Key_190, Key_191, Key_192, Key_222, Key_219, Key_221, Key_226;

        /// <summary>
        /// Instances carry no state; all bindings are static and shared.
        /// </summary>
        public KeysSelect() { }

        /// <summary>
        /// Calling this again restores the default layout and overwrites any binding changed since.
        /// </summary>
        public static void Initialize()
        {
            A = Keys.A;
            B = Keys.B;
            C = Keys.C;
            D = Keys.D;
            E = Keys.E;
            F = Keys.F;
            G = Keys.G;
            H = Keys.H;
            I = Keys.I;
            J = Keys.J;
            K = Keys.K;
            L = Keys.L;
            M = Keys.M;
            N = Keys.N;
            O = Keys.O;
            P = Keys.P;
            Q = Keys.Q;
            R = Keys.R;
            S = Keys.S;
            T = Keys.T;
            U = Keys.U;
            V = Keys.V;
            W = Keys.W;
            X = Keys.X;
            Y = Keys.Y;
            Z = Keys.Z;
            Space = Keys.Space;
            Enter = Keys.Enter;
            L_Shift = Keys.LeftShift;
            R_Shift = Keys.RightShift;
            Up = Keys.Up;
            Down = Keys.Down;
            Right = Keys.Right;
            Left = Keys.Left;
            // The Num fields map to the top-row digit keys D0 to D9, not the numeric keypad.
            Num0 = Keys.D0;
            Num1 = Keys.D1;
            Num2 = Keys.D2;
            Num3 = Keys.D3;
            Num4 = Keys.D4;
            Num5 = Keys.D5;
            Num6 = Keys.D6;
            Num7 = Keys.D7;
            Num8 = Keys.D8;
            Num9 = Keys.D9;
            Key_186 = Keys.OemSemicolon;
            Key_187 = Keys.OemPlus;
            Key_188 = Keys.OemComma;
            Key_189 = Keys.OemMinus;
            Key_190 = Keys.OemPeriod;
            Key_191 = Keys.OemQuestion;
            Key_192 = Keys.OemTilde;
            Key_222 = Keys.OemQuotes;
            Key_219 = Keys.OemOpenBrackets;
            Key_221 = Keys.OemCloseBrackets;
            Key_226 = Keys.OemBackslash;
        }
    }

}
