using System;
using System.Collections.Generic;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>A player's running streaks in the regular season and the best of each.</summary>
	public class RegularSeasonStreaks
	{
		public Dictionary<Streaks, int> Current = new Dictionary<Streaks, int>();
		public Dictionary<Streaks, int> Best = new Dictionary<Streaks, int>();

		/// <summary>Adds value to the streak, or restarts it from value when reset is set.</summary>
		public void EvaluatePlayerStreakByValue(Streaks streak, int value, bool reset)
		{
			int current;
			Current.TryGetValue(streak, out current);
			if (reset)
			{
				Keep(streak, current);
				current = 0;
			}
			Current[streak] = current + value;
			Keep(streak, Current[streak]);
		}

		/// <summary>After a game, the streaks it extended are kept as bests.</summary>
		public void EvaluatePlayerStreak(PlayerStats gameStats, bool regularSeason)
		{
			if (!regularSeason || gameStats == null)
			{
				return;
			}
			foreach (KeyValuePair<Streaks, int> pair in new List<KeyValuePair<Streaks, int>>(Current))
			{
				Keep(pair.Key, pair.Value);
			}
		}

		private void Keep(Streaks streak, int value)
		{
			int best;
			Best.TryGetValue(streak, out best);
			Best[streak] = Math.Max(best, value);
		}
	}
}
