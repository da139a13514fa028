/// <summary>
/// Three-stage state enum; ready is 0, the default value.
/// </summary>
public enum DuBoState
{
    DuBoState_ready,
    DuBoState_ing,
    DuBoState_end,
}
