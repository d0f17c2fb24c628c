using System;

/// <summary>
/// Distances on the globe.
/// </summary>
public static class GeoDistance
{
	/// <summary>Earth's mean radius in miles.</summary>
	private const double EarthRadiusMiles = 3958.8;

	/// <summary>The great-circle distance in miles between two points given in degrees.</summary>
	public static double Miles(double lon1, double lat1, double lon2, double lat2)
	{
		double dLat = (lat2 - lat1) * Math.PI / 180.0;
		double dLon = (lon2 - lon1) * Math.PI / 180.0;
		double a = Math.Sin(dLat / 2.0) * Math.Sin(dLat / 2.0) + Math.Cos(lat1 * Math.PI / 180.0) * Math.Cos(lat2 * Math.PI / 180.0) * Math.Sin(dLon / 2.0) * Math.Sin(dLon / 2.0);
		return EarthRadiusMiles * 2.0 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1.0 - a));
	}
}
