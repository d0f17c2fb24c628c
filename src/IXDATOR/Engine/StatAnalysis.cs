using IXDATOR.Libraries;

namespace IXDATOR
{
	/// <summary>Sorts passes into the nine target areas of the passing chart.</summary>
	public static class StatAnalysis
	{
		/// <summary>
		/// x runs 0..180 across the field; depth is the units past the line (3 a yard): under 10
		/// yards is short, under 20 medium, else long.
		/// </summary>
		public static QBDistArea GetAreaFromXY(int x, int depth)
		{
			int row = depth >= 60 ? 0 : (depth >= 30 ? 1 : 2);
			int side = x < 60 ? 0 : (x > 120 ? 2 : 1);
			return (QBDistArea)(row * 3 + side);
		}
	}
}
