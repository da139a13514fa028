/// <summary>
/// Default underlying values follow declaration order, so reordering members changes 0, 1 and 2.
/// </summary>
public enum RebornType
{
    RebornType_newlife,
    RebornType_jicheng,
    RebornType_fuhuo,
}
