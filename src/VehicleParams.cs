/// <summary>
/// Holds a vehicle's shown name, and the static table has twenty of them, one per id from 0 to 19.
/// The entry at index n is named "VEHICLE n", except at 0, 7, 11, 15 and 19, which carry names such
/// as "RACECAR" at 7. Any id above 19 is out of range.
/// </summary>
public class VehicleParams
{
	public string Name;

	public VehicleParams(string name)
	{
		Name = name;
	}

	/// <summary>
	/// Indexed by vehicle id. The premium vehicles are named as their store items in Constants.
	/// </summary>
	public static VehicleParams[] vehicleParamss = new VehicleParams[]
	{
		new VehicleParams("RAMMER")
		, new VehicleParams("VEHICLE 1")
		, new VehicleParams("VEHICLE 2")
		, new VehicleParams("VEHICLE 3")
		, new VehicleParams("VEHICLE 4")
		, new VehicleParams("VEHICLE 5")
		, new VehicleParams("VEHICLE 6")
		, new VehicleParams("RACECAR")
		, new VehicleParams("VEHICLE 8")
		, new VehicleParams("VEHICLE 9")
		, new VehicleParams("VEHICLE 10")
		, new VehicleParams("FIRETRUCK")
		, new VehicleParams("VEHICLE 12")
		, new VehicleParams("VEHICLE 13")
		, new VehicleParams("VEHICLE 14")
		, new VehicleParams("BLUR")
		, new VehicleParams("VEHICLE 16")
		, new VehicleParams("VEHICLE 17")
		, new VehicleParams("VEHICLE 18")
		, new VehicleParams("HERMES")
	};
}
