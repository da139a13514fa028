/* 敏感词过滤：把敏感词逐字换成 replaceStr */
public static class WordFilter
{
    static string[] badwords = {
        "傻逼","傻B","操你","他妈的","妈的","草泥马","混蛋","王八蛋","贱人","去死","婊子","法轮","赌博","毒品",
    };

    /// <summary>
    /// Returns true when any listed word was found. Each match becomes replaceStr repeated once per
    /// character, so a two-character word with "*" turns into "**".
    /// </summary>
    public static bool filter(string input, out string output, int level, bool isMatchCase, bool isSkipSpace, string replaceStr)
    {
        output = input;
        bool isFind = false;
        // Entries are tried in array order, so a longer entry listed before a shorter one it
        // contains is masked whole.
        for (int i = 0; i < badwords.Length; i++)
        {
            string word = badwords[i];
            if (output.Contains(word))
            {
                isFind = true;
                string mask = string.Empty;
                for (int j = 0; j < word.Length; j++)
                {
                    mask += replaceStr;
                }
                output = output.Replace(word, mask);
            }
        }
        return isFind;
    }
}
