/* 某年某支股票的剧情事件：涨跌幅(%)与文字 */
public struct GuPiaoConfig
{
    /// <summary>
    /// A GuPiaoType, where GuPiao_error is -1 and stocks start at 0.
    /// </summary>
    public GuPiaoType gupiaoid;
    public int year;
    public int priceRate;
    public bool isHaveNext;
    public int lgId;
}
