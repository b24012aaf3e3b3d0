/*
 * Moves by the Banana's Y position: while banana.position.Y is at least 96 it descends from Y -32
 * in steps of 4, stopping at 76; otherwise it counts updates and rises 3 per update once the
 * counter reaches 120.
 */
using Microsoft.Xna.Framework;

namespace WindowsGame1
{
	class LastBoss : Character
	{
		private const float ENEMY_SPEED = 3;
		private Banana banana;

		// コンストラクタ
		public LastBoss(Banana banana)
			: base("boss2", new Vector2(32, 32), 15, 0, 1, 0, 1)
		{
			position = new Vector2(350, -32);
			this.banana = banana;
		}

		// 初期化
		public override void Initialize()
		{
		}

		// 更新
		public override void Update()
		{
			EnemyMove();
		}

		public override void Draw(Renderer renderer)
		{
			renderer.DrawTexture(name, position - halfSize);
		}

		public void EnemyMove()
		{
			if (banana.position.Y >= 96)
			{
				if (position.Y <= 75)
				{
					position.Y += 4;
				}
				else
				{
					if (position.Y == 75)
					{
						return;
					}
				}
			}
			else
			{
				timer++;
				if (timer >= 120)
				{
					position.Y -= 3;
				}
			}
		}
	}
}
