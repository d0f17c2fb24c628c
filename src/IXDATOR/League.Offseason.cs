using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>
	/// The off-season: League > Next stage moves the league from the year's awards through the
	/// off-season states to the next season's first week.
	/// </summary>
	public partial class League
	{
		/// <summary>Moves the league one state on, in the enum's order, and does that state's step.</summary>
		public void NextStage()
		{
			State = State == LeagueState.StaffSigningWeek2 ? LeagueState.BeginningOfSeason : State + 1;
			if (State == LeagueState.EndOfSeason)
				EndSeason();
			else if (State == LeagueState.BeginningOfSeason)
				TrainingCamp();
			else if (State == LeagueState.RegularSeason)
				StartNextSeason();
		}

		/// <summary>
		/// The players the recruiting budget counts as leaving retire, the others move up a year,
		/// except this season's signed recruits, who start as freshmen; coaches' contracts count
		/// down or take their re-signed terms, and a coach whose contract has run out leaves.
		/// </summary>
		void EndSeason()
		{
			HashSet<Player> recruits = new HashSet<Player>(RecruitingClass != null && RecruitingClass.Season == CurrentSeason ? RecruitingClass.Recruits : new List<Player>());
			foreach (Team t in Teams)
			{
				foreach (Player p in t.Players.Where(a => a.Experience == 4 || (a.Experience == 3 && !a.Redshirt)).ToList())
				{
					t.Players.Remove(p);
					p.TeamID = 0;
					p.IsActive = false;
					RetiredPlayers.Add(p);
				}
				foreach (Player p in t.Players.Where(a => !recruits.Contains(a)))
				{
					p.Experience++;
					p.Class = (PlayerClass)Math.Min(p.Experience, 3);
				}
				foreach (Coach c in new[] { t.TeamStaff.HeadCoach, t.TeamStaff.OffensiveCoordinator, t.TeamStaff.DefensiveCoordinator }.Where(a => a != null))
				{
					c.ContractYears--;
					if (c.Resigned)
					{
						c.Salary = c.ResignSalary;
						c.ContractYears = c.ResignContractYears;
						c.Resigned = false;
					}
					c.WantsNewContract = c.ContractYears == 1;
					if (c.ContractYears <= 0)
						t.TeamStaff.FireStaff(c == t.TeamStaff.HeadCoach ? StaffRole.HeadCoach : c == t.TeamStaff.OffensiveCoordinator ? StaffRole.OffensiveCoordinator : StaffRole.DefensiveCoordinator);
				}
			}
		}

		/// <summary>Each player's ratings move a small step up or down; the gains record his rating's change.</summary>
		void TrainingCamp()
		{
			foreach (Player p in AllActivePlayers)
			{
				int before = p.PlayerRating;
				foreach (PlayerRating r in Enum.GetValues(typeof(PlayerRating)))
					p.Attributes.Set(r, Math.Max(1, Math.Min(99, p.Attributes.Get(r) + AppUtilities.RandomNext(-3, 3))));
				PlayerGenerator.UpdateSkills(p);
				p.TrainingCampGains = p.PlayerRating - before;
			}
		}

		/// <summary>The next season: its first week, its schedule, and season stats that start over.</summary>
		void StartNextSeason()
		{
			CurrentSeason++;
			CurrentWeek = 1;
			Schedules.Add(LeagueFactory.CreateSchedule(this, CurrentSeason));
			foreach (Team t in Teams)
			{
				t.StatsCollection.Add(t.SeasonStats);
				t.BowlStatsCollection.Add(t.BowlStats);
				t.SeasonStats = new PlayerStats(CurrentSeason);
				t.BowlStats = new PlayerStats(CurrentSeason);
				foreach (Player p in t.Players)
				{
					p.SeasonStats = new PlayerStats();
					p.PlayoffStats = new PlayerStats();
				}
			}
		}
	}
}
