using System;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	public partial class RecruitingCenter
	{
		/// <summary>Scouting points every team gets each week before its staff's share.</summary>
		public const int BaseScoutingPoints = 30;

		/// <summary>Gives the team this week's scouting points: the base plus its staff's share. Points left unused lapse.</summary>
		public void GetNewScoutPoints(Team team)
		{
			ScoutingPoints = BaseScoutingPoints + team.TeamStaff.GetStaffRctPts();
		}

		/// <summary>Works out the class composite: the stars of the recruits committed to the team.</summary>
		public void UpdateRctPts(Team team)
		{
			ClassComposite = TargetPlayers.Where(m => m.Committed && m.TeamID == team.TeamID).Sum(m => m.Player.StarRating);
		}
	}

	public partial class ScoutReport
	{
		/// <summary>Points that make a full report. Each point short widens every evaluation's error by one.</summary>
		public const int FullReportPoints = 20;

		/// <summary>Adds the target's scouting points of the week to its report (made on first use) and evaluates him again.</summary>
		public static void UpdateScoutReport(TargetPlayer targetPlayer)
		{
			if (targetPlayer.ScoutReport == null)
			{
				targetPlayer.ScoutReport = new ScoutReport();
			}
			ScoutReport report = targetPlayer.ScoutReport;
			report.PointsUsed = Math.Min(FullReportPoints, report.PointsUsed + targetPlayer.SctPts);
			report.Evaluate(targetPlayer.Player);
		}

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
				int value = player.Attributes.Get(rating) + AppUtilities.jha(-error, error);
				Evaluations.Add(new AttributeEval { Attribute = rating, Evaluation = Math.Max(0, Math.Min(100, value)) });
			}
		}
	}
}
