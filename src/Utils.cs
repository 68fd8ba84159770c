/*
 * Static helpers for clamping into [min, max] and swapping through references.
 */
#pragma warning disable 1591

namespace Vectrix.VxLib {
	public abstract class Utils {

		public const string CRLF = "\r\n";

		public static float clampf(float x, float min, float max){
			// When min exceeds max, the max test runs first and wins, so (5, 10, 3) gives 3.
			return (x > max) ? max : (x < min) ? min : x;
		}

		public static int clampi(int x, int min, int max){
			return (x > max) ? max : (x < min) ? min : x;
		}

		public static void swap<T>(ref T a, ref T b){
			T t = a;
			a = b;
			b = t;
		}
	}
}
