/* 目标的奖励：金钱或寿命(年) */
public struct TargetRewardInfo
{
    public RewardType type;
    public long rewardvalue;
}

/* 成就的奖励：金钱或寿命(年) */
public struct RewardInfo
{
    /// <summary>
    /// Same fields as TargetRewardInfo, yet a separate type with no conversion.
    /// </summary>
    public RewardType type;
    public long rewardvalue;
}
