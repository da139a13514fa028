/* 弹框按钮：关闭 -1，第一个按钮 0，第二个按钮 1 */
public enum PopBoxEnum
{
    target_esc = -1,
    target_enter = 0,
    target_report = 1,
}

public delegate int PopBoxDelegate(int type);

public delegate int PopBoxSliderDelegate(long num);
