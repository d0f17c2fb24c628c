using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// A personnel package: the players a coach sends out for one formation. PackageID is below 6
	/// for offense, 6 to 10 for defense, 11 for special teams.
	/// </summary>
	public class Package
	{
		public int PackageID;
		public Formation Formation;
		public List<int> PlayerIDs = new List<int>();

		/// <summary>Drops players who are no longer on the team.</summary>
		public void RemoveMissingPlayers(Team team)
		{
			PlayerIDs.RemoveAll(id => !team.Players.Any(p => p.PlayerID == id));
		}

		/// <summary>True when every slot of the formation has a player.</summary>
		public bool IsComplete()
		{
			return Formation != null && PlayerIDs.Count >= Formation.Positions.Count;
		}

		/// <summary>Refills the package with the coach's best player for each slot.</summary>
		public void FillFromCoach(Team team, Coach coach, string side)
		{
			PlayerIDs.Clear();
			if (Formation == null)
			{
				return;
			}
			foreach (Position position in Formation.Positions)
			{
				Player best = team.Players.Where(p => !PlayerIDs.Contains(p.PlayerID))
					.OrderByDescending(p => p.Position == position)
					.ThenByDescending(p => p.GetPositionSkill(position)).FirstOrDefault();
				if (best != null)
				{
					PlayerIDs.Add(best.PlayerID);
				}
			}
		}
	}
}
