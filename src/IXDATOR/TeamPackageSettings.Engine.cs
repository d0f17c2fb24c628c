using System.Collections.Generic;
using System.Linq;

namespace IXDATOR
{
	/// <summary>A team's personnel packages, one for each formation.</summary>
	public partial class TeamPackageSettings
	{
		public List<Package> Packages = new List<Package>();

		/// <summary>
		/// One package for each offensive (ids 0 to 5) and defensive (6 to 10) formation and one
		/// for the kicking units (11), filled by the coordinators from the roster.
		/// </summary>
		public void AutoSetDefaultsFromCoaches(Team team)
		{
			Packages.Clear();
			int id = 0;
			foreach (Formation formation in team.OffensiveFormations.Take(6))
			{
				Packages.Add(new Package { PackageID = id++, Formation = formation });
			}
			id = 6;
			foreach (Formation formation in team.DefensiveFormations.Take(5))
			{
				Packages.Add(new Package { PackageID = id++, Formation = formation });
			}
			Packages.Add(new Package { PackageID = 11, Formation = team.SpecialTeamsFormations.FirstOrDefault() });
		}
	}
}
