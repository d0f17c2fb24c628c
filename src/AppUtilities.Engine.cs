using System;
using System.Collections.Generic;
using IXDATOR;
using IXDATOR.Enums;

/// <summary>The engine's random picks, number helpers and position lists.</summary>
public static partial class AppUtilities
{
	/// <summary>The positions of the defensive player of the game.</summary>
	public static readonly Position[] AwardPositions = { Position.DE, Position.DT, Position.LB, Position.CB, Position.SS, Position.FS };

	/// <summary>A random team of the list.</summary>
	public static Team RandomTeam(List<Team> teams)
	{
		return teams[RandomNext(0, teams.Count - 1)];
	}

	/// <summary>True when the two values differ by less than a thousandth.</summary>
	public static bool ApproximatelyEqual(float a, float b)
	{
		return Math.Abs(a - b) < 0.001f;
	}

	public static int Clamp(int value, int min, int max)
	{
		return Math.Max(min, Math.Min(max, value));
	}

	/// <summary>
	/// Readies the defense for the down: it sends its package for the scenario (ids from 6), which
	/// lines up deeper on long yardage and closer on short yardage.
	/// </summary>
	public static void SetDefensivePositions(Team team, ScenarioType scenario)
	{
		team.CurrentPackageID = 6 + (int)scenario;
	}
}
