using System;
using System.Collections.Generic;
using System.Linq;
using IXDATOR.Enums;

namespace IXDATOR
{
	/// <summary>The player's state on the field during a game and what a game adds to him.</summary>
	public partial class Player
	{
		public int Energy = 100;
		public float X;
		public float Y;
		/// <summary>The move made in the last frame.</summary>
		public Vector2F Velocity;
		public bool HasBall;
		public bool MissedTackle;
		public bool EngagedInBlock;
		public string CurrentAction = string.Empty;
		public List<Action> Actions = new List<Action>();
		public Player TargetPlayer;
		public Player BlockedBy;
		/// <summary>Passes by target area (QBDistArea): attempts, catches, touchdowns, interceptions.</summary>
		public int[,] PassDistribution = new int[9, 4];
		private Vector2F step;
		private Player blocking;
		private RegularSeasonStreaks regularSeasonStreaks;

		public RegularSeasonStreaks RegularSeasonStreaks
		{
			get { return regularSeasonStreaks ?? (regularSeasonStreaks = new RegularSeasonStreaks()); }
			set { regularSeasonStreaks = value; }
		}

		public int Intelligence { get { return Attributes.Intelligence; } }
		public int Agility { get { return Attributes.Agility; } }
		public int Speed { get { return Attributes.Speed; } }
		public int Endurance { get { return Attributes.Endurance; } }

		/// <summary>Rests the player and clears his state from any earlier play.</summary>
		public void ResetForGame()
		{
			Energy = 100;
			ResetForPlay();
		}

		/// <summary>Clears the player's state from the last play.</summary>
		internal void ResetForPlay()
		{
			HasBall = false;
			MissedTackle = false;
			EngagedInBlock = false;
			CurrentAction = string.Empty;
			Actions.Clear();
			TargetPlayer = null;
			BlockedBy = null;
			blocking = null;
			Velocity = new Vector2F();
			step = new Vector2F();
		}

		/// <summary>How well the player plays a position: his skill there, worked out from his attributes.</summary>
		public int GetPositionSkill(Position position)
		{
			return Skills.Get(position);
		}

		/// <summary>True when the two players are within 4 units of each other.</summary>
		public bool CollidesWith(Player other)
		{
			float dx = X - other.X;
			float dy = Y - other.Y;
			return dx * dx + dy * dy <= 16f;
		}

		/// <summary>
		/// Tries to engage the nearest free defender within 8 units: blocking (pass or run, by
		/// the play) against the defender's strength.
		/// </summary>
		public void Block(List<Player> defenders, Play play)
		{
			if (HasBall || IsBlocking)
			{
				return;
			}
			Player target = defenders.Where(d => !d.EngagedInBlock && Distance(d) <= 6f).OrderBy(Distance).FirstOrDefault();
			int skill = play.Type == StringTable.esa(940307084) ? Attributes.PassBlocking : Attributes.RunBlocking;
			if (target != null && AppUtilities.RandomNext(1, 100) <= 70 + (skill - target.Attributes.Strength) / 2)
			{
				target.EngagedInBlock = true;
				target.BlockedBy = this;
				blocking = target;
			}
		}

		private bool IsBlocking
		{
			get { return blocking != null && blocking.EngagedInBlock && blocking.BlockedBy == this; }
		}

		/// <summary>Runs one frame of a scripted action and marks it complete when done.</summary>
		public void ExecuteAction(Action action, int frame, Play play)
		{
			action.FramesRun++;
			if (action.FramesRun <= action.Delay)
			{
				return;
			}
			bool moveTo = action.Type == StringTable.esa(940245126);
			bool moveBy = action.Type == StringTable.esa(940231848);
			if (!action.Started)
			{
				action.Started = true;
				action.TargetX = moveBy ? X + action.X : action.X;
				action.TargetY = moveBy ? Y + action.Y : action.Y;
			}
			bool reached = (moveTo || moveBy) && MoveToward(action.TargetX, action.TargetY);
			if (reached || action.FramesRun >= action.Delay + Math.Max(1, action.Frames) && (action.Frames > 0 || !(moveTo || moveBy)))
			{
				action.Complete = true;
			}
		}

		/// <summary>Runs upfield, stepping away from the nearest defender ahead.</summary>
		public void Run(List<Player> defenders, int frame, Play play)
		{
			float targetX = X;
			Player ahead = defenders.Where(d => d.Y > Y - 2f && !d.EngagedInBlock && Distance(d) < 15f).OrderBy(Distance).FirstOrDefault();
			if (ahead != null)
			{
				targetX += ahead.X > X ? -6f : 6f;
			}
			MoveToward(targetX, Y + 10f);
		}

		/// <summary>Moves toward the target player unless held in a block; a blocker stays on his man.</summary>
		public void Chase(int frame, Play play)
		{
			if (IsBlocking)
			{
				MoveToward(blocking.X, blocking.Y - 2f);
				return;
			}
			if (EngagedInBlock || TargetPlayer == null)
			{
				return;
			}
			MoveToward(TargetPlayer.X + TargetPlayer.Velocity.X, TargetPlayer.Y + TargetPlayer.Velocity.Y);
		}

		/// <summary>Applies this frame's move and keeps it as the velocity.</summary>
		public void InternalUpdate()
		{
			X += step.X;
			Y += step.Y;
			Velocity = step;
			step = new Vector2F();
		}

		public void AddGameToSeason(PlayerStats game)
		{
			SeasonStats.AddGame(game, true);
			CareerStats.AddGame(game, true);
		}

		public void AddGameToPlayoffs(PlayerStats game)
		{
			PlayoffStats.AddGame(game, true);
			CareerBowlStats.AddGame(game, true);
		}

		internal float Distance(Player other)
		{
			float dx = X - other.X;
			float dy = Y - other.Y;
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		/// <summary>Sets this frame's step toward a point; true when the point is reached.</summary>
		private bool MoveToward(float x, float y)
		{
			float stride = (1.5f + Speed / 30f) * (0.7f + 0.3f * Math.Max(0, Energy) / 100f);
			float dx = x - X;
			float dy = y - Y;
			float distance = (float)Math.Sqrt(dx * dx + dy * dy);
			if (distance <= stride)
			{
				step = new Vector2F(dx, dy);
				return true;
			}
			step = new Vector2F(dx / distance * stride, dy / distance * stride);
			return false;
		}
	}
}
