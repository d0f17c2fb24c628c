using System.Collections.Generic;

namespace IXDATOR
{
	/// <summary>What the engine keeps of each play: calls, text, replay frames and outcome.</summary>
	public partial class PlayData
	{
		/// <summary>The team on offense when the play was snapped.</summary>
		public int DisplayTeamID;
		public int GameID;
		/// <summary>The last offensive replay frame before the throw.</summary>
		public int MaxFrame;
		public string OffensiveFormation = string.Empty;
		public string OffensivePlayName = string.Empty;
		public string DefensiveFormation = string.Empty;
		public string DefensivePlayName = string.Empty;
		public List<string> OffensiveStats = new List<string>();
		public List<string> DefensiveStats = new List<string>();
		public List<PlayerCoordinate> OffensiveTeam = new List<PlayerCoordinate>();
		public List<PlayerCoordinate> DefensiveTeam = new List<PlayerCoordinate>();
		public bool Fumble;
		public bool Incompletion;
		public bool Interception;
		public bool Sack;
		public bool Penalty;
		public PlayerCoordinate BallStart;
		public PlayerCoordinate BallEnd;
		/// <summary>The play-by-play lines of the play.</summary>
		public List<string> PlayText = new List<string>();
		public int Yards;
	}
}
