/*
 * Resolves per-frame collisions between the player, the player's shots, bombs, plasma effects,
 * enemies, enemy shots and dropped items, and owns the explosion effects and items those hits
 * spawn. Update runs the pair checks in a fixed order, removes dead items, then advances effects
 * and items, and Draw renders those same two lists. Damage, score, boss HP, drops and sound are
 * all applied inside the pair checks, which share the position scratch field and one Random.
 * Initialize empties both lists and nothing else.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
	class Collision
	{
		private Sound sound;
		/// <summary>
		/// Scratch copy of the last hit position; each handler overwrites it just before spawning
		/// effects or items, so it carries nothing between calls.
		/// </summary>
		private Vector2 position;
		/// <summary>
		/// Each of these three toggles between 0 and 1 to pick which of two sound variants the
		/// matching Play method uses next.
		/// </summary>
		private int hitSENumber;
		private int destroySENumber;
		private int itemSENumber;
		private List<Character> effects = new List<Character>();
		private List<Character> items = new List<Character>();
		private Random rand = new Random();

		// コンストラクタ
		public Collision(Sound sound)
		{
			this.sound = sound;
		}

		// 初期化
		public void Initialize()
		{
			effects.Clear();
			items.Clear();
		}


		/// <summary>
		/// The checks run in a fixed order, and later checks that test EnemyDead see whatever
		/// earlier checks in the same pass did to an enemy.
		/// </summary>
		public void Update(Character player, List<Character> enemies, List<Character> shots, List<Character> bombs, List<Character> effects2, Score score, Life life, Bombmark bombmark)
		{
			// 衝突の処理
			CollisionPlayerEnemy(player, enemies, score, life);
			CollisionShotEnemy(shots, enemies, score);
			CollisionItemPlayer(player, bombs, items, score,  bombmark, life);
			

			// 敵のプラズマ砲
			{
				CollisionEnemyPlanD(enemies, effects2, score);
				
				// 敵の弾ボムのコリジョン判定
				foreach (Character enemy in enemies)
				{
					// Enemy shots are held by each enemy, so they are checked per enemy: first
					// against bombs, then the same shots against the player.
					CollisionEnemyShotBomb(enemy.enemyShots, bombs);
					CollisionShotPlayer(enemy.enemyShots, player, score, life); //敵の弾プレイヤーのコリジョン判定
				}
				CollisionBombEnemy(bombs, enemies, score); //ボム敵のコリジョン判定
			}

			// 死んだアイテムを削除
			items.RemoveAll(delegate (Character character)
			{
				// Dead items are removed before the update pass, so the loop below only advances
				// items still alive at this point.
				return character.IsDead();
			}
			);

			// 演出のアップデート
			foreach (Character character in effects)
			{
				character.Update();
			}

			// アイテムのアップデート
			foreach (Character character in items)
			{
				character.Update();
			}
		}

		// 描画
		public void Draw(Renderer renderer)
		{
			// 演出の描画
			foreach (Character character in effects)
			{
				character.Draw(renderer);
			}

			// アイテム
			foreach (Character character in items)
			{
				character.Draw(renderer);
			}

		}

		// プレイヤーと敵のコリジョン判定
		void CollisionPlayerEnemy(Character player, List<Character> enemies, Score score, Life life)
		{
			foreach (Character enemy in enemies)
			{
				if (enemy.EnemyDead)
				{
					continue;
				}

				// While flashStart is set no enemy can hurt the player; the flag is read again for
				// each enemy inside the loop.
				if (player.flashStart)
				{
					continue;
				}

				// プレイヤーと敵の判定
				if (player.IsCollision(enemy))
				{
					// A hit calls player.Hit and life.Add, places an explosion 64 pixels up and
					// left of the player, then resets the player with Initialize and starts the
					// flash state, in that order.
					player.Hit();
					life.Add();

					// 演出を追加
					position = player.GetPosition();
					effects.Add(new Effect(position.X - 64, position.Y - 64));

					// プレイヤーの状態を元に戻す
					player.Initialize();
					player.FlashStart();
				}
			}
		}

		// ショットと敵のコリジョン判定
		void CollisionShotEnemy(List<Character> shots, List<Character> enemies, Score score)
		{
			foreach (Character s in shots)
			{
				foreach (Character e in enemies)
				{
					CollisionShotEnemyOne(s, e, score);
				}
			}
		}

		// ショットと敵が一つのコリジョン判定
		void CollisionShotEnemyOne(Character s, Character e, Score score)
		{
			int points = e.GetPoint();
			if (s.IsCollision(e) && !e.EnemyDead)
			{
				score.Add(points);
				// ボスあったたらボスHPを減らす
				if (e.EnemyOrBoss == 2)
				{
					// Boss damage goes to the shared BossHP.zan counter, scaled by Boss2.BossHP
					// until Boss2.Boss2End is set and by Boss4.BossHP after that.
					if (!Boss2.Boss2End)
					{
						BossHP.zan -= Boss2.BossHP;
					}
					else
					{
						BossHP.zan -= Boss4.BossHP;
					}
				}
				// A shot removes 1 hp; bombs remove 40 and plasma 60.
				e.hp -= 1;
				s.Hit();

				PlayHitSE();

				// Kill bonus: with GetPoint returning 5, a regular enemy (EnemyOrBoss 1) adds 5 +
				// 50 and a boss (2) adds 5 + 50000. Any other EnemyOrBoss value gets no bonus and
				// no EnemyHit call but still explodes and drops items.
				if (e.hp <= 0)
				{
					if (e.EnemyOrBoss == 1)
					{
						// 演出を付けてから消滅 //雑魚の判定は当たったら死ぬ
						e.collisionSize = 0;
						e.EnemyHit();
						score.Add(points * 10);
					}
					else if (e.EnemyOrBoss == 2)
					{
						e.Hit();
						e.EnemyHit();
						score.Add(points * 10000);
					}
					// 移動先を取得しておく
					position = e.GetPosition();

					PlayDestroySE();

					// 演出を生成 //消滅したら爆発させる
					effects.Add(new Effect(position.X - 64, position.Y - 64));
					// 得点を生成 //ザコのアイテム
					if (e.EnemyOrBoss != 2)
					{
						for (int i = 0; i < rand.Next(15) + 1; i++)
						{
							// rand.Next(-5, 5) yields -5 to 4, so each item gets its own spread
							// velocity on both axes.
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
					}
					else //ボスのアイテム
					{
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						// Bosses drop one bomb, one life and 300 score items.
						for (int i = 0; i < 300; i++)
						{
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
					}
					// 確率でアイテム生成 //ザコ
					if (rand.Next(100) < 15)
					{
						// アイテム種を生成
						items.Add(new ItemType(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					// ボムアイテム
					else if (rand.Next(100) < 1)
					{
						// ボム生成
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					else if(rand.Next(1000) < 5) //ライフアイテム
					{
						// The three drop rolls each draw a fresh number: ItemType 15%, then bomb
						// 1% of the remaining 85% (0.85%), then life 0.5% of what is left (about
						// 0.42%). The chain runs after boss kills as well.
						items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
				}
			}
		}

		// ボムと敵のコリジョン判定
		void CollisionBombEnemy(List<Character> bombs, List<Character> enemies, Score score)
		{
			foreach (Character b in bombs)
			{
				foreach (Character e in enemies)
				{
					CollisionBombEnemyOne(b, e, score);
				}
			}
		}

		// ボムと敵が一つのコリジョン判定
		void CollisionBombEnemyOne(Character b, Character e, Score score)
		{
			int points = e.GetPoint();
			// Bombs count only while collisionSize is positive; zeroing it after a boss hit limits
			// each bomb to one boss hit.
			if (b.collisionSize > 0 && b.IsCollision(e) && !e.EnemyDead)
			{
				score.Add(points);
				// ボスあったたらボスHPを減らす
				if (e.EnemyOrBoss == 2)
				{
					if (!Boss2.Boss2End)
					{
						BossHP.zan -= Boss2.BossHP * 40;
					}
					else
					{
						BossHP.zan -= Boss4.BossHP * 40;
					}
					b.collisionSize = 0;
				}
				// Only boss hits zero the bomb's collisionSize, so a bomb can go on damaging
				// regular enemies in later checks.
				e.hp -= 40;

				if (e.hp <= 0)
				{
					if (e.EnemyOrBoss == 1)
					{
						score.Add(points * 10);
					}
					else if (e.EnemyOrBoss == 2)
					{
						score.Add(points * 10000);
					}
					// 演出を付けてから消滅 //当たったら死ぬ
					e.Hit();
					// Unlike shot kills, a bomb kill calls both Hit and EnemyHit whatever
					// EnemyOrBoss is.
					e.EnemyHit();
					PlayDestroySE();

					// 移動先を取得しておく
					position = e.GetPosition();

					// 演出を生成 //演出の作成
					effects.Add(new Effect(position.X - 64, position.Y - 64));
					// 得点を生成 //ザコのアイテム
					if (e.EnemyOrBoss != 2)
					{
						for (int i = 0; i < rand.Next(15) + 1; i++)
						{
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
					}
					else //ボスのアイテム
					{
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						for (int i = 0; i < 300; i++)
						{
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
					}
					// 確率でアイテム生成 //ザコ
					if (rand.Next(100) < 15)
					{
						// アイテム種を生成
						items.Add(new ItemType(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					// ボムアイテム
					else if (rand.Next(100) < 1)
					{
						// ボム生成
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					else if (rand.Next(1000) < 5) //ライフアイテム
					{
						items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
				}
			}
		}

		// 敵とプラズマ砲
		void CollisionEnemyPlanD(List<Character> enemies, List<Character> effects2, Score score)
		{
			foreach (Character e in enemies)
			{
				foreach (Character ef in effects2)
				{
					CollisionEnemyPlanDOne(e, ef, score);
				}
			}
		}

		// 敵とプラズマ砲
		void CollisionEnemyPlanDOne(Character e, Character ef, Score score)
		{
			int points = e.GetPoint();
			// Plasma effects come from effects2 and count only while collisionSize is positive; a
			// boss hit zeroes it, as with bombs.
			if (ef.collisionSize > 0 && e.IsCollision(ef) && !e.EnemyDead)
			{
				score.Add(points);
				// ボスあったたらボスHPを減らす
				if (e.EnemyOrBoss == 2)
				{
					if (!Boss2.Boss2End)
					{
						BossHP.zan -= Boss2.BossHP * 60;
					}
					else
					{
						BossHP.zan -= Boss4.BossHP * 60;
					}
					ef.collisionSize = 0;
				}
				e.hp -= 60;

				if (e.hp <= 0)
				{
					if (e.EnemyOrBoss == 1)
					{
						score.Add(points * 10);
					}
					else if (e.EnemyOrBoss == 2)
					{
						score.Add(points * 10000);
					}
					// 演出を付けてから消滅
					e.Hit();
					e.EnemyHit();
					// A plasma kill adds points once more on top of the hit and kill bonus: with
					// points 5, a regular enemy yields 5 + 50 + 5 = 60.
					score.Add(points);
					PlayDestroySE();

					// 移動先を取得しておく
					position = e.GetPosition();

					// 演出を生成
					effects.Add(new Effect(position.X - 64, position.Y - 64));
					// 得点を生成
					if (e.EnemyOrBoss != 2)
					{
						// Plasma drops differ: regular enemies get an extra 1% life roll, and the
						// final chain is ItemType 20% or else bomb 5% of the remaining 80% (4%
						// overall).
						for (int i = 0; i < rand.Next(15) + 1; i++)
						{
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
						// 確率でアイテム生成
						if (rand.Next(100) < 1)
						{
							// ライフ生成
							items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
					}
					else
					{
						for (int i = 0; i < 300; i++)
						{
							items.Add(new ItemScore(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						}
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
						items.Add(new ItemLife(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					// 確率でアイテム生成
					if (rand.Next(100) < 20)
					{
						// アイテム種を生成
						items.Add(new ItemType(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
					else if (rand.Next(100) < 5)
					{
						items.Add(new ItemBomb(position, rand.Next(-5, 5), rand.Next(-5, 5)));
					}
				}
			}
		}


		// 敵の弾とボムのコリジョン判定
		void CollisionEnemyShotBomb(List<Character> enemyShots, List<Character> bombs)
		{
			foreach (Character es in enemyShots)
			{
				foreach (Character b in bombs)
				{
					CollisionEnemyShotBombOne(es, b);
				}
			}
		}

		// 敵の弾とボムが一つのコリジョン判定
		void CollisionEnemyShotBombOne(Character es, Character b)
		{
			if (es.IsCollision(b))
			{
				es.Hit();
			}
		}

		// 敵の弾とプレイヤーのコリジョン判定
		void CollisionShotPlayer(List<Character> enemyShots, Character player, Score score, Life life)
		{
			foreach (Character es in enemyShots)
			{
				CollisionShotPlayerOne(es, player, score, life);
			}
		}

		// 敵の弾とプレイヤーが一つのコリジョン判定
		void CollisionShotPlayerOne(Character es, Character player, Score score, Life life)
		{
			if (player.flashStart)
			{
				return;
			}

			// 弾の当たり判定を行う
			if (es.IsCollision(player))
			{
				es.Hit();
				player.Hit();
				life.Add();

				// 演出を追加
				position = player.GetPosition();
				effects.Add(new Effect(position.X - 64, position.Y - 64));

				// プレイヤーの状態を元に戻す
				player.Initialize();
				player.FlashStart();
			}
		}

		// アイテムとプレイヤーのコリジョン判定
		void CollisionItemPlayer(Character player, List<Character> bombs, List<Character> items, Score score, Bombmark bombmark, Life life)
		{
			foreach (Character i in items)
			{
				// アイテムの取得判定を行う
				if (i.IsCollision(player))
				{
					i.Hit();
					PlayItemSE();
					// ItemNumber 1 adds the item's points, 2 calls player.ChangeItem, 3 calls
					// bombmark.AddPlus and ItemStatus.LIFE calls life.AddPlus.
					if (i.ItemNumber == 1)
					{
						score.Add(i.GetPoint());
					}
					if (i.ItemNumber == 2)
					{
						player.ChangeItem();
					}
					if (i.ItemNumber == 3)
					{
						bombmark.AddPlus();
					}
					if (i.ItemNumber == (int)ItemStatus.LIFE)
					{
						life.AddPlus();
					}
				}
			}
		}

		// ヒット音SE
		private void PlayHitSE()
		{
			// 音を再生
			if (hitSENumber == 0)
			{
				// Each call stops the variant played by the previous call and starts the other, so
				// a burst of hits plays hit, hit2, hit and so on, each cutting off the one before.
				sound.Stop("hit2");
				sound.Play("hit");
			}
			else
			{
				sound.Stop("hit");
				sound.Play("hit2");
			}

			// 次に流す音を変える
			hitSENumber++;
			if (hitSENumber > 1)
			{
				hitSENumber = 0;
			}
		}

		// デストルイ音SE
		private void PlayDestroySE()
		{
			// 再生
			if (destroySENumber == 0)
			{
				sound.Stop("destroy2");
				sound.Play("destroy");
			}
			else
			{
				sound.Stop("destroy");
				sound.Play("destroy2");
			}

			// 次に流す音を変えてる
			destroySENumber++;
			if (destroySENumber > 1)
			{
				destroySENumber = 0;
			}
		}

		// アイテム音SE
		private void PlayItemSE()
		{
			// 再生
			if (itemSENumber == 0)
			{
				sound.Stop("item2");
				sound.Play("item");
			}
			else
			{
				sound.Stop("item");
				sound.Play("item2");
			}

			// 次に流す音を変えてる
			itemSENumber++;
			if (itemSENumber > 1)
			{
				itemSENumber = 0;
			}
		}

		// 演出の取得
		public List<Character> GetEffect()
		{
			return effects;
		}

		// アイテムの取得
		public List<Character> GetItem()
		{
			return items;
		}
	}
}
