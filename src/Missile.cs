/*
 * Missile whose flight is chosen by shotnumber: 0 accelerates straight up, while 1 to 8 first
 * drift sideways to a set offset from the launch X and then accelerate upward. Update dispatches
 * on shotnumber each frame and marks the missile dead once Y is above -32; any other shotnumber
 * leaves it in place.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
	class Missile : Character
	{
		private int change = 0; // 0:発射 1:自由落下
		private int shotnumber;
		private int p;

		//移動値保存用
		private float mx = 5;
		private float my = 0.1f;

		//コンストラクタ
		public Missile(Vector2 position, int shotnumber)
			: base("Missile01", new Vector2(32, 32), 8, 0, 0, 0, 0)
		{
			this.position = position;
			this.shotnumber = shotnumber; //発射タイプ
			// p is the launch X truncated to int, and the sideways patterns measure their offsets
			// of 15, 30, 70 or 120 from it.
			p = (int) position.X;
		}

		// 初期化
		public override void Initialize()
		{
			// Only the phase is reset; mx and my keep their current values.
			change = 0;
		}

		// 更新
		public override void Update()
		{
			//発射タイプにより処理を変更
			switch (shotnumber)
			{
			case 0:
				ShotMove00();
				break;
			case 1:
				ShotMoveL01();
				break;
			case 2:
				ShotMoveL02();
				break;
			case 3:
				ShotMoveL03();
				break;
			case 4:
				ShotMoveR01();
				break;
			case 5:
				ShotMoveR02();
				break;
			case 6:
				ShotMoveR03();
				break;
			case 7:
				ShotMoveL04();
				break;
			case 8:
				ShotMoveR04();
				break;
			}
			// 画面外に抜けたら死亡	
			if (position.Y < -32)
			{
				isDead = true;
			}
		}

		// 初期値の弾
		public void ShotMove00()
		{
			// my starts at 0.1 and grows 0.2 per update, so the total rise after n updates is
			// 0.1·n², e.g. 10 pixels after 10 updates.
			position.Y -= my;
			my += 0.2f;
		}

		// ミサイル発射
		public void ShotMoveL01()
		{
			//発射後左に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://左に移動
				// mx starts at 5 and drops 0.1 per update: the 30-pixel offset is passed on the
				// 7th update (5 + 4.9 + … + 4.4 = 32.9).
				position.X -= mx;
				mx -= 0.1f;

				if (position.X <= p - 30)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				// The climb starts from my at 0.1 and speeds up by 0.4 per update.
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveL02()
		{
			//発射後左に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://左に移動
				position.X -= mx;
				mx -= 0.1f;

				if (position.X <= p - 70)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveL03()
		{
			//発射後左に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://左に移動
				position.X -= mx;
				mx -= 0.1f;

				// The 120 offset needs about 39 updates (sum about 120.9), near the roughly 127.5
				// pixels the shrinking steps can cover before mx reaches zero.
				if (position.X <= p - 120)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveR01()
		{
			//発射後右に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://右に移動
				position.X += mx;
				mx -= 0.1f;

				if (position.X >= p + 30)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveR02()
		{
			// 発射後右に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://右に移動
				position.X += mx;
				mx -= 0.1f;

				if (position.X >= p + 70)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveR03()
		{
			//発射後右に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://右に移動
				position.X += mx;
				mx -= 0.1f;

				if (position.X >= p + 120)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveL04()
		{
			//発射後左に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://左に移動
				position.X -= mx;
				mx -= 0.1f;

				if (position.X <= p - 15)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}

		// ミサイル発射
		public void ShotMoveR04()
		{
			//発射後右に移動し所定の場所から上に移動
			switch (change)
			{
			case 0://右に移動
				position.X += mx;
				mx -= 0.1f;

				if (position.X >= p + 15)
				{
					change = 1;
				}

				break;

			case 1://上に移動		
				position.Y -= my;
				my += 0.4f;

				break;
			}
		}


	}
}
