/*
 * Abstract base for game objects that keeps a position, hit points, a sprite name and a collision
 * radius, and draws the sprite centred on the position. Collision is a circle test using the
 * summed radii of two objects. Objects can own lists of child objects such as shots, bombs,
 * enemies, enemy shots and effects, and the getters return those lists themselves so that callers
 * can change them. Separate flags mark a plain hit, an enemy kill and a flash, and a static flag
 * is shared by every instance.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
    abstract class Character
    {
        public System.Random rand = new System.Random();
        public Vector2 position;
        public List<Character> shots = new List<Character>();
        public List<Character> bombs = new List<Character>();
        public List<Character> enemies = new List<Character>();
        public List<Character> enemyShots = new List<Character>();
        public List<Character> effects = new List<Character>();
        protected string name;
        protected int points;
        public float hp;
        public int timer;
        public bool isDead;
        public bool flashStart;
        protected Vector2 size;
        /// <summary>
        /// Half the sprite size, so that position is the sprite's centre when drawing.
        /// </summary>
        protected Vector2 halfSize;
        /// <summary>
        /// Radius used by IsCollision; it is summed with the other object's radius.
        /// </summary>
        public double collisionSize;
        public bool EnemyCanShot;
        public int EnemyShotTime;
        public int ItemNumber;
        public bool EnemyDead;
        public static bool bossDead;
        public int EnemyOrBoss;
        public int EnemyShotFlag;
        public int RandomBox;
        public int ShotChange;
        public static bool isEasy;

        protected Character(string name, Vector2 size, int collisionSize, int points,float hp,int ItemNumber,int EnemyOrBoss)
        {
            this.name = name;
            this.size = size;
            this.halfSize = size / 2;
            this.collisionSize = collisionSize;
            this.points = points;
            this.hp = hp;
            this.ItemNumber = ItemNumber;
            this.EnemyOrBoss = EnemyOrBoss;
            position = new Vector2(0, 0);
            isDead = false;
            EnemyDead = false;
        }

        public virtual void Initialize()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void Update(Life life)
        {
        }

        public virtual void Draw(Renderer renderer)
        {
            // Draws from the top-left corner; for example, a 32x32 sprite at (100,100) is drawn at
            // (84,84).
            renderer.DrawTexture(name, position - halfSize);
        }

        public bool IsCollision(Character other)
        {
            float sub = Vector2.Distance(this.position, other.position);
            // The test is strictly less than the sum, so with radii 8 and 12 a distance of 19
            // collides but a distance of exactly 20 does not.
            if (sub < collisionSize + other.collisionSize)
            {
                return true;
            } else
            {
                return false;
            }
        }

        public Vector2 GetPosition()
        {
            return position;
        }

        public int GetPoint()
        {
            return points;
        }

        public void Hit()
        {
            isDead = true;
        }

        public bool IsDead()
        {
            return isDead;
        }

        public void EnemyHit()
        {
            this.EnemyDead = true;
        }

        public void FlashStart()
        {
            this.flashStart = true;
        }

        public List<Character> GetShot()
        {
            return shots;
        }

        public List<Character> GetBomb()
        {
            return bombs;
        }

        public List<Character> GetEnemy()
        {
            return enemies;
        }

        public List<Character> GetEnemyShot()
        {
            return enemyShots;
        }

        public List<Character> GetEffect()
        {
            return effects;
        }

        public void ChangeItem()
        {
            // Draws from 0 to 5 until the result differs from the last choice. Since ShotChange
            // starts at 0, the first call yields a value from 1 to 5.
            do
            {
                RandomBox = rand.Next(0, 6);
            } while (this.RandomBox == this.ShotChange);
            this.ShotChange = this.RandomBox;
        }
    }
}
