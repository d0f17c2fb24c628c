using System;

namespace IXDATOR
{
	public partial class Coach
	{
		/// <summary>The years a coach signs on for: five for the young, fewer as he nears seventy, at least one.</summary>
		public static int GetResignYears(Coach coach, Team team)
		{
			return Math.Max(1, Math.Min(5, (70 - coach.Age) / 5));
		}

		/// <summary>
		/// The salary (millions) a coach asks to re-sign: a raise of 5% per rating point, but no
		/// more than the team's staff budget leaves free beside his present salary.
		/// </summary>
		public static double GetReSignSalary(Coach coach, Team team)
		{
			double asked = coach.Salary * (1 + coach.AbsoluteCoachRating / 20d);
			double affordable = coach.Salary + Math.Max(0, team.TeamStaff.RemainingBudget);
			return Math.Round(Math.Min(asked, affordable), 2);
		}
	}
}
