using System.Linq;
using IXDATOR;
using IXDATOR.Enums;

/// <summary>
/// The recruiting notices and the weekly class ranking.
/// </summary>
public static class RecruitingUpdates
{
	/// <summary>Tells a team by mail that its scouts have finished the report on a target; nothing while the report is short of full.</summary>
	public static void SendScoutReportMail(Team team, TargetPlayer targetPlayer)
	{
		if (targetPlayer.ScoutReport.PointsUsed < ScoutReport.FullReportPoints) return;
		team.Messages.Add(new Message
		{
			From = Constants.ScoutingFrom,
			Subject = string.Format(Constants.ScoutingReportSubject, targetPlayer.NameAndPosition),
			Text = string.Format(Constants.ScoutingReportText, targetPlayer.NameAndPosition),
			Type = MessageType.EMail,
			Week = LeagueContext.GameSettings.CurrentWeek,
			Season = LeagueContext.GameSettings.CurrentSeason
		});
	}

	/// <summary>
	/// Ranks every team's class by its composite, best first; equal composites share a rank.
	/// </summary>
	public static void RankClasses()
	{
		foreach (Team team in LeagueContext.GameSettings.Teams)
		{
			team.RecruitingCenter.ClassRanking = 1 + LeagueContext.GameSettings.Teams.Count((Team t) => t.RecruitingCenter.ClassComposite > team.RecruitingCenter.ClassComposite);
		}
	}
}
