using System.Collections.Generic;

namespace IXDATOR
{
	/// <summary>
	/// One called play: its type marker (run, pass, kickoff or punt), name, formation and the
	/// assignment (CurrentAction) of each formation slot.
	/// </summary>
	public class Play
	{
		public string Type = string.Empty;
		public string Name = string.Empty;
		public Formation Formation;
		public bool IsBlitz;
		/// <summary>The CurrentAction given to the player in each formation slot.</summary>
		public List<string> Assignments = new List<string>();
		/// <summary>The slot that carries the ball on a run.</summary>
		public int CarrierSlot = 1;
		/// <summary>Where a run aims across the field (0..180).</summary>
		public float HoleX = 90f;
		/// <summary>How far past the line the routes of a pass go, in units (3 a yard).</summary>
		public int RouteDepth = 30;

		public override string ToString()
		{
			return Formation == null ? Name : Formation.Name + " - " + Name;
		}
	}
}
