/*
 * Singleton pseudo-random source whose generator is seeded once from two fresh Random values, with
 * helpers that forward to Random.Next and NextDouble.
 */
using System;
using Microsoft.Xna.Framework;

namespace GameEngine.MathNS
{
	public class ExtendedRandom {
		// defines a Pseudo Random number
		private Random XNARandom { get; set; }

		private ExtendedRandom( ) {
			Random rnd1 = new Random( );
			Random rnd2 = new Random( );
			int tmp1 = rnd1.Next( );
			int tmp2 = rnd2.Next( );
			// Arithmetic is unchecked by default, so the product wraps on overflow instead of
			// throwing, and any resulting int, negatives included, is a valid seed.
			int seed = (tmp1 * tmp2 + tmp1) - tmp2;
			XNARandom = new Random( seed );
		}
        
		public Int32 GetRandomInt( ) {
			return XNARandom.Next( );
		}
		public Int32 GetRandomWithMaximum(Int32 maximum) {
			return XNARandom.Next( maximum );
		}
		/// <summary>
		/// Maximum is exclusive, so (1, 7) yields 1 to 6.
		/// </summary>
		public Int32 GetRandomWithMinimumAndMaximum(Int32 minimum, Int32 maximum) {
			return XNARandom.Next( minimum, maximum );
		}
		public Vector2 GetRandomVector2( ) {
			float x = (float)( XNARandom.Next( ) * XNARandom.NextDouble( ) );
			float y = (float)( XNARandom.Next( ) * XNARandom.NextDouble( ) );
			return new Vector2( x, y );
		}

		public static readonly ExtendedRandom Instance = new ExtendedRandom( );
	}
}
