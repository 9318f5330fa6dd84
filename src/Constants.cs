/// <summary>
/// Values kept across scene loads.
/// </summary>
public class Constants
{
	public static int rateuscounter = 0;
	public static bool gamePause = false;
}
