namespace IXDATOR.Libraries
{
	public partial class TeamStaff
	{
		/// <summary>Lets the coach in the role go; the job stays empty until it is filled.</summary>
		public void FireStaff(StaffRole role)
		{
			switch (role)
			{
				case StaffRole.HeadCoach:
					HeadCoach = null;
					break;
				case StaffRole.OffensiveCoordinator:
					OffensiveCoordinator = null;
					break;
				case StaffRole.DefensiveCoordinator:
					DefensiveCoordinator = null;
					break;
			}
		}
	}
}
