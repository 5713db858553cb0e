/// <summary>
/// Holds two static flags, Up and Down, shared program-wide.
/// </summary>
public class WeaponInfo
{
	public static bool Up, Down;
}
