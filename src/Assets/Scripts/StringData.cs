/* 文字 id（LgManager.GetLgById 的下标）与常用整数 */
public static class StringData
{
    /// <summary>
    /// Each constant equals the number in its name, for example g_string_id_94 is 94; the name adds
    /// nothing beyond the id.
    /// </summary>
    public const int g_string_id_10 = 10;
    public const int g_string_id_94 = 94;
    public const int g_string_id_231 = 231;
    public const int g_string_id_232 = 232;
    public const int g_string_id_234 = 234;
    public const int g_string_id_235 = 235;
    public const int g_string_id_236 = 236;
    public const int g_string_id_244 = 244;
    public const int g_string_id_245 = 245;
    public const int g_string_id_285 = 285;
    public const int g_string_id_289 = 289;
    public const int g_string_id_398 = 398;
    public const int g_string_id_399 = 399;
    public const int g_string_id_400 = 400;
    public const int g_string_id_444 = 444;
    public const int g_string_id_445 = 445;
    public const int g_string_id_449 = 449;
    public const int g_string_id_628 = 628;
    public const int g_string_id_630 = 630;
    public const int g_string_id_631 = 631;
    public const int g_string_id_632 = 632;
    public const int g_string_id_633 = 633;
    public const int g_string_id_634 = 634;
    public const int g_string_id_648 = 648;
    public const int g_string_id_649 = 649;
    public const int g_string_id_650 = 650;
    public const int g_string_id_651 = 651;

    /// <summary>
    /// Plain named numbers; twelve equals the months in a GlobaleData.GetTimeInfo year, which has
    /// 360 days of 30.
    /// </summary>
    public const int g_int_zero = 0;
    public const int g_int_one = 1;
    public const int g_int_twelve = 12;
    public const int g_int_minus_one = -1;
}
