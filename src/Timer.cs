/*
 * Times work between start and stop. All fields are static, so the constructor only sets the
 * shared result mode. stop divides by reps: 2 seconds over 50 reps gives 0.04 seconds per rep, or
 * 25 reps per second.
 */
using System;

namespace Vectrix.VxLib {
	internal class Timer{

		public enum TimerResultType { NbrSeconds, Fps }

		private static TimerResultType tmr;
		private static long startTime;
		private static long stopTime;

		public Timer(TimerResultType tmr){
			Timer.tmr = tmr;
		}

		public static void start(){
			startTime = DateTime.Now.Ticks;
		}

		public static double stop(int reps){
			stopTime = DateTime.Now.Ticks;

			TimeSpan ts = new TimeSpan(stopTime - startTime);
			double totalTime = ts.TotalSeconds;

			if(tmr == TimerResultType.NbrSeconds)
				return totalTime / reps;
			else
				return reps / totalTime;
		}
	}
}
