using System;
using System.Linq;

namespace IXDATOR
{
	/// <summary>State of a run play: the defense's plan and the ball carrier.</summary>
	public class PlayContext
	{
		public IXDATOR.Libraries.GamePlan DefensivePlan;
		public Player BallCarrier;

		/// <summary>The defender who reads the run: the first linebacker.</summary>
		public bool IsKeyDefender(Player p)
		{
			return p.Position == Enums.Position.LB;
		}

		/// <summary>Players near enough to the ball carrier to recover his fumble.</summary>
		public bool IsFumbleRecoverer(Player p)
		{
			return PlayState.IsNear(p, BallCarrier);
		}
	}

	/// <summary>State of a pass play: the ball carrier.</summary>
	public class PlayState
	{
		public Player BallCarrier;

		public bool IsFumbleRecoverer(Player p)
		{
			return IsNear(p, BallCarrier);
		}

		public bool IsCatchFumbleRecoverer(Player p)
		{
			return IsNear(p, BallCarrier);
		}

		internal static bool IsNear(Player p, Player carrier)
		{
			float dx = p.X - carrier.X;
			float dy = p.Y - carrier.Y;
			return dx * dx + dy * dy <= 144f;
		}
	}

	/// <summary>Finds the last replay frame of a run play whose fumble is recovered.</summary>
	public class FumbleContext
	{
		public PlayContext Context;
		public int MaxDefensiveFrame;
		public int MaxOffensiveFrame;

		public bool IsAfterDefensiveFrame(PlayerCoordinate c)
		{
			return c.Frame >= MaxDefensiveFrame;
		}

		public bool IsAfterOffensiveFrame(PlayerCoordinate c)
		{
			return c.Frame >= MaxOffensiveFrame;
		}
	}

	/// <summary>Finds the last replay frame of a pass play that ends in a turnover.</summary>
	public class PlayFrameContext
	{
		public PlayState State;
		public int MaxDefensiveFrame;
		public int MaxOffensiveFrame;

		public bool IsAfterDefensiveFrame(PlayerCoordinate c)
		{
			return c.Frame >= MaxDefensiveFrame;
		}

		public bool IsAfterOffensiveFrame(PlayerCoordinate c)
		{
			return c.Frame >= MaxOffensiveFrame;
		}
	}

	/// <summary>The same frame finder for an interception.</summary>
	public class FumbleFrameContext : PlayFrameContext
	{
	}

	/// <summary>The players of the game picked for the offensive and defensive awards.</summary>
	public class GameAwards
	{
		public int OffensivePlayerID;
		public int DefensivePlayerID;

		public bool IsOffensivePlayer(Player p)
		{
			return p.PlayerID == OffensivePlayerID;
		}

		public bool IsDefensivePlayer(Player p)
		{
			return p.PlayerID == DefensivePlayerID;
		}
	}
}
