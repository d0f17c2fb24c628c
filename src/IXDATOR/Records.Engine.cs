using IXDATOR.Enums;

namespace IXDATOR
{
	public partial class Records
	{
		private static readonly string[] RecordStats = { "PassingYards", "PassingTouchdowns", "RushingYards", "RushingTouchdowns", "Catches", "ReceivingYards", "ReceivingTouchdowns", "Tackles", "Sacks", "Interceptions" };

		/// <summary>
		/// Makes each of the player's game stats a record of this book when it beats the one
		/// held (single game or playoff game, by type). The holder text names the player, with his
		/// team when showTeam is set, the opponent, week and season, after the book's label.
		/// </summary>
		public void EvaluateRecord(PlayerStats stats, RecordType type, int teamId, int opponentId, int week, int season, Player player, bool showTeam, string label)
		{
			if (Values == null)
			{
				InitRecords();
			}
			foreach (string stat in RecordStats)
			{
				int value = (int)typeof(PlayerStats).GetProperty(stat).GetValue(stats, null);
				string key = type + " " + stat;
				int best;
				if (value > 0 && (!Values.TryGetValue(key, out best) || value > best))
				{
					Values[key] = value;
					Holders[key] = string.Format("{0} {1}{2} vs {3}, week {4}, {5}", label, player.FullName, showTeam ? " (" + teamId + ")" : string.Empty, opponentId, week, season);
				}
			}
		}
	}
}
