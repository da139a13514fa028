/*
 * Picks and reads back Chinese names by index. The Random helpers return an index within the
 * matching table, and the Get helpers clamp any index into range, so an out-of-range saved index
 * gives the first or last entry instead of throwing. There are 40 surnames and 40 given names for
 * each sex.
 */
using UnityEngine;

/* 人名表：姓与名都以下标存档；sex 为 true 是女性 */
public static class PeopleName
{
    static string[] surname_cn = {
        "王","李","张","刘","陈","杨","黄","赵","吴","周","徐","孙","马","朱","胡","郭","何","高","林","罗",
        "郑","梁","谢","宋","唐","许","韩","冯","邓","曹","彭","曾","萧","田","董","潘","袁","蔡","蒋","余",
    };

    static string[] name_man_cn = {
        "伟","强","磊","军","洋","勇","杰","涛","超","明","刚","平","辉","鹏","华","飞","鑫","波","斌","宇",
        "浩然","子轩","宇航","俊杰","志强","建国","文博","天佑","思远","明哲","嘉懿","煜城","懿轩","烨伟","苑博","伟泽","熠彤","鸿煊","博涛","烨霖",
    };

    static string[] name_woman_cn = {
        "芳","娜","敏","静","丽","艳","娟","霞","燕","玲","婷","雪","琳","晶","颖","倩","慧","莉","欣","悦",
        "梓涵","欣怡","子涵","诗琪","雨桐","可馨","梦瑶","思雨","佳怡","语嫣","紫萱","若曦","婉清","静怡","雅琴","晓婷","梦琪","忆柳","之桃","慕青",
    };

    public static int RandomSurName()
    {
        return Random.Range(0, surname_cn.Length);
    }

    public static int RandomName(bool sex)
    {
        // An index from RandomName(sex) must be read back with the same sex; both tables are 40
        // long, so the other sex just gives a different name.
        return Random.Range(0, sex ? name_woman_cn.Length : name_man_cn.Length);
    }

    public static string GetSurName(int id)
    {
        return surname_cn[Mathf.Max(0, Mathf.Min(surname_cn.Length - 1, id))];
    }

    public static string GetName(bool sex, int id)
    {
        string[] names = sex ? name_woman_cn : name_man_cn;
        return names[Mathf.Max(0, Mathf.Min(names.Length - 1, id))];
    }
}
