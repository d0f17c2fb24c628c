using System;
using IXDATOR.Enums;

namespace IXDATOR
{
	// The reports the player card reads; the recruiting part adds UpdateScoutReport.
	public partial class ScoutReport
	{
		/// <summary>Points that make a full report. Each point short widens every evaluation's error by one.</summary>
		public const int FullReportPoints = 20;

		/// <summary>The report on a target, or null when there is no target or no report yet.</summary>
		public static ScoutReport GetScoutReport(TargetPlayer targetPlayer)
		{
			return targetPlayer == null ? null : targetPlayer.ScoutReport;
		}

		/// <summary>What is known of a player nobody has scouted: every evaluation at the widest error.</summary>
		public static ScoutReport GetUnscoutedPlayer(Player player)
		{
			ScoutReport report = new ScoutReport();
			report.Evaluate(player);
			return report;
		}

		private void Evaluate(Player player)
		{
			Certainty = PointsUsed * 100 / FullReportPoints;
			int error = FullReportPoints - PointsUsed;
			Evaluations.Clear();
			foreach (PlayerRating rating in Enum.GetValues(typeof(PlayerRating)))
			{
				int value = player.Attributes.Get(rating) + AppUtilities.RandomNext(-error, error);
				Evaluations.Add(new AttributeEval { Attribute = rating, Evaluation = Math.Max(0, Math.Min(100, value)) });
			}
		}
	}
}
