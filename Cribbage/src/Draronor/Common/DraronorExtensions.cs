/*
 * Converts between XNA point, texture and angle forms, and shuffles a list in place with a
 * caller-supplied Random, so a seeded Random repeats the same order.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Draronor.Common
{
	public static class DraronorExtensions
	{
		public static Vector2 ToVector2(this Point point)
		{
			return new Vector2(point.X, point.Y);
		}

		public static Vector2 GetOrigin(this Texture2D tex)
		{
			// Half the texture size, so a 64x32 texture gives (32, 16).
			return new Vector2(tex.Width, tex.Height) / 2f;
		}

		public static float AngleFromDirection(Vector2 dir)
		{
			return (float)Math.Atan2(dir.Y, dir.X);
		}

		public static Vector2 GetPositionAtCircle(float angleDegrees, float radius)
		{
			// Degrees become radians first, so 90 degrees at radius 10 gives about (0, 10).
			float angleRadians = (float)(angleDegrees * Math.PI / 180);
			float x = (float)(radius * Math.Cos(angleRadians));
			float y = (float)(radius * Math.Sin(angleRadians));
			return new Vector2(x, y);
		}

		/// <summary>
		/// Fisher-Yates: every position swaps with a random index at or below it, giving each
		/// permutation equal chance.
		/// </summary>
		public static void Shuffle<T>(this IList<T> list, Random random)
		{
			int n = list.Count;
			while (n > 1)
			{
				n--;
				// k can equal n, so an element may stay in place.
				int k = random.Next(n + 1);
				T value = list[k];
				list[k] = list[n];
				list[n] = value;
			}
		}
	}
}
