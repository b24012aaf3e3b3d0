/*
 * Enemy that bounces diagonally inside a fixed box for a limited time, then drifts off along its
 * last diagonal, firing four-shot volleys inside a configured time window. Update moves it, runs
 * the firing logic, marks it dead once Y passes 1200 or -1200, and advances and prunes its shots,
 * which outlive the enemy.
 */
using System;
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
	class Enemy22e : Character
	{
		private const float ENEMY_SPEED_X = 4;
		private const float ENEMY_SPEED_Y = 4;
		private int time;
		private float start;
		private float stop;
		private Vector2 shotPosition;
		private float angle;
		private bool moveX; //trueだとX値が増える
		private bool moveY; //trueだとY値が増える
		private Character player;
		private Vector2 playerPosition;


		// コンストラクタ
		public Enemy22e(Vector2 position, float start, float stop, Character player)
	: base("enemy05", new Vector2(32, 32), 15, 1, 15, 0, 1)
		{

			// 初期位置
			this.position = position;
			this.start = start;
			this.stop = stop;
			this.player = player;
			moveX = true;
			moveY = true;
			angle = (float)Math.PI / 4;
			timer = 0;
			time = 60;

			// 弾関連初期化
			EnemyCanShot = true;
			enemyShots.Clear();
			// playerPosition stays (0, 0) in this class, and each volley passes that value to its
			// shots.
			playerPosition = new Vector2(0, 0);
		}

		// 初期化
		public override void Initialize()
		{
		}

		// 更新
		public override void Update()
		{
			timer++;
			// 敵の移動
			EnemyMove();


			// 弾を敵に撃たせる秒数を管理
			if (EnemyDead == false && timer >= start * time && timer < stop * time)
			{
				// 弾を撃つ
				EnemyShot();
			}

			// 画面外に出たら削除
			if (position.Y > 1200 || position.Y < -1200)
			{
				isDead = true;
			}

			// 敵の弾のアップデート
			foreach (Character character in enemyShots)
			{
				character.Update();
			}
			enemyShots.RemoveAll(delegate (Character character)
			{
				return character.IsDead();
			}
			);

		}

		// 描画
		public override void Draw(Renderer renderer)
		{
			// 敵が生きていたら
			if (EnemyDead == false)
			{
				// 描画
				renderer.DrawTexture(name, position - halfSize);
			}

			// 敵の弾の描画
			foreach (Character character in enemyShots)
			{
				character.Draw(renderer);
			}
		}

		// 敵の移動
		public void EnemyMove()
		{
			if (moveX)
			{
				//x座標度移動
				position.X += (float)(ENEMY_SPEED_X * Math.Cos(angle));
			}
			else
			{
				position.X -= (float)(ENEMY_SPEED_X * Math.Cos(angle));
			}
			if (moveY)
			{
				//y座標度移動
				position.Y += (float)(ENEMY_SPEED_Y * Math.Sin(angle));
			}
			else
			{
				position.Y -= (float)(ENEMY_SPEED_Y * Math.Sin(angle));
			}

			// 一定時間までは画面端で跳ね返る
			if (timer < (stop + 2) * time)
			{
				// Bouncing runs only while timer is below (stop + 2) * 60, for example until
				// update 420 when stop is 5; after that the flags no longer change and the enemy
				// leaves the box.
				if (position.X <= 10)
				{
					moveX = true;
				}
				if (position.X >= 690)
				{
					moveX = false;
				}
				if (position.Y <= 10)
				{
					moveY = true;
				}
				if (position.Y >= 566)
				{
					moveY = false;
				}
			}

		}

		// 敵が弾を撃つ
		private void EnemyShot()
		{
			// 弾を撃てるなら
			if (EnemyCanShot == true)
			{
				// 弾を撃つ位置を敵の位置にする
				shotPosition = position;

				// 弾生成
				for (int i = 0; i < 4; i++)
				{
					// Index i from 0 to 3 goes to each of the four shots of one volley.
					enemyShots.Add(new EnemyShot(shotPosition, 76, playerPosition, i));
				}

				// 弾は撃ったのでもう一度
				EnemyCanShot = false;
				EnemyShotTime = 0;
			}
			else // 弾が撃てないのなら
			{
				// 撃てなくなった秒数を管理
				EnemyShotTime++;
				// Firing is re-enabled after 151 counting calls, so a volley comes every 152nd
				// call inside the window.
				if (EnemyShotTime > 150)
				{
					EnemyCanShot = true;
				}
			}
		}
	}

}
