using System;

namespace IXDATOR
{
	public partial class ScoutReport
	{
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
	}
}
