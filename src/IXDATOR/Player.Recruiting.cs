namespace IXDATOR
{
	public partial class Player
	{
		/// <summary>
		/// Sets the flags that ranking decides: a one-star prospect is a walk-on, and a ranked
		/// player who has played college football is a transfer.
		/// </summary>
		public void AssignFlags()
		{
			WalkOn = StarRating == 1;
			Transfer = Experience > 0;
		}
	}
}
