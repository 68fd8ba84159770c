/*
 * Float wrappers for angle and math functions. Most methods pass their argument to the matching
 * System.Math call and cast the double result back to float. Abs, Sign and Signi compute their
 * result directly instead.
 */
using System;

#pragma warning disable 1591

namespace Vectrix.VxLib {
	/// <summary>
	/// Mathf container class, for floats.
	/// </summary>
	public abstract class Mathf {
		public const float PI = (float)Math.PI;
		public const float HALF_PI = PI / 2f;
		public const float E = (float)Math.E;

		/// <summary>
		/// Multiplying by these converts between units. For example, HALF_PI * TO_DEGREES = 90.
		/// </summary>
		public const float TO_DEGREES = 180f / Mathf.PI;
		public const float TO_RADIANS = Mathf.PI / 180f;

		public static float Sin(float rad) {
			return (float)Math.Sin(rad);
		}
		public static float Cos(float rad) {
			return (float)Math.Cos(rad);
		}
		public static float Abs(float d) {
			return (d < 0f) ? -d : d;
		}
		public static float Acos(float d) {
			return (float)Math.Acos(d);
		}
		public static float Atan(float d) {
			return (float)Math.Atan(d);
		}
		public static float Sqrt(float d) {
			return (float)Math.Sqrt(d);
		}
		public static float Max(float a, float b) {
			return Math.Max(a, b);
		}
		public static float Min(float a, float b) {
			return Math.Min(a, b);
		}
		public static float Log(float d) {
			return (float)Math.Log(d);
		}
		public static float Log(float d, float nbase) {
			return (float)Math.Log(d, nbase);
		}
		/// <summary>
		/// Math.Round(double, int) rounds midpoints to even by default, so 0.125 at 2 digits gives
		/// 0.12.
		/// </summary>
		public static float Round(float val, int digits) {
			return (float)Math.Round(val, digits);
		}
		/// <summary>
		/// Unlike Math.Sign, zero and NaN return 1 here, because only d &lt; 0 yields -1. Signi
		/// does the same but returns an int.
		/// </summary>
		public static float Sign(float d){
			return (d < 0f) ? -1 : 1;
		}
		/// <summary>
		/// Truncates toward zero, so -2.7 gives -2, and the result is then cast to int.
		/// </summary>
		public static int Truncate(float d){
			return (int)Math.Truncate(d);
		}
		public static float Truncatef(float d){
			return (float)Math.Truncate(d);
		}
		public static float Exp(float d){
			return (float)Math.Exp(d);
		}
		public static float Pow(float d, float e){
			return (float)Math.Pow(d, e);
		}
		public static int Signi(float d){
			return (d < 0f) ? -1 : 1;
		}

		public static float toDegrees(float rad){
			return rad * TO_DEGREES;
		}
		public static float toRadians(float deg){
			return deg * TO_RADIANS;
		}
	}
}
