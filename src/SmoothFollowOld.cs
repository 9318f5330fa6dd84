/// <summary>
/// The second follow mode of the main camera; changeCameraPosition swaps it with SmoothFollow.
/// </summary>
public class SmoothFollowOld : SmoothFollow
{
}
