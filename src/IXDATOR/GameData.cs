using System.Collections.Generic;

namespace IXDATOR
{
	/// <summary>A formation of one unit; its text is its name.</summary>
	public partial class Formation
	{
		public Formation()
		{
		}

		public Formation(string name)
		{
			Name = name;
		}

		public string Name { get; set; } = string.Empty;

		public override string ToString()
		{
			return Name;
		}
	}

	public partial class Playbook
	{
		public string Name { get; set; } = string.Empty;
	}

	public partial class PlayCallingPreference
	{
	}

	public partial class PreferredSchedule
	{
	}

	public partial class TrainingSchedule
	{
	}

	public partial class BaseDepthChart
	{
	}

	public partial class TeamPackageSettings
	{
	}

	/// <summary>One play of a game, as kept for highlights.</summary>
	public partial class PlayData
	{
	}

	/// <summary>The record book of a league, team or player.</summary>
	public partial class Records
	{
		/// <summary>Best value of each record, by record name.</summary>
		public Dictionary<string, int> Values { get; set; }
		/// <summary>Holder of each record, by record name.</summary>
		public Dictionary<string, string> Holders { get; set; }

		/// <summary>Starts an empty record book.</summary>
		public void InitRecords()
		{
			Values = new Dictionary<string, int>();
			Holders = new Dictionary<string, string>();
		}
	}

	/// <summary>The league's ten best marks of each record.</summary>
	public partial class Top10Records
	{
	}

	/// <summary>Key tables of the team sorts and ranks, built on first use.</summary>
	public static partial class LookupTables
	{
		public static Dictionary<string, int> PrimarySortIndex;
		public static Dictionary<string, int> SecondarySortIndex;
		public static Dictionary<string, int> RankIndexA;
		public static Dictionary<string, int> RankIndexB;
	}
}
