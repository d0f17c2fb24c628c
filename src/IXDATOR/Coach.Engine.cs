namespace IXDATOR
{
	/// <summary>What a game adds to a coach.</summary>
	public partial class Coach
	{
		/// <summary>Adds a player's game to the coach's season (the result is counted apart).</summary>
		public void AddGameToSeason(PlayerStats game)
		{
			SeasonStats.AddGame(game, false);
		}

		public void AddGameToPlayoffs(PlayerStats game)
		{
			BowlStats.AddGame(game, false);
		}
	}
}
