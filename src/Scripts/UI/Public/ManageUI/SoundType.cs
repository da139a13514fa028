/// <summary>
/// Values follow declaration order from 0, so reordering changes each member's int.
/// </summary>
public enum SoundType
{
    SoundType_cell,
    SoundType_btn,
    SoundType_refresh,
    SoundType_bgm,
}
