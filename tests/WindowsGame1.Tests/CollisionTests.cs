/*
 * xUnit tests for hit detection, item choice and item motion, and for a whole Collision.Update
 * pass. The pass takes the player, enemies, player shots, bombs, a fresh empty list, score, life
 * and bombmark together. The CollisionTests constructor wires the shared Sound, Bombmark, Player,
 * Score and Life, and each test then fills the lists and runs one or two frames. The assertions
 * pin down scoring, damage, drops and item pickup.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using WindowsGame1;
using Xunit;

namespace WindowsGame1.Tests
{
    public class CharacterTests
    {
        [Fact]
        public void CollisionNeedsADistanceUnderTheSummedRadii()
        {
            Enemy01 enemy = new Enemy01(Vector2.Zero, 1f, 2f, null);
            // At X = 17 the distance is exactly the summed radius and must miss. At 16.9 it is
            // just inside and must hit, so the comparison is strict.
            Shot shot = new Shot(new Vector2(15 + 2, 0), 0);
            Assert.False(shot.IsCollision(enemy));
            shot.position.X = 16.9f;
            Assert.True(shot.IsCollision(enemy));
        }

        [Fact]
        public void ChangeItemNeverPicksTheSameTypeTwiceInARow()
        {
            Enemy01 character = new Enemy01(Vector2.Zero, 1f, 2f, null);
            int last = character.ShotChange;
            // Three hundred rounds give the random choice many chances to repeat the current type,
            // and none may, while every type stays within 0 to 5.
            for (int i = 0; i < 300; i++)
            {
                character.ChangeItem();
                Assert.InRange(character.ShotChange, 0, 5);
                Assert.NotEqual(last, character.ShotChange);
                last = character.ShotChange;
            }
        }
    }

    public class ItemTests
    {
        [Fact]
        public void AnItemThrownUpAndLeftKeepsItsBurstUntilItEasesOff()
        {
            ItemType item = new ItemType(new Vector2(350, 300), -3, -3);
            for (int i = 0; i < 10; i++)
            {
                item.Update();
            }
            // With no easing, ten steps of -3 would carry the item 30 units on each axis.
            // Demanding more than 20 lets the motion ease off but rules out the item stopping
            // early.
            Assert.True(item.position.X < 350 - 20);
            Assert.True(item.position.Y < 300 - 20);
        }
    }

    public class CollisionTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so these objects start over. Score.gameScore
        /// is static, though, and the exact sums below count on score.Initialize clearing it.
        /// </summary>
        private readonly Sound sound = new GameDriver().Sound;
        private readonly Bombmark bombmark = new Bombmark();
        private readonly Player player;
        private readonly Score score = new Score();
        private readonly Life life;
        private readonly Collision collision;
        private readonly List<Character> enemies = new List<Character>();
        private readonly List<Character> shots = new List<Character>();
        private readonly List<Character> bombs = new List<Character>();

        public CollisionTests()
        {
            // The bombmark is initialized before the Player receives it, and the Player, Life and
            // Collision share one Sound.
            bombmark.Initialize();
            player = new Player(bombmark, sound);
            player.Initialize();
            score.Initialize();
            life = new Life(sound);
            life.Initialize();
            collision = new Collision(sound);
        }

        private void Update()
        {
            // Only the fifth list is rebuilt empty on every call. Items live inside Collision and
            // are reached through GetItem.
            collision.Update(player, enemies, shots, bombs, new List<Character>(), score, life, bombmark);
        }

        [Fact]
        public void AShotScoresAndCostsHpAndAKillPaysTenTimesThePoints()
        {
            Enemy01 enemy = new Enemy01(new Vector2(100, 100), 1f, 2f, player);
            enemies.Add(enemy);
            shots.Add(new Shot(enemy.position, 0));
            Update();
            // One hit adds 1 point and leaves the enemy at hp 2. The shot dies on contact.
            Assert.Equal(1, Score.gameScore);
            Assert.Equal(2, enemy.hp);
            Assert.True(shots[0].IsDead());
            Assert.False(enemy.EnemyDead);

            // An ordinary enemy stops colliding and plays out its death; it drops score items.
            enemy.hp = 1;
            shots.Add(new Shot(enemy.position, 0));
            Update();
            // The score is 1 from the first hit, plus 1 for this hit, plus 10 for the kill, which
            // makes 12.
            Assert.Equal(1 + 1 + 10, Score.gameScore);
            Assert.True(enemy.EnemyDead);
            Assert.False(enemy.IsDead());
            // With collisionSize at 0, later shots pass through the dying enemy, which still
            // counts as alive while its death plays out.
            Assert.Equal(0, enemy.collisionSize);
            Assert.Contains(collision.GetItem(), item => item is ItemScore);
        }

        [Fact]
        public void ABossKillEndsItAndDropsBombLifeAndScore()
        {
            Boss2 boss = new Boss2(new Vector2(100, 100), 1f, 2f, player);
            // BossHP.zan is static. Zeroing it first shows that the kill subtracts exactly
            // Boss2.BossHP.
            BossHP.zan = 0;
            boss.hp = 1;
            enemies.Add(boss);
            // The second shot on the boss in the frame it dies pays nothing more.
            shots.Add(new Shot(boss.position, 0));
            shots.Add(new Shot(boss.position, 0));
            Update();
            // The first shot's hit pays 1 and the kill pays 10000. The second shot scores nothing
            // and survives.
            Assert.Equal(1 + 10000, Score.gameScore);
            Assert.Equal(-Boss2.BossHP, BossHP.zan);
            Assert.True(boss.IsDead());
            Assert.False(shots[1].IsDead());
            Assert.Contains(collision.GetItem(), item => item is ItemBomb);
            Assert.Contains(collision.GetItem(), item => item is ItemLife);
            // A boss kill drops 300 score items, beside the bomb and life items.
            Assert.Equal(300, collision.GetItem().FindAll(item => item is ItemScore).Count);
        }

        [Fact]
        public void ABombHitsABossOnlyOnce()
        {
            // A bomb starts at (0, 450); the boss sits inside its own radius of the bomb.
            Boss2 boss = new Boss2(new Vector2(0, 450), 1f, 2f, player);
            enemies.Add(boss);
            bombs.Add(new Bomb(Vector2.Zero, bombmark, sound));
            Update();
            Update();
            // Two frames of overlap still cost only one 40-point bomb hit, and that hit pays 1.
            Assert.Equal(150 - 40, boss.hp);
            Assert.Equal(1, Score.gameScore);
        }

        [Fact]
        public void EachItemPaysByItsNumber()
        {
            // These starting counts make each pickup visible: bombs go from 2 to 3 and lives from
            // 7 to 8.
            bombmark.bombmark = 2;
            life.life = 7;
            int type = player.ShotChange;
            List<Character> items = collision.GetItem();
            items.Add(new ItemScore(player.position, 0, 0));
            items.Add(new ItemType(player.position, 0, 0));
            items.Add(new ItemBomb(player.position, 0, 0));
            items.Add(new ItemLife(player.position, 0, 0));
            Update();
            Assert.Equal(1, Score.gameScore);
            Assert.NotEqual(type, player.ShotChange);
            Assert.Equal(3, bombmark.bombmark);
            Assert.Equal(8, life.life);
            // GetItem returns the live list Collision uses, so items added here are collected and
            // removed from it.
            Assert.Empty(items);
        }

        [Fact]
        public void AnEnemyShotCostsALifeButNotWhileTheShipFlashes()
        {
            Enemy01 enemy = new Enemy01(new Vector2(100, 100), 1f, 2f, player);
            enemies.Add(enemy);
            enemy.enemyShots.Add(new EnemyShot(player.position, 0));
            Update();
            // Losing a life takes it to 7, kills the enemy shot and starts the ship's flashing.
            Assert.Equal(7, life.life);
            Assert.True(enemy.enemyShots[0].IsDead());
            Assert.True(player.flashStart);

            enemy.enemyShots.Add(new EnemyShot(player.position, 0));
            // Both a shot and the enemy's body touch the ship in this frame, and neither costs a
            // life while it flashes.
            enemy.position = player.position;
            Update();
            Assert.Equal(7, life.life);
        }
    }
}
