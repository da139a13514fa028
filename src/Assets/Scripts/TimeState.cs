/// <summary>
/// A three-state result enum, a callback that takes it, and four platform identifiers.
/// </summary>
public enum TimeState
{
    state_init,
    state_success,
    state_fail,
}

public delegate void NetWorkTimeDel(TimeState state);

public enum MyPlatformType
{
    Platform_Tap,
    Platform_Ios,
    Platform_haouyou,
    Platform_4399,
}
