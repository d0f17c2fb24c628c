/*
 * Holds a coach's record and ratings, and a team's three coaching jobs with their salary budget. A
 * Coach stores only a TeamID and looks up his team in the current league each time it is read.
 * TeamStaff adds up the salaries of the filled jobs against its budget and fills empty jobs with
 * generated coaches. A job emptied by FireStaff stays null until CPUFillStaff runs, and every sum
 * here skips a null coach.
 */
using System.Collections.Generic;
using System.Drawing;
using IXDATOR.Enums;
using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>A coach: his ratings, contract and record.</summary>
	public partial class Coach
	{
		public int ID { get; set; }
		public string FirstName { get; set; } = string.Empty;
		public string LastName { get; set; } = string.Empty;
		public string FullName { get { return FirstName + " " + LastName; } }
		public int Age { get; set; }
		public int Experience { get; set; }
		public int ContractYears { get; set; }
		public int Reputation { get; set; }
		public int Attitude { get; set; }
		public int Style { get; set; }
		/// <summary>Salary per year, in millions.</summary>
		public double Salary { get; set; }
		public bool WantsNewContract { get; set; }
		public bool Resigned { get; set; }
		public double ResignSalary { get; set; }
		public int ResignContractYears { get; set; }
		/// <summary>
		/// Two decimals and an M for millions: a ResignSalary of 1.5 shows as "1.50M".
		/// </summary>
		public string ResignSalaryDisplay { get { return ResignSalary.ToString("0.00") + "M"; } }
		public Image CoachPicture { get; set; }
		/// <summary>Overall rating, 1-10.</summary>
		public int AbsoluteCoachRating { get; set; }
		public CoachBackground Background { get; set; }
		public CoachRatings Ratings { get; set; } = new CoachRatings();
		public PlayerStats SeasonStats { get; set; } = new PlayerStats();
		public PlayerStats BowlStats { get; set; } = new PlayerStats();
		public PlayerStats CareerStats { get; set; } = new PlayerStats();
		public PlayerStats CareerBowlStats { get; set; } = new PlayerStats();
		public List<Message> Messages { get; set; } = new List<Message>();

		public StaffRole Role { get; set; }
		public int TeamID { get; set; }
		/// <summary>
		/// Null when no league is loaded or no team has this TeamID, so the two properties below
		/// fall back to an empty string.
		/// </summary>
		public Team Team { get { return LeagueProvider.CurrentLeague == null ? null : LeagueProvider.CurrentLeague.GetTeamByID(TeamID); } }
		public string TeamAbbreviation { get { return Team == null ? string.Empty : Team.Abbreviation; } }
		public string TeamMascot { get { return Team == null ? string.Empty : Team.Mascot; } }

		/// <summary>The job, as written in messages and articles.</summary>
		public string DisplayJob
		{
			get
			{
				switch (Role)
				{
					case StaffRole.OffensiveCoordinator: return "Offensive Coordinator";
					case StaffRole.DefensiveCoordinator: return "Defensive Coordinator";
					// HeadCoach and any role not named above read as Head Coach.
					default: return "Head Coach";
				}
			}
		}
	}

	/// <summary>The schemes a coach runs.</summary>
	public partial class CoachRatings
	{
		public OffensiveScheme OffensiveScheme { get; set; }
		public DefensiveScheme DefensiveScheme { get; set; }
	}

	/// <summary>A job offer to a coach.</summary>
	public partial class CoachOffer
	{
		public int CoachID { get; set; }
		public int TeamID { get; set; }
	}
}

namespace IXDATOR.Libraries
{
	/// <summary>A team's head coach and coordinators, and their budget.</summary>
	public partial class TeamStaff
	{
		/// <summary>Budget for the three salaries, in millions.</summary>
		public const double DefaultBudget = 5.0;

		public Coach HeadCoach { get; set; }
		public Coach OffensiveCoordinator { get; set; }
		public Coach DefensiveCoordinator { get; set; }
		public double StaffBudget { get; set; } = DefaultBudget;

		/// <summary>The budget less the salaries of the coaches on the staff.</summary>
		public double RemainingBudget
		{
			get
			{
				// A vacant job adds no salary. With the 5.0 default budget, salaries of 2.0 and
				// 1.5, and no defensive coordinator, 1.5 remains. Nothing clamps the result, so it
				// goes below zero when salaries exceed the budget.
				double total = 0;
				foreach (Coach c in new[] { HeadCoach, OffensiveCoordinator, DefensiveCoordinator })
					if (c != null)
						total += c.Salary;
				return StaffBudget - total;
			}
		}

		/// <summary>Fills each empty job with a generated coach of the team.</summary>
		public void CPUFillStaff(Team team)
		{
			// Filled jobs are kept, so only jobs left empty, for example by FireStaff, get a new
			// coach.
			if (HeadCoach == null)
			{
				HeadCoach = PlayerGenerator.GenerateCoach(StaffRole.HeadCoach, team);
				// Only the head coach's name is copied onto the team; the coordinators are not
				// written to the team.
				team.HeadCoach = HeadCoach.FullName;
			}
			if (OffensiveCoordinator == null)
				OffensiveCoordinator = PlayerGenerator.GenerateCoach(StaffRole.OffensiveCoordinator, team);
			if (DefensiveCoordinator == null)
				DefensiveCoordinator = PlayerGenerator.GenerateCoach(StaffRole.DefensiveCoordinator, team);
		}
	}
}
