namespace IXDATOR
{
	/// <summary>
	/// A step in a player's script for one play: move to a point, move by an offset, or hold.
	/// </summary>
	public class Action
	{
		public bool Complete;
		public string Type;
		/// <summary>Frames the action waits before it starts.</summary>
		public int Delay;
		/// <summary>Frames an offset move or a hold lasts (0: until reached).</summary>
		public int Frames;
		public float X;
		public float Y;
		internal int FramesRun;
		internal bool Started;
		internal float TargetX;
		internal float TargetY;

		public Action(bool complete, string type, int delay, int frames, float x, float y)
		{
			Complete = complete;
			Type = type;
			Delay = delay;
			Frames = frames;
			X = x;
			Y = y;
		}
	}
}
