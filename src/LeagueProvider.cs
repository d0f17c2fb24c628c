using System.Collections.Generic;
using IXDATOR;

/// <summary>
/// The current league as the league pages reach it, and the position benchmarks.
/// </summary>
public static partial class LeagueProvider
{
	/// <summary>The same league as LeagueContext.GameSettings.</summary>
	public static League CurrentLeague
	{
		get { return LeagueContext.GameSettings; }
		set { LeagueContext.GameSettings = value; }
	}

	/// <summary>Average attribute of each position, keyed "position attribute"; filled by League.LoadBenchmarks.</summary>
	public static Dictionary<string, double> PositionBenchmarks = new Dictionary<string, double>();
}
