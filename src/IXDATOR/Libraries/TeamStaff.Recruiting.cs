namespace IXDATOR.Libraries
{
	public partial class TeamStaff
	{
		/// <summary>The head coach's pull on recruits: 1.0 at a rating of 5, two percent more or less a point.</summary>
		public double GetRecruitingMod()
		{
			return 1.0 + (Rating(HeadCoach) - 5) / 50.0;
		}

		/// <summary>The staff's share of the weekly recruiting and scouting points: the three coaches' ratings.</summary>
		public int GetStaffRctPts()
		{
			return Rating(HeadCoach) + Rating(OffensiveCoordinator) + Rating(DefensiveCoordinator);
		}

		/// <summary>A coach's rating; a vacant job counts 0.</summary>
		private static int Rating(Coach coach)
		{
			return coach == null ? 0 : coach.AbsoluteCoachRating;
		}
	}
}
