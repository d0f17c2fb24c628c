namespace IXDATOR.Libraries
{
	/// <summary>The defensive choices of a game plan that the engine reads.</summary>
	public partial class GamePlan
	{
		public SchemeFocus DefenseFocus;
		public LBRole LBRole;
		public DLRole DLRole;
	}
}
