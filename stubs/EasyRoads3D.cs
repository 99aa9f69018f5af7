// Stand-in for the EasyRoads3D road kit: AirPlanSpeed names its namespace and uses nothing from it.
namespace EasyRoads3D
{
	internal static class Placeholder { }
}
