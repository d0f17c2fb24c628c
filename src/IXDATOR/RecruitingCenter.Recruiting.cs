using System.Linq;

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
}
