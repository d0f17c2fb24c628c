namespace IXDATOR
{
	/// <summary>Where one player stood in one frame of a play, for the replay.</summary>
	public class PlayerCoordinate
	{
		public int PlayerID;
		public bool HasBall;
		public int X;
		public int Y;
		public int Frame;
	}

	/// <summary>A movement per frame.</summary>
	public struct Vector2F
	{
		public float X;
		public float Y;

		public Vector2F(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
