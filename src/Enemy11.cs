/*
 * Enemy that climbs the screen along a three-leg path and, inside a configured time window, fires
 * at the player's position taken at firing time. Update moves it, runs the firing logic, marks it
 * dead once far above the screen, and advances and prunes its own shots, which keep moving and
 * drawing after the enemy is dead.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
	class Enemy11 : Character
	{
		private int point;
		private int time;
		private float start;
		private float stop;
		private Vector2 shotPosition;
		private Character player;
		private Vector2 playerPosition;


		// コンストラクタ
		public Enemy11(Vector2 position, float start, float stop, Character player)
			: base("enemy04", new Vector2(32, 32), 15, 1, 3, 0, 1)
		{
			this.position = position;
			this.start = start;
			this.stop = stop;
			this.player = player;

			point = 0;
			timer = 0;
			time = 60;

			// 弾関連初期化
			EnemyCanShot = true;
			enemyShots.Clear();
		}

		// 初期化
		public override void Initialize()
		{
		}

		// 更新
		public override void Update()
		{
			// timer counts updates from construction; with time fixed at 60, start 2 and stop 5
			// allow firing from update 120 through 299.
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
			if (position.Y < -3200)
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
		public void EnemyMove() //画面右下から
		{
			//自動移動
			switch (point) //ポイントによって移動経路変更
			{
			// Leg 0 rises 3 per update until Y <= 250, leg 1 moves 4 right and 1 up until X >=
			// 350, and leg 2 rises 4 per update until Y < -3200 marks it dead.
			case 0: //最初の移動
				position.Y -= 3;
				if (position.Y <= 250)
				{
					point = 1;
				}
				break;
			case 1: //真ん中移動
				position.Y -= 1;
				position.X += 4;

				if (position.X >= 350)
				{
					point = 2;
				}
				break;
			case 2: //上に移動
				position.Y -= 4;
				break;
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

				// プレイヤーの位置を修得
				playerPosition = player.GetPosition();

				// 弾生成
				enemyShots.Add(new EnemyShot(shotPosition, 29, playerPosition)); //弾の発射軌道

				// 弾は撃ったのでもう一度
				EnemyCanShot = false;
				EnemyShotTime = 0;
			}
			else // 弾が撃てないのなら
			{
				// 撃てなくなった秒数を管理
				EnemyShotTime++;
				// After firing, EnemyShotTime counts 1 to 6 over the next six calls and re-enables
				// firing at 6, so a shot comes every 7th call inside the window.
				if (EnemyShotTime > 5)
				{
					EnemyCanShot = true;
				}
			}
		}
	}
}
