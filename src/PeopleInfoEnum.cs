/*
 * Holds the game's fixed display text in paired English and Chinese tables, and turns enum values
 * and level numbers into labels, descriptions and info structs for people, schools, jobs, genes,
 * assets, skill ranks and achievements. Most lookups ask Game.Instance.IsEnglish() on every call,
 * pick the matching table, cast the enum to an int and clamp it, so a value past the end yields
 * the last entry; in many string tables that entry is the shared unkonwstr marker. Each skill-rank
 * formatter clamps its level to the count from its GetMax...Lvl partner and splits it into a tier
 * index and a sub-level by division and remainder. Other helpers read PeopleInfo records to pick
 * kinship titles, draw random birthdays, jobs and places, or map a day of the year to a star sign.
 * All state is static, nothing here writes to the tables after they are built, and no call order
 * is needed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PeopleInfoEnum
{
    /// <summary>
    /// Labels read by GetWorkTermType at the enum's integer position; it has 11 entries, and the
    /// Chinese table below must keep the same order so both languages name the same term.
    /// </summary>
    static string[] worktermtype_en =  { "EQ","IQ","Looks","Moral","Health","Fame","Mood","Education",
        "Age limit","Knowledge level","Boss satisfied"   };

    /// <summary>
    /// Chinese twin of worktermtype_en, also 11 entries; a type past the end clamps to the last
    /// entry in both tables.
    /// </summary>
    static string[] worktermtype_cn =  { "情商","智商","颜值","良心","健康","名声","心情","学历",
    "年龄上限","知识水平","老板满意度" };  

    /// <summary>
    /// Kinship titles indexed by the ChengHuType integer value in GetChengHu; 20 entries. Some
    /// English words repeat (two "Brother", two "Sister", two "Grandpa", two "Grandma") because the
    /// Chinese table at the same positions tells them apart.
    /// </summary>
    static string[] chenghu_en = { "Father","Mother","Stepfather","Stepmother", "Brother","Sister","Brother","Sister",
        "Grandpa","Grandma","Grandpa","Grandma","Children","Wife","Husband","Illegitimate children","Undercover lover","Boyfriend","Girlfriend"
        ,"Yourself"   };

    /// <summary>
    /// Chinese kinship titles, 20 entries in the same order as chenghu_en; GetChengHu clamps any
    /// larger index to the last entry.
    /// </summary>
    static string[] chenghu_cn = { "父亲","母亲","继父","继母", "哥哥","姐姐","弟弟","妹妹",
        "爷爷","奶奶","外公","外婆","子女","妻子","丈夫","私生子","知己","男朋友","女朋友"
        ,"自己"   };

    /// <summary>
    /// Gene name and effect text, one entry per GeneType in enum order, 17 in all;
    /// GetGeneInfoStruct finds an entry by array position, so the stored GeneType tag does not
    /// affect the lookup. The {0} in each effect string is filled in elsewhere with the bonus
    /// amount, and the birth genes give that amount in per mille (‰), so 15 reads as a 1.5% chance.
    /// </summary>
    static GeneInfoStruct[] geneinfoarr_en = {
        new GeneInfoStruct(GeneType.GeneType_qs, "EQ Gene", "Initial EQ +{0}"),
        new GeneInfoStruct(GeneType.GeneType_zs, "IQ Gene", "Initial IQ +{0}"),
        new GeneInfoStruct(GeneType.GeneType_yz, "Looks Gene", "Initial Looks +{0}"),
        new GeneInfoStruct(GeneType.GeneType_lx, "Moral Gene", "Initial Moral +{0}"),
        new GeneInfoStruct(GeneType.GeneType_jk, "Health Gene", "Initial Health +{0}"),
        new GeneInfoStruct(GeneType.GeneType_ms, "Fame Gene", "Initial Fame +{0}"),
        new GeneInfoStruct(GeneType.GeneType_xq, "Mood Gene", "Initial Mood +{0}"),
        new GeneInfoStruct(GeneType.GeneType_cs, "Longevity Gene", "Life limit +{0} years" ),
        new GeneInfoStruct(GeneType.GeneType_birthgirl, "Birth Girl Gane", "+{0}‰ (milli) chance of a girl being born"),
        new GeneInfoStruct(GeneType.GeneType_birthboy, "Birth Boy Gene", "+{0}‰ (milli) chance of a boy being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_2, "Twins Gene", "+{0}‰ (milli) chance of a twins being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_3, "Triplets Gene", "+{0}‰ (milli) chance of a triplets being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_4, "Quadruplets Gene", "+{0}‰ (milli) chance of a quadruplets being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_5, "Quintuplets Gene", "+{0}‰ (milli) chance of a quintuplets being born)"),
        new GeneInfoStruct(GeneType.GeneType_birth_6, "Sextuplets Gene", "+{0}‰ (milli) chance of a sextuplets being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_7, "Septuplets Gene", "+{0}‰ (milli) chance of a septuplets being born"),
        new GeneInfoStruct(GeneType.GeneType_birth_8, "Octuplets Gene", "+{0}‰ (milli) chance of a octuplets being born"),
    };

    /// <summary>
    /// Chinese gene table; it must stay the same length and order as geneinfoarr_en, 17 entries,
    /// because both are indexed by the same GeneType value.
    /// </summary>
    static GeneInfoStruct[] geneinfoarr_cn = {
        new GeneInfoStruct(GeneType.GeneType_qs, "情商基因", "初始情商值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_zs, "智商基因", "初始智商值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_yz, "颜值基因", "初始颜值值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_lx, "良心基因", "初始良心值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_jk, "健康基因", "初始健康值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_ms, "名声基因", "初始名声值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_xq, "心情基因", "初始心情值 +{0}"),
        new GeneInfoStruct(GeneType.GeneType_cs, "长寿基因", "生命上限 +{0}年" ),
        new GeneInfoStruct(GeneType.GeneType_birthgirl, "生女孩基因", "生女孩子的几率 +{0}‰ (千分之)"),
        new GeneInfoStruct(GeneType.GeneType_birthboy, "生男孩基因", "生男孩子的几率 +{0}‰ (千分之)"),
        new GeneInfoStruct(GeneType.GeneType_birth_2, "双胞胎基因", "生双胞胎几率 +{0}‰ (千分之)"),
        new GeneInfoStruct(GeneType.GeneType_birth_3, "三胞胎基因", "生三胞胎几率 +{0}‰ (千分之)"),
        new GeneInfoStruct(GeneType.GeneType_birth_4, "四胞胎基因", "生四胞胎几率 +{0}‰ (千分之)"),
        new GeneInfoStruct(GeneType.GeneType_birth_5, "五胞胎基因", "生五胞胎几率 +{0}‰ (千分之)" ),
        new GeneInfoStruct(GeneType.GeneType_birth_6, "六胞胎基因", "生六胞胎几率 +{0}‰ (千分之)" ),
        new GeneInfoStruct(GeneType.GeneType_birth_7, "七胞胎基因", "生七胞胎几率 +{0}‰ (千分之)" ),
        new GeneInfoStruct(GeneType.GeneType_birth_8, "八胞胎基因", "生八胞胎几率 +{0}‰ (千分之)" ),
    };

    /// <summary>
    /// Odd-job names and descriptions for GetGanHuoInfoStruct, six entries indexed by the
    /// GanHuoType integer value.
    /// </summary>
    static GanHuoInfoStruct[] ganhuoinfoarr_cn = {
        new GanHuoInfoStruct(GanHuoType.GanHuoType_xiwan, "洗碗", "给别人洗碗"),
        new GanHuoInfoStruct(GanHuoType.GanHuoType_tuodi, "拖地", "给别人拖地"),
        new GanHuoInfoStruct(GanHuoType.GanHuoType_shouyinyuan, "收银", "给别人收银"),
        new GanHuoInfoStruct(GanHuoType.GanHuoType_fachuandan, "发传单", "给别人发传单"),
        new GanHuoInfoStruct(GanHuoType.GanHuoType_banzhuang, "搬砖", "给工地搬砖"),
        new GanHuoInfoStruct(GanHuoType.GanHuoType_xiche, "洗车", "给别人洗车"),
    };

    /// <summary>
    /// Twenty stock entries read by GetGuPiaoInfoStruct through the GuPiaoType integer value; every
    /// entry carries the same description text.
    /// </summary>
    static GuPiaoInfoStruct[] gupiaoinfoarr_cn = {
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_001, "乌龟公寓", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_002, "小膜单车", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_003, "xfx小皇车", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_004, "行者单车", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_005, "旧西方教育", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_006, "亿科地产", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_007, "横小地产", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_008, "新能源汽车", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_009, "疼寻游戏", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_010, "忠青旅行", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_011, "诺击牙", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_012, "比牙敌", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_013, "迪斯尼", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_014, "波音", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_015, "星巴克", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_016, "kakaku酒店", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_017, "哥兰比亚", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_018, "牛津医药", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_019, "长红电器", "des"),
        new GuPiaoInfoStruct(GuPiaoType.GuPiao_020, "佩格拉砖石", "des"),
    };

    /// <summary>
    /// Left with no entries; GetTargetInfoStruct checks Length before reading it and falls back to
    /// targetinfoarr_cn.
    /// </summary>
    static TargetStruct[] targetinfoarr_en = {
      
    };

     /// <summary>
     /// Life goals with a title and a flavour line, ten entries indexed by the TargetType integer
     /// value; GetTargetInfoStruct returns these in both languages while the English table is
     /// empty.
     /// </summary>
     static TargetStruct[] targetinfoarr_cn = {
        new TargetStruct(TargetType.TargetType_yuehui, "约会", "人生短暂,喜欢就要互相纠缠～"),
        new TargetStruct(TargetType.TargetType_findgirl, "脱单", "突如其来的遇见,始料不及的欢喜"),
        new TargetStruct(TargetType.TargetType_jiehun, "结婚", "从前,眼前人是心上人;以后,心上人是枕边人"),
        new TargetStruct(TargetType.TargetType_birthchild, "后继有人", "十个月前的订单，今日终于到货啦!" ),
        new TargetStruct(TargetType.TargetType_childgotoschool, "送孩子上学", "你若拼命做作业，便是开学前一晚!" ),
        new TargetStruct(TargetType.TargetType_buyroom001, "买一套房子", "拥有属于自己的小窝"),
        new TargetStruct(TargetType.TargetType_buyroom002, "买一套别墅", "我有一个梦想:面朝大海,春暖花开"),
        new TargetStruct(TargetType.TargetType_openproduce, "开一家自己的公司", "打工是不可能的！这辈子都不可能！"),
        new TargetStruct(TargetType.TargetType_zhuanqian100, "我对钱没有兴趣", "可用资金达到1000个亿" ),
        new TargetStruct(TargetType.TargetType_life99, "长寿老人", "饭后百步走,活到一九九" ),
    };

    /// <summary>
    /// Six workplace actions for GetWorkActivity, each with a title and flavour line, in
    /// WorkActivityType order.
    /// </summary>
    static WorkActivityStruct[] worklactivity_en = {
        new WorkActivityStruct(WorkActivityType.activity_chifan,"Chatting with the boss over dinner","There's nothing a meal can't fix, and if there is, let's have more than one"),
        new WorkActivityStruct(WorkActivityType.activity_huilu,"Gifts for the boss","You have to be in his shoes before you can control his life"),
        new WorkActivityStruct(WorkActivityType.activity_paimapi,"Flattering","People tend to remember the messages that they love to hear"),
        new WorkActivityStruct(WorkActivityType.activity_nuliwork,"Work hard","If I work hard enough, the boss will live the life he wants!"),
        new WorkActivityStruct(WorkActivityType.activity_lizhi,"Application to leave","The world is so big, I want to see it"),
        new WorkActivityStruct(WorkActivityType.activity_uplvl,"Apply for promotion","Boss, come here! I want to talk to you."),
    };

    /// <summary>
    /// Chinese workplace actions, six entries in the same order as worklactivity_en.
    /// </summary>
    static WorkActivityStruct[] worklactivity_cn = {
        new WorkActivityStruct(WorkActivityType.activity_chifan,"和老板吃饭聊天","没有什么是吃一顿解决不了的，如果有，那就多吃几顿吧"),
        new WorkActivityStruct(WorkActivityType.activity_huilu,"给老板买东西","必先投其所好，然后得制其命"),
        new WorkActivityStruct(WorkActivityType.activity_paimapi,"和老板谈心","人们往往都能记住那些自己爱听的信息"),
        new WorkActivityStruct(WorkActivityType.activity_nuliwork,"拼命工作","只要我够努力，老板一定会过上他想要的生活！"),
        new WorkActivityStruct(WorkActivityType.activity_lizhi,"申请离职","世界那么大，我想去看看"),
        new WorkActivityStruct(WorkActivityType.activity_uplvl,"申请晋升","老板，你过来！我想和你谈谈"),
    };

    /// <summary>
    /// Nineteen school activities; from Jump Rope on, every entry carries
    /// SchoolActivityType.activity_tiaosheng as its tag. GetSchoolActivity indexes by the enum's
    /// integer value, not by that stored tag, so position in the array decides which entry comes
    /// back.
    /// </summary>
    static SchoolActivityStruct[] schoolactivity_en = {
        new SchoolActivityStruct(SchoolActivityType.activity_study,"Study hard", "No attention is paid to what goes on outside the window, only to the books of the sages."),
        new SchoolActivityStruct(SchoolActivityType.activity_paiyipai,"You take one, I'll take one",
            "You shoot one, I shoot one, a child in a plane; you shoot two, I shoot two, two children in pigtails"),
        new SchoolActivityStruct(SchoolActivityType.activity_dahuilang,"The Big Bad Wolf is coming", "The teacher plays the Big Bad Wolf and the students play the lambs"),
        new SchoolActivityStruct(SchoolActivityType.activity_dunluobo,"Carrot Squat", "White carrot squatting after white carrot squatting"),
        new SchoolActivityStruct(SchoolActivityType.activity_laoyinxiaoji,"Eagle catching a chick", "One person is the ”eagle“, the head of the line is the “hen” and the rest are the “chicks”"),
        new SchoolActivityStruct(SchoolActivityType.activity_mutouren,"Wooden man", "We are all wooden men, no talking, no moving, no walking, no laughing"),
        new SchoolActivityStruct(SchoolActivityType.activity_zuomicang,"Hide-and-seek", "Blindfolded game of finding the hider"),
        new SchoolActivityStruct(SchoolActivityType.activity_diushoujuan,"Handkerchief toss", "Throw, throw, throw the handkerchief, gently put it behind the child's back and don't tell him"),
        new SchoolActivityStruct(SchoolActivityType.activity_paomeizi,"Pick up girls", "Before I met you, I was at peace with myself; after I met you, I am at peace with you"),
        new SchoolActivityStruct(SchoolActivityType.activity_paoshuaige,"Pick up a handsome guy", "You'd better have nothing and then let me be all you have"),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Jump Rope","A sport game in which one or more people perform various jumps in a rope with a loop."),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"tongue twisters",
            "The tongue twister is also known as the sharp tongue, the eating tongue and the arguing tongue. It is a traditional folk language game" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Riddles",
            "A cryptic expression that alludes to something or a text, etc. for speculation"),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Key kicker",
            "It is a simple and easy fitness exercise and a traditional folk sport" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Playing marbles",
                    "A children's game that became popular in the second half of the 20th century" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Singing",
                    "A beautiful sound in rhythmic tones for enjoyment" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Basketball",
                    "A core Olympic sport, it is a hand-centred physical combat sport" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Football",
                    "A foot-based sport in which the ball is controlled and dominated by the feet, known as the “world's number one sport”." ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"Badminton",
                    "Badminton is a game that originated in India and was formed in England" ),

    };

    /// <summary>
    /// Chinese school activities, 19 entries in the same order as schoolactivity_en, including the
    /// run of entries that share the activity_tiaosheng tag.
    /// </summary>
    static SchoolActivityStruct[] schoolactivity_cn = {
        new SchoolActivityStruct(SchoolActivityType.activity_study,"努力学习", "两耳不闻窗外事,一心只读圣贤书"),
        new SchoolActivityStruct(SchoolActivityType.activity_paiyipai,"你拍一我拍一",
            "你拍一，我拍一，一个小孩坐飞机;你拍二，我拍二，两个小孩梳小辫"),
        new SchoolActivityStruct(SchoolActivityType.activity_dahuilang,"大灰狼来了", "老师扮演大灰太狼，学生扮演小羊"),
        new SchoolActivityStruct(SchoolActivityType.activity_dunluobo,"萝卜蹲", "白萝卜蹲白萝卜蹲完红萝卜蹲"),
        new SchoolActivityStruct(SchoolActivityType.activity_laoyinxiaoji,"老鹰抓小鸡", "一人做“老鹰”，排头做“母鸡”，其余做“小鸡”"),
        new SchoolActivityStruct(SchoolActivityType.activity_mutouren,"木头人", "我们都是木头人，不许说话不许动，不许走路不许笑！"),
        new SchoolActivityStruct(SchoolActivityType.activity_zuomicang,"捉迷藏", "蒙住眼睛寻找躲藏者的游戏"),
        new SchoolActivityStruct(SchoolActivityType.activity_diushoujuan,"丢手绢", "丢，丢，丢手绢，轻轻的放在小朋友的后面大家不要告诉他"),
        new SchoolActivityStruct(SchoolActivityType.activity_paomeizi,"泡妹子", "没遇见你之前，我，随遇而安，遇见你之后，我，以你为安"),
        new SchoolActivityStruct(SchoolActivityType.activity_paoshuaige,"泡帅哥", "你最好一无所有，然后让我做你的全部"),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"跳绳","是一人或众人在一根环摆的绳中做各种跳跃动作的运动游戏"),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"绕口令",
            "绕口令又称急口令、吃口令、拗口令等。是一种民间传统的语言游戏" ),
         new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"猜谜语",
            "指暗射事物或文字等供人猜测的隐语"),
         new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"踢键子",
            "是一项简便易行的健身运动，是一项传统民间体育活动" ),
         new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"打弹珠",
                    "一种流行于20世纪下半叶的儿童游戏" ),
         new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"唱歌",
                    "以有节奏的音调发出美妙的声音，给人以享受" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"篮球",
                    "是奥运会核心比赛项目，是以手为中心的身体对抗性体育运动" ),
         new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"足球",
                    "是一项以脚为主，控制和支配球的体育运动项目,被称为“世界第一运动”" ),
        new SchoolActivityStruct(SchoolActivityType.activity_tiaosheng,"羽毛球",
                    "羽毛球运动是起源于印度，形成于英国" ),     

    };

    /// <summary>
    /// Eight lab entries for GetShiYanStruct, indexed by the ShiYanType integer value; each
    /// description has a {0} slot for the chance of raising that attribute per attempt.
    /// </summary>
    static SHiYanStruct[] shiyanstruct_cn = {
        new SHiYanStruct(ShiYanType.ShiYan_qs, "情商实验室" , "每次改造有{0}几率提高情商"),
        new SHiYanStruct(ShiYanType.ShiYan_zs, "智商实验室" , "每次改造有{0}几率提高智商" ),
        new SHiYanStruct(ShiYanType.ShiYan_yz, "颜值实验室" , "每次改造有{0}几率提高颜值" ),
        new SHiYanStruct(ShiYanType.ShiYan_lx, "良心实验室" , "每次改造有{0}几率提高良心" ),
        new SHiYanStruct(ShiYanType.ShiYan_jk, "健康实验室" , "每次改造有{0}几率提高健康" ),
        new SHiYanStruct(ShiYanType.ShiYan_ms, "名声实验室" , "每次改造有{0}几率提高名声" ),
        new SHiYanStruct(ShiYanType.ShiYan_xq, "心情实验室" , "每次改造有{0}几率提高心情" ),
        new SHiYanStruct(ShiYanType.ShiYan_cs, "延寿实验室" , "每次改造有{0}几率提高寿命" ),
    };

    /// <summary>
    /// Ten business names that GetProduceName reads at the ProduceType integer value.
    /// </summary>
    static string[] ProduceName_en = 
    {
        "Love Cake Shop","Supermarket","Cowboy Clothing Factory",
        "Kryptonite Games Inc.","SolvaBex Grand Hotel","Super Hospital","First-class schools",
        "Supercars","Coal plants","Oil companies"
    };

    /// <summary>
    /// Chinese business names, ten entries in the same order as ProduceName_en.
    /// </summary>
    static string[] ProduceName_cn = 
    {
        "爱心蛋糕坊","便民超市","牛仔服装厂","氪金游戏公司",
        "KakaKu大酒店","超级医院","一流学校","超级跑车","煤矿厂","石油公司"
    };

    /// <summary>
    /// Seventeen property entries, each passing a price and a second integer to the
    /// FangChanInfoStruct constructor before the name and description; the villas carry an empty
    /// description. GetFangChanInfoStu indexes this single table in both languages.
    /// </summary>
    static FangChanInfoStruct[] fangChanstu = 
    {
         new FangChanInfoStruct(FangChanType.FangChanType_taoer,1200000,7, "天岳一号 二室一厅","建筑面积65㎡的一室一厅"),
         new FangChanInfoStruct(FangChanType.FangChanType_taosan,1500000,8, "现代城 三室一厅","建筑面积95㎡的一室一厅"),
         new FangChanInfoStruct(FangChanType.FangChanType_taosi,2000000,9, "滨江华府 四室一厅","建筑面积140㎡的一室一厅"),
         new FangChanInfoStruct(FangChanType.FangChanType_xinghe,5000000,11, "星河one别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_taohuayuan,8000000,12, "桃花源别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_guojishengtai,10000000,13, "国际生态新城别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_yuanshanxiaouan,15000000,14, "原山小院别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_feicuiwan,25000000,15, "翡翠湾别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_meiguiyuan,30000000,16, "玫瑰园别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_qushuifenghe,40000000,17, "曲水风和别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_jiuquhe,45000000,18, "九曲河别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_changtanyuanlu,60000000,19, "长滩原麓别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_tianyuanmuge,70000000,20, "田园牧歌别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_jinxiuxian,80000000,21, "锦绣玺岸别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_aerle,90000000,22, "阳光阿尔勒别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_zhongjuntianxi,100000000,23, "中俊天玺别墅",""),
         new FangChanInfoStruct(FangChanType.FangChanType_nanshanyuanzi,150000000,25, "南山院子别墅",""),
    };

    /// <summary>
    /// Shared last entry of many string tables, so a clamped index past the real entries returns
    /// this text; GetWorkDesType and GetSchoolType also return it directly for negative input.
    /// </summary>
    const string unkonwstr = "unKonw";

    /// <summary>
    /// Job titles indexed by the WorkType integer value: 0 is the "---" no-job entry, 1 through 33
    /// are ordinary jobs, 34 holds a Chinese label in both tables, and 35 is unkonwstr.
    /// RandomWorkType draws only from 1 through 33.
    /// </summary>
    static string[] workType_en =
    {
      "---","Chef","General Workers","Primary school teachers","Junior school teachers","High School Teachers",
      "University teachers","University Professor","Nurse","Doctor","Sales staff","Sales Manager","Department Manager","Programmer",
      "Game Planning","Artwork","Drivers","Civil Servants","Cleaners","Waiter",
      "Accounting","Police","Pornographer","Game anchor","Actor","Marathon runners",
      "Chess Master","Go Masters","Martial arts Master","Table tennis national player","Yoga Master","Poker Master","Mahjong Master",
      "股民",unkonwstr
    };

    /// <summary>
    /// Chinese job titles, 35 entries in the same order as workType_en, ending with unkonwstr.
    /// </summary>
    static string[] workType_cn =
    {
        "---","厨师","普通工人","小学老师","初中老师","高中老师","大学老师","大学教授",
        "护士","医生","销售人员","销售经理","部门经理","程序员","游戏策划","美工","司机",
        "公务员","清洁工","服务员","会计","治安管理员","网络净化员","游戏主播","演员","马拉松选手",
         "象棋大师","围棋大师","武术大师","乒乓球国手","瑜伽大师","扑克大师","麻将大师","自由股民",unkonwstr
    };

    /// <summary>
    /// Job descriptions in the same order as workType_en, 35 entries ending with unkonwstr, read by
    /// GetWorkDesType.
    /// </summary>
    static string[] workDesType_en =
    {
       "People who don't have a job are also loftily referred to as “freelancers”",
       "Those whose main occupation is cooking and whose main job is to prepare dishes",
       "Persons engaged in manual or skilled labour",
       "Teachers who teach primary school children",
       "Teachers who teach junior high school students",
       "Teacher who teaches high school students",
       "Teacher who teaches university students",
       "Teaching and education of university students",
       "White Angels working in hospitals as nursing staff",
       "A doctor who checks the pulse of patients in hospital夫",
       "Refers to personnel who conduct direct sales",
       "Refers to the manager of the person directly conducting the sale",
       "Managers who coordinate the deployment of resources within the department and within the enterprise",
       "Hair is inversely proportional to strength for staff working in game development",
       "Personnel in the video game development team responsible for gameplay, game balance, game levels, and story context",
       "A skilled person who processes and creates graphics, colours, tones, ideas, etc.",
       "means the person who drives and controls the vehicle",
       "Staff members who perform public duties in accordance with the law and whose salaries and benefits are covered by the state treasury",
       "Refers to workers in cleaning agencies, companies, public places",
       "A person who provides necessary services to guests in hotels, restaurants, KTVs, shopping malls and other food and entertainment establishments",
       "Reconciliation of bookkeeping vouchers, financial books, financial statements, economic accounting and supervision of personnel",
       "Street policing staff in accordance with defined criteria",
       "Special staff to maintain the online environment",
       "People who live-stream gaming videos for a living",
       "Refers to a performer who plays a role in the performing arts",
       "Runners in the marathon",
       "A character who plays chess very well",
       "A character who plays Go very well",
       "A figure of great martial arts prowess",
       "A very skilled table tennis character",
       "Yoga is a great character",
       "People who play poker very well",
       "People who play mahjong very well",
       "炒股者",unkonwstr
    };

    /// <summary>
    /// Chinese job descriptions, 35 entries kept in step with workType_cn.
    /// </summary>
    static string[] workDesType_cn =
    {
      "没有工作的人，也高大上的称为“自由职业者”",
      "以烹饪为职业、以烹制菜点为主要工作内容的人",
      "从事体力或技术劳动的人",
      "对小学生进行教育教学的老师",
      "对初中生进行教育教学的老师",
      "对高中生进行教育教学的老师",
      "对大学生进行教育教学的老师",
      "对大学生生进行教育教学的教授",
      "在医院从事护理工作的白衣天使",
      "在医院为患者诊脉看病大夫",
      "指直接进行销售的人员",
      "指直接进行销售的人员的经理",
      "协调部门内和企业内的资源调配的管理人员",
      "从事游戏开发的工作人员,天天被玩家催更，头发与实力称反比，比如kakaku",
      "电子游戏开发团队中负责游戏玩法、游戏平衡性、游戏关卡、故事背景相关的人员",
      "是指对平面,色彩,基调,创意等进行加工和创作的技术人才",
      "指驾驶和控制车辆的人",
      "指依法履行公职、纳入国家行政编制、由国家财政负担工资福利的工作人员",
      "指清洁机构、公司、公众地方的工人",
      "指酒店、旅馆、饭店、KTV、商场等餐饮,娱乐场所里为客人提供必要服务的人员",
      "核对记账凭证、财务账簿、财务报表，从事经济核算和监督的人员",
      "按照确定标准设置的街道治安维护人员",
      "维护网络环境的特殊工作人员",
      "以直播游戏视频为生的人员",
      "指在表演艺术中扮演某个角色的表演者",
      "参加马拉松的选手",
      "下象棋很厉害的人物",
      "下围棋很厉害的人物",
      "武艺高强的人物",
      "乒乓球技术很高超的人物",
      "瑜伽很厉害的人物",
      "玩扑克很厉害的人物",
      "玩麻将很厉害的人物",
      "炒股者",unkonwstr
    };

    /// <summary>
    /// Six school quality tiers; GetSchoolMaxLvl returns this count, GetSchoolLvlStr reads it by
    /// level, and GetSchoolNameStr uses its length as the stride into the school name tables.
    /// </summary>
    static string[] schoolLvlType_en =
    {
        "Free","Junior","General","Intermediate","Advanced","Special grade"
    };

    /// <summary>
    /// Chinese tiers, six entries; their length also sets the stride GetSchoolNameStr uses for the
    /// Chinese names.
    /// </summary>
    static string[] schoolLvlType_cn =
    {
        "初级", "普通", "中级", "高级", "特级","顶级"
    };

    /// <summary>
    /// Thirty school names laid out as five school kinds times six tiers, kindergartens first, then
    /// primary, junior, high school and university; GetSchoolNameStr computes kind value times 6
    /// plus tier to land in the right block.
    /// </summary>
    static string[] schoolNameType_en =
    {
            "Lian Xin Yuan Kindergarten", "Kai Cheuk Nursery Kindergarten",
            "Lepidor Kindergarten", "Haber Valley Kindergarten", "Corbemi Kindergarten",
            "The Noble Mujin Kindergarten",
            "Hanchen Primary School", "Wai Shao Primary School", "St. Ché Primary School","Evian Small Primary School",
            "Samu Primary School","Bar-Old Noble Primary School",
            "Ellis Junior School","Shi Xiaochuan Junior School","Bar-Old Junior School",
            "Moe Lois Junior School","Ryukhi Wing Junior School","Loyola Noble Junior School",
            "Colorado High School","Shinya Hira High School","Lobedore High School",
            "Haber Valley High School", "Corbemi High School", "Vandana Noble High School",
            "Ilanzura University","Dream Jane University","Canggu University",
            "ice emperor university","Sugra University", "Sakura Noble University"
    };

    /// <summary>
    /// Chinese school names with the same five-by-six layout as schoolNameType_en, 30 entries.
    /// </summary>
    static string[] schoolNameType_cn =
    {
            "连心园幼儿园","启卓幼儿园",
            "乐贝多幼儿园","哈贝谷幼儿园","柯贝米幼儿园",
            "穆瑾贵族幼儿园",
            "翰辰小学","怀少小学","圣哲小学","逸云小学","塞缪小学", "巴奥德贵族小学",
            "艾莉丝初中","石小川初中","巴奥德初中","萌露伊丝初中","琉希翼初中","璎珞贵族初中",
            "科罗拉多高中", "信宥冥拉高中", "乐贝多高中", "哈贝谷高中", "柯贝米高中", "凡多纳贵族高中",
            "伊兰樱大学","梦简大学","苍月大学","冰帝大学","苏格拉大学","樱罗贵族大学"
    };

    /// <summary>
    /// One description per quality tier, six entries matching schoolLvlType_en, read by
    /// GetSchoolLvlDestr.
    /// </summary>
    static string[] schoolLvDesType_en =
    {
        "Very average quality of teaching", "A school with very average teaching quality","Schools where the quality of teaching is generally adequate to meet normal requirements",
        "Schools with good quality teaching","Schools with excellent teaching quality",
        "One of the highest quality schools in the world for maximising student potential"
    };

    /// <summary>
    /// Chinese tier descriptions, six entries matching schoolLvlType_cn.
    /// </summary>
    static string[] schoolLvDesType_cn =
    {
        "教学质量很差的学校","教学质量很普通的学校","教学质量基本可以满足正常要求的学校","教学质量比较不错的学校","教学质量优秀的学校",
        "教学质量全球数一数二的学校，可最大化提升学生潜力"
    };

    /// <summary>
    /// School kind names for GetSchoolType, five kinds plus unkonwstr, so any value past university
    /// clamps to the unknown label.
    /// </summary>
    static string[] schoolType_en =
    {
       "Kindergarten","Primary School","Junior School","High School","University",unkonwstr
    };

    /// <summary>
    /// Chinese school kind names, same six-entry layout as schoolType_en.
    /// </summary>
    static string[] schoolType_cn =
    {
        "幼儿园","小学","中学","高中","大学",unkonwstr
    };

    /// <summary>
    /// Education levels for GetXueLiType, seven entries: none, the five school stages, then
    /// unkonwstr.
    /// </summary>
    static string[] xueliType_en =
    {
      "none","Kindergarten education","Primary education","junior School education","High School education","University education",unkonwstr
    };

    /// <summary>
    /// Chinese education levels, seven entries in the same order as xueliType_en.
    /// </summary>
    static string[] xueliType_cn =
    {
        "无","幼儿园","小学","初中","高中","本科",unkonwstr
    };

    /// <summary>
    /// Bill category labels for GetBillType, only in Chinese, so both languages get these strings;
    /// seven entries ending with unkonwstr.
    /// </summary>
    static string[] billType = {"日常生活开销","工资","奖金","学费","其他收入","奶粉钱",unkonwstr};

    /// <summary>
    /// Names of the seven person attributes plus unkonwstr, read by PeoAttrName and used inside
    /// PeoAttrChange.
    /// </summary>
    static string[] peoAttrname_en = {"EQ","IQ","Looks","Moral","Health","Fame","Mood",unkonwstr};

    /// <summary>
    /// Chinese attribute names, eight entries in the same order as peoAttrname_en.
    /// </summary>
    static string[] peoAttrname_cn = { "情商","智商", "颜值", "良心",
        "健康","名声","心情" ,unkonwstr};

    /// <summary>
    /// Attribute names for pets: four attributes plus unkonwstr.
    /// </summary>
    static string[] petsAttrname_en = { "EQ", "Looks", "Health", "Mood", unkonwstr };

    /// <summary>
    /// Chinese pet attribute names, five entries in the same order as petsAttrname_en.
    /// </summary>
    static string[] petsAttrname_cn = { "情商","颜值", "健康",  
        "心情" ,unkonwstr };

    /// <summary>
    /// Place names indexed by the PlaceType integer value: 27 places then unkonwstr. RandomPlace
    /// draws 0 through 26, so it never picks the unknown entry.
    /// </summary>
    static string[] placename_en =
    {
        "HeBei","ShanXi","LiaoNing","JiLin","HeiLongJiang","JiangSu","ZheJiang","AnHui","FuJian",
        "JiangXi","ShanDong","HeNan","HuBei","HuNan","GuangDong","HaiNan","SiChuan","GuiZhou",
        "YunNan","ShaanXi","GanSu","QingHai","TaiWan","BeiJing","TianJing","SHangHai","Chongqing",unkonwstr
    };

    /// <summary>
    /// Chinese place names, 28 entries in the same order as placename_en.
    /// </summary>
    static string[] placename_cn =
    {
        "河北","山西","辽宁","吉林","黑龙江","江苏","浙江","安徽","福建",
        "江西","山东","河南","湖北","湖南","广东","海南","四川","贵州",
        "云南","陕西","甘肃","青海","台湾","北京","天津","上海","重庆",unkonwstr
    };

    /// <summary>
    /// Star sign names in the order GetXingZuo returns them, starting with Aquarius, then unkonwstr
    /// as the thirteenth entry.
    /// </summary>
    static string[] xingzuoname_en =
    {
     "Aquarius","Pisces","Aries","Taurus","Gemini","Cancer","Leo","Virgo","Libra","Scorpio",
     "Sagittarius","Capricorn",unkonwstr
    };

    /// <summary>
    /// Chinese star sign names, same 13-entry order as xingzuoname_en.
    /// </summary>
    static string[] xingzuoname_cn =
    {
     "水瓶座","双鱼座","白羊座","金牛座","双子座","巨蟹座","狮子座","处女座",
     "天秤座","天蝎座","射手座","摩羯座",unkonwstr
    };

    /// <summary>
    /// One description per star sign, twelve entries with no unknown entry, so GetXingZuoDes clamps
    /// larger values to the last sign's text.
    /// </summary>
    static string[] xingzuodes_en =
    {
        "Ruled by shocking Uranus, Aquarius is very much epitomes the planet that inspires it. This sign has astonishing intellectual and communication skill.",
        "Pisces is a Water element. Ruled by mystical Neptune, This sign is extremely receptive, compassionate, and other-directed.",
        "The fire element of Arise brings assertive “I” energy.",
        "The Earth element of Taurus brings strength and the desire for solid ground form and structure.",
        "The Air element of Gemini brings communication, intellect and speed.",
        "Cancer’s element is Water. Symbolic of the emotions, water signs need to give and receive.",
        "Leo is Fire to the core! Fire brings a desire to create, innovate, and lead.",
        "Ruled by shape-shifting Mercury, Virgo works hard to stability.",
        "Libra represents the Air element. It is a sign that is more extroverted and active. ",
        "Scorpio is a Water element, and this makes it a somewhat enigmatic sign.",
        "Sagittarius is Fire energy. This is a very active, extroverted sign.",
        "Capricorn is the leader of the Earth signs. Here is a stabilizing force, one of the hardest-working signs of the Zodiac."
    };

    /// <summary>
    /// Chinese star sign texts, twelve entries; each holds two passages separated by a newline.
    /// </summary>
    static string[] xingzuodes_cn =
    {
        "我的骄傲不允许我把这段崩溃的日子告诉别人，只有我自己知道，我和从前判若两人。\n再大大咧咧的人也会难过呀，就像下了很大的雨，别人在等伞，而我在等雨停。",
        "何其幸运 遇见你 \n人一旦悟透了，就会变得沉默，不是没有了与人相处的能力，而是没有了与人逢场作戏的兴趣。",
        "有偏差的时候，就好好睡一觉，不用太责怪自己，我知道你也是很努力才走到这里的。\n所有的道理，如果不是自己悟出来的，谁告诉你也没用，有些事情只有自己经历了才知道。",
        "我还是喜欢我那几个不着调的老朋友，不常见面，有事有空就联系，没事就人间蒸发，这种感情不需要维持，但是足够铁。\n那些对不起，就像机场延误的一句抱歉，就像打开瓶盖的谢谢惠顾，都是空伐无意义的礼貌用语。",
        "我特别喜欢不分青红皂白站在我这边的人，而不是动不动就给我讲大道理，谁不喜欢被人撑腰的感觉。\n缺爱的女孩子是谈不好恋爱的，明明在乎的要死，眼泪都要溢出来了还要是没事，她需要的安全感不是一般男孩子能给的起的。",
        "凡事看的太透，人间便无趣了，该来的都会来，该走的也都会走，别抗拒，别挽留，太注重细节的人注定了不会快乐。\n我什么苦都能吃，唯独吃不了委屈，一句话，一个动作，一个眼神 伤到我，我就会离开，不为什么，就因为我不想受这个委屈。",
        "狮子嘴硬心软，外表坚强，内心脆弱，自尊心强，说话很直，甚至自己被伤的狼狈不堪，也要装作若无其事的样子。\n想要的安全感不是行程必备，而是自觉，更是下意识的惦记关心和细节里的温柔，有心者不用交，无心者教不会。",
        "大家好像总是凭直觉去喜欢一个人，然后又因为熟悉对方后不是自己预期的样子而心灰意冷。\n我不是故意不快乐让别人扫兴的，我只是很容易不快乐。",
        "我说了这件事让我很介意很难受，你听了还是不改，那我就换掉你，你不能让我开心，就不要妨碍我快乐。\n你说空想一个人的时候也能红了眼眶那是有多遗憾啊。",
        "当天蝎这个冰箱主动问你在干嘛，其实想表达的是：我TM有点想你，你怎么没主动找我。\n有人认为我很腼腆，安静或者无聊，不 爷只是不喜欢他们而已。",
        "我介意的从来不是你晚回我消息，而是很多次失望后的怀疑，你的忽略和怠慢，总让我无法确定在你心里的位置。\n如果射手座的人突然安静了，那她一定是在逼自己放弃你。",
        "如果你想听实话，就听摩羯和你单独在一起的时候说的话。\n除非我想，不然谁都捂不热我，什么事都明白的人，最温柔也最冷漠。"
    };

    /// <summary>
    /// Twelve running rank names; PaoBuName gives each three sub-ranks, so GetMaxPaoBuLvl is 36.
    /// </summary>
    static string[] paobuname_en =
    {
        "Junior runners","Intermediate runners","Advanced runners","Top Runners","Ultra Runner","Whizzer",
        "Nova","Spectra","Silver Surfer","Quicksilver","Captain Marvel","The Runner"
    };

    /// <summary>
    /// Chinese running rank names, twelve entries in the same order as paobuname_en.
    /// </summary>
    static string[] paobuname_cn =
    {
        "初级跑者","中级跑者","高级跑者","顶级跑者","超凡跑者","风速侠",
        "新星","光谱","银影侠","快银","惊奇队长","奔跑者"
    };

    /// <summary>
    /// Three tier labels for the chess rank; XiangQiName uses entry 0 for levels 0 to 8, entry 1
    /// for 9 to 35 and entry 2 for 36 to 44.
    /// </summary>
    static string[] xiangqiname_en =
    {
        "Apprentices","Amateur","Godly"
    };

    /// <summary>
    /// Chinese single-character tier labels, same three-tier layout as xiangqiname_en.
    /// </summary>
    static string[] xiangqiname_cn =
    {
        "学","业","神"
    };

    /// <summary>
    /// Format strings for the Go rank: entry 0 for levels 0 to 7 (level 1 to 8), entry 1 for levels
    /// 8 to 16 (level 1 to 9).
    /// </summary>
    static string[] weiqiname_en =
    {
        "Amateur Level {0}","Professional Level {0}"
    };

    /// <summary>
    /// Chinese Go rank formats; the second uses the dan unit and the first the kyu unit.
    /// </summary>
    static string[] weiqiname_cn =
    {
        "业余{0}级", "专业{0}段"
    };

    /// <summary>
    /// Seven mahjong tiers, each with a {0} sub-level; MaJiangName splits a level into tier (lvl /
    /// 5) and sub-level (lvl % 5 + 1).
    /// </summary>
    static string[] majiangname_en =
    {
        "Novice Level {0}","Elite Level {0}","Highly skilled level {0}","Connoisseur Level {0}","Master Level {0}","King Level {0}","Sparrow God Level {0}"
    };

    /// <summary>
    /// Chinese mahjong tier formats, seven entries matching majiangname_en.
    /// </summary>
    static string[] majiangname_cn =
    {
        "新手{0}级", "精英{0}级", "高手{0}级", "行家{0}级", "大师{0}级","王者{0}级","雀神{0}级"
    };

    /// <summary>
    /// Thirty-seven landlord rank labels, one per level with no sub-levels; DizhuName reads them by
    /// level directly.
    /// </summary>
    static string[] dizhuname_en =
    {
        "lvl_1","lvl_2","lvl_3","lvl_4","lvl_5","lvl_6","lvl_7","lvl_8","lvl_9","lvl_10",
        "lvl_11","lvl_12","lvl_13","lvl_14","lvl_15","lvl_16","lvl_17","lvl_18","lvl_19","lvl_20",
        "lvl_21","lvl_22","lvl_23","lvl_24","lvl_25","lvl_26","lvl_27","lvl_28","lvl_29","lvl_30",
        "lvl_31","lvl_32","lvl_33","lvl_34","lvl_35","lvl_36","lvl_37",

    };

    /// <summary>
    /// Chinese landlord ranks, 37 entries in the same order as dizhuname_en, rising from the lowest
    /// title to the highest.
    /// </summary>
    static string[] dizhuname_cn =
    {
        "新手","包身工","短工","长工","中农","富农","掌柜","商人","小财主","大财主",
        "县尉","县丞","县令","通判","主事","知府","员外郎","郎中","侍郎","巡抚","总督","尚书",
        "大学士","太保","太傅","太师","三等伯","二等伯","一等伯","三等候","二等候","一等候","辅国公","镇国公",
        "郡王","亲王","至尊"
    };

    /// <summary>
    /// Seven martial arts tiers with nine sub-levels each, 63 levels in all.
    /// </summary>
    static string[] wugonggname_en =
    {
        "Bronze Level {0}","Silver Level {0}","Gold Level {0}","Platinum Level {0}","Diamond Level {0}","Master Level {0}","Challenger Level {0}"
    };

    /// <summary>
    /// Chinese martial arts tiers, seven entries in the same order as wugonggname_en.
    /// </summary>
    static string[] wugonggname_cn =
    {
       "后天{0}级","先天{0}级","宗师{0}级","大宗师{0}级","武道金丹{0}级","元婴{0}级","武道元神{0}级"
    };

    /// <summary>
    /// Six table tennis tiers with nine sub-levels each, 54 levels in all.
    /// </summary>
    static string[] pingpanggname_en =
    {
        "Bronze Level {0}","Silver Level {0}","Gold Level {0}","Platinum Level {0}","Diamond Level {0}","Master Level {0}"
    };

    /// <summary>
    /// Chinese table tennis tiers, six entries matching pingpanggname_en.
    /// </summary>
    static string[] pingpanggname_cn =
    {
       "不入流{0}级", "三流{0}级", "二流{0}级", "一流{0}级", "绝顶高手{0}级","绝世高手{0}级"
    };

    /// <summary>
    /// Ten yoga tiers with nine sub-levels each, 90 levels in all; the names are pinyin spellings
    /// of the Chinese titles, and a few lack the space before {0}.
    /// </summary>
    static string[] yujiagname_en =
    {
        "QiLiao Level {0}",
        "LanRen Level {0}",
        "ShenZhan Level{0}",
        "JianXie Level{0}",
        "AiHao Level {0}",
        "ChiMi Level {0}",
        "XiaoQiang Level {0}",
        "DaShen Level {0}",
        "GuoBao Level {0}",
        "ChuanShuo Level {0}"
    };

    /// <summary>
    /// Chinese yoga tiers, ten entries matching yujiagname_en.
    /// </summary>
    static string[] yujiagname_cn =
    {
        "弃疗{0}级", "懒人{0}级", "伸展{0}级", "间歇{0}级", "爱好者{0}级","痴迷{0}级","小强{0}级","大神{0}级","国宝{0}级","传说{0}级"
    };

    /// <summary>
    /// Twenty-eight achievements in ChengJiuType order: eight birth-attribute ones, seven
    /// ad-viewing counts, twelve star signs and a final one for completing the rest.
    /// GetChenhgJiuStruct indexes this directly without clamping, so its length and order must
    /// match the enum. The star sign entries keep {0} in both name and description for the sign
    /// name to be filled in.
    /// </summary>
    static ChengJiuInfoStruct[] ChengJiuInfoArr_en = 
    {   
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_qs,"Eight Faces","Your child's birth EQ = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_zs,"Ice Smart","Your child's birth IQ = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_yz,"talented","Your child's birth Looks = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_lx,"Goodness and charity","Your child's birth Moral = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_jk,"Steel and iron","Your child's birth Health = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_ms,"Famous all over the world","Your child's birth Fame = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_xq,"Enjoying yourself","Your child's birth Mood = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_attr_all,"Once in a thousand years","Your child is born with all attributes = 255"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads5,"plas ads 0","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads10,"plas ads 1","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads50,"plas ads 2","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads100,"plas ads 3","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads520,"plas ads 4","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads888,"plas ads 5","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads1314,"plas ads 6","Watch the video {0} times"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuiping,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuangyu,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_baiyang,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_jinniu,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuangzi,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_juxie,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shizi,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_chunv,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_tiancheng,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_tianxie,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_sheshou,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_mojie,"{0}","Belongs to {0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_all,"omnipotent","Complete all the above achievements"),
    };

     /// <summary>
     /// Chinese achievements, 28 entries in the same order as ChengJiuInfoArr_en.
     /// </summary>
     static ChengJiuInfoStruct[] ChengJiuInfoArr_cn = 
    {   
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_qs,"八面玲珑","后代情商先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_zs,"冰雪聪明","后代智商先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_yz,"一表人才","后代颜值先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_lx,"乐善好施","后代良心先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_jk,"钢筋铁骨","后代健康先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_ms,"名扬四海","后代名声先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_xq,"怡然自乐","后代心情先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiu_tiancai_attr_all,"千年一遇","后代先天满属性"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads5,"助人为乐","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads10,"持之以恒","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads50,"爱的天使","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads100,"爱满人间","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads520,"仁者无敌","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads888,"铁杆粉丝","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.chengjiuType_palyads1314,"这是真爱","观看视频{0}次"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuiping,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuangyu,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_baiyang,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_jinniu,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shuangzi,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_juxie,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_shizi,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_chunv,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_tiancheng,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_tianxie,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_sheshou,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_xingzuo_mojie,"{0}","所属{0}"),
        new ChengJiuInfoStruct(ChengJiuType.ChengJiuType_all,"无所不能","完成以上所有成就"),
    };

    /// <summary>
    /// Derives a school kind's learning cap as a per-year rate times its length from
    /// GetSchoolYearNum. For primary school that is 10000 * 6 = 60000, for university 40000 * 4 =
    /// 160000; any other value returns 0.
    /// </summary>
    public static int GetSchoolLearnLvlMax(SchoolType type)
    {
        int maxvalue = 0;

        // Read before the switch because every case scales by the year count; the default case
        // ignores it and keeps 0.
        int yearnum = GetSchoolYearNum(type);
        switch (type)
        {      
            case SchoolType.School_youeryuan:
                maxvalue = 1000* yearnum;
                break;
            case SchoolType.School_xiaoxue:
                maxvalue = 10000 * yearnum;
                break;
            case SchoolType.School_chuzhong:
                maxvalue = 20000* yearnum;
                break;
            case SchoolType.School_gaozhong:
                maxvalue = 30000 * yearnum;
                break;
            case SchoolType.School_daxue:
                maxvalue = 40000 * yearnum;
                break;
            default:
                break;
        }
        return maxvalue;
    }

    /// <summary>
    /// Years per school kind: 1 kindergarten, 6 primary, 3 junior, 3 high school, 4 university; any
    /// other value falls back to 1.
    /// </summary>
    public static int GetSchoolYearNum(SchoolType type)
    {
        int yearnum = 1;
        switch (type)
        {
            case SchoolType.School_youeryuan:
                yearnum = 1;
                break;
            case SchoolType.School_xiaoxue:
                yearnum = 6;
                break;
            case SchoolType.School_chuzhong:
                yearnum = 3;
                break;
            case SchoolType.School_gaozhong:
                yearnum = 3;
                break;
            case SchoolType.School_daxue:
                yearnum = 4;
                break;
            default:
                break;
        }
        return yearnum;
    }

    /// <summary>
    /// Draws a day of a 360-day year: a month 0 to 11 times 30 plus a day 1 to 29, since
    /// Random.Range with ints excludes the upper bound. Month 4, day 15 gives 135; results run from
    /// 1 to 359, the scale GetXingZuo expects.
    /// </summary>
    public static int RandomBirthday()
    {
        return UnityEngine.Random.Range(0, 12) * 30 + UnityEngine.Random.Range(01, 30);
    }

    /// <summary>
    /// Picks a job from integer values 1 through 33 with an exclusive upper bound of 34, so the
    /// no-job entry 0 and the entries from 34 on are never drawn.
    /// </summary>
    public static WorkType RandomWorkType(bool sex)
    {
        int workmin = 1;
        int workmax = 34;
        WorkType worktype = (WorkType)UnityEngine.Random.Range(workmin,workmax);
        // If the first draw hits the job excluded for this sex flag, it draws once more; the
        // second draw is kept whatever it is.
        if (sex)
        {
            if (worktype == WorkType.WorkType_chengxuyuan)
            {
                worktype = (WorkType)UnityEngine.Random.Range(workmin, workmax);
            }
        }
        else
        {
            if (worktype == WorkType.WorkType_hushi)
            {
                worktype = (WorkType)UnityEngine.Random.Range(workmin, workmax);
            }
        }
        return worktype;
    }

    //特殊关系的称呼
    public static ChengHuType GetTeSuGuanXi(PeopleInfo selfinfo, PeopleInfo target)
    {
        // Title for a spouse or lover, chosen from the target's Sex flag; anyone else gets
        // ChengHuType_null.
        bool isman = target.Sex;
        int targetId = target.PeoPleID;
        // The spouse check comes first, so a spouse who also counts as a lover still gets a spouse
        // title.
        if (selfinfo.SpouseID == targetId)
        {
            return isman ? ChengHuType.ChengHuType_qizi : ChengHuType.ChengHuType_qizi2;
        }
        // A lover gets ChengHuType_dixiaqingren while selfinfo has a living spouse, and otherwise
        // a title chosen by the lover's Sex flag.
        if (selfinfo.IsLovers(target.PeoPleID))
        {
            PeopleInfo spoulsinfo = selfinfo.Spouse();
            // Spouse() can return null when there is no spouse, so the null check comes before
            // IsDead().
            if (spoulsinfo != null && !spoulsinfo.IsDead())
            {
                return ChengHuType.ChengHuType_dixiaqingren;
            }
            return isman ? ChengHuType.ChengHuType_zhiji : ChengHuType.ChengHuType_minglv;
        }
        return ChengHuType.ChengHuType_null;
    }
    
   /// <summary>
   /// Uses the caller's own Sex flag, so it pairs the values the opposite way from GetTeSuGuanXi,
   /// which uses the partner's flag; the two agree whenever the partners' Sex flags differ.
   /// </summary>
   public static ChengHuType GetSpouseChengHu(bool selfSex)
    {
        return selfSex ? ChengHuType.ChengHuType_qizi2 : ChengHuType.ChengHuType_qizi;
    }

    public static string GetSpouseChengHuStr(bool selfSex)
    {
        // Resolves the title to text through GetChengHu, so it follows the current language.
        return GetChengHu(GetSpouseChengHu(selfSex));
    }

    //兄弟姐妹关系的称呼  gebrother
    public static ChengHuType GetBrotherChengHu(PeopleInfo selfinfo,PeopleInfo brother)
    {
        // Compares the DateOfBirth values; equal values count as not gebro.
        int selfbirth = selfinfo.DateOfBirth;
        int brotherbirth = brother.DateOfBirth;
        // gebro is true when the sibling's DateOfBirth value is lower than the caller's.
        bool gebro = selfbirth > brotherbirth;
        bool isman = brother.Sex;

        // Sex true maps to ChengHuType_jiejie or ChengHuType_meimei and false to ChengHuType_gege
        // or ChengHuType_didi, each chosen by gebro.
        if (isman)
        {
            return (gebro ? ChengHuType.ChengHuType_jiejie : ChengHuType.ChengHuType_meimei);
        }
        return (gebro ? ChengHuType.ChengHuType_gege : ChengHuType.ChengHuType_didi);
    }

    //父母关系的称呼
   public static ChengHuType GetParentsChengHu(PeopleInfo selfinfo, PeopleInfo parents)
    {
        // first is a constant true, so the comparison below reduces yezhe to the parent's Sex
        // flag.
        bool first = true;
        bool yezhe = false;
        int selffolloid = selfinfo.FollowID;
        bool isman = parents.Sex;

        // When FollowID is 0, yezhe is true for either parent: Sex true gives ChengHuType_muqin
        // and false gives ChengHuType_fuqin.
        if (selffolloid == 0)
        {
            yezhe = true;
        }
        else
        {
            // With a nonzero FollowID, Sex true still gives ChengHuType_muqin, while Sex false
            // makes yezhe false and gives ChengHuType_jifu.
            yezhe = isman == first;
        }

        if (isman)
        {
            return yezhe ? ChengHuType.ChengHuType_muqin : ChengHuType.ChengHuType_jimu;
        }
        return yezhe ? ChengHuType.ChengHuType_fuqin : ChengHuType.ChengHuType_jifu;
    }

    //属性类型枚举
   public static string GetWorkTermType(WorkTermType type)
    {
        // Clamps the index to 0 through Length - 1 in both branches, so negative or too-large
        // values return the first or last term instead of throwing.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int worktypelen = worktermtype_en.Length;
            index = Mathf.Max(0,index);
            index = Mathf.Min(worktypelen - 1,index);
            return worktermtype_en[index];
        }

        int oldeworktypelen = worktermtype_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(oldeworktypelen - 1, index);
        return worktermtype_cn[index];
    }

    //称呼类型枚举
    public static string GetChengHu(ChengHuType type)
    {
        // Negative types return "???" before any clamping; positive values past the end still
        // clamp to the last title.
        if ((int)type < 0)
        {
            return "???";
        }

        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int worktypelen = chenghu_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(worktypelen - 1, index);
            return chenghu_en[index];
        }

        int oldeworktypelen = chenghu_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(oldeworktypelen - 1, index);
        return chenghu_cn[index];
    }

    //从基因类型获取信息
   public static GeneInfoStruct GetGeneInfoStruct(GeneType type)
    {
        // Returns the gene struct at the GeneType integer position, clamped into range; a value of
        // 20 would return the last entry, the octuplets gene.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = geneinfoarr_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return geneinfoarr_en[index];
        }

        int llen = geneinfoarr_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return geneinfoarr_cn[index];
    }

    //从干活类型获取信息
    public static GanHuoInfoStruct GetGanHuoInfoStruct(GanHuoType type)
    {
        // Clamps the GanHuoType index into the six-entry table, so a too-large value yields the
        // last entry.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = ganhuoinfoarr_cn.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return ganhuoinfoarr_cn[index];
        }

        int llen = ganhuoinfoarr_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return ganhuoinfoarr_cn[index];
    }

    //从股票类型获取信息
    public static GuPiaoInfoStruct GetGuPiaoInfoStruct(GuPiaoType type)
    {
        // Clamps the GuPiaoType index into the twenty-entry table; negative values give the first
        // stock.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = gupiaoinfoarr_cn.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return gupiaoinfoarr_cn[index];
        }

        int llen = gupiaoinfoarr_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return gupiaoinfoarr_cn[index];
    }

    //从目标类型获取信息
    public static TargetStruct GetTargetInfoStruct(TargetType type)
    {
        // The English table is empty, so the Length check makes both languages use
        // targetinfoarr_cn; without it, Min(Length - 1, index) would be -1 and the read would
        // throw.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn && targetinfoarr_en.Length > 0)
        {
            int arrlen = targetinfoarr_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return targetinfoarr_en[index];
        }

        int llen = targetinfoarr_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return targetinfoarr_cn[index];
    }

    //从工作类型获取信息
    public static WorkActivityStruct GetWorkActivity(WorkActivityType type)
    {
        // Looks up a workplace action by enum position, clamped to the six entries.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = worklactivity_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return worklactivity_en[index];
        }

        int llen = worklactivity_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return worklactivity_cn[index];
    }

     //从上学类型获取信息
    public static SchoolActivityStruct GetSchoolActivity(SchoolActivityType type)
    {
        // Looks up by the enum's integer value, so entries that share the activity_tiaosheng tag
        // are reached only by their own position.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = schoolactivity_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return schoolactivity_en[index];
        }

        int llen = schoolactivity_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return schoolactivity_cn[index];
    }

     public static SHiYanStruct GetShiYanStruct(ShiYanType type)
    {
        // Clamps the lab index into the eight-entry table before reading it.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = shiyanstruct_cn.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return shiyanstruct_cn[index];
        }

        int llen = shiyanstruct_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return shiyanstruct_cn[index];
    }

    public static string GetProduceName(ProduceType type)
    {
        // Returns the business name for the ProduceType value, clamped to the ten names.
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int arrlen = ProduceName_en.Length;
            index = Mathf.Max(0, index);
            index = Mathf.Min(arrlen - 1, index);
            return ProduceName_en[index];
        }

        int llen = ProduceName_cn.Length;
        index = Mathf.Max(0, index);
        index = Mathf.Min(llen - 1, index);
        return ProduceName_cn[index];
    }

    public static FangChanInfoStruct GetFangChanInfoStu(FangChanType type)
    {
        // Only the upper end is clamped here, so callers must pass a non-negative FangChanType;
        // the same table serves both languages.
        int index = (int)type;
        int arrlen = fangChanstu.Length;
        index = Mathf.Min(arrlen - 1, index);
        return fangChanstu[index];
    }

    // 获取职业 WorkType
    public static string GetWorkType(WorkType type)
    {
        // Only the upper end is clamped, so values of 35 or more return unkonwstr and callers must
        // pass non-negative types.
        bool buEn = Game.Instance.IsEnglish();
        int index = (int)type;
        if (buEn)
        {
            int worktypelen = workType_en.Length;
            index = Mathf.Min(worktypelen - 1, index);
            return workType_en[index];
        }

        int oldeworktypelen = workType_cn.Length;
        index = Mathf.Min(oldeworktypelen - 1, index);
        return workType_cn[index];
    }

    // 获取职业描叙 WorkType
    public static string GetWorkDesType(WorkType type)
    {
        // Unlike GetWorkType, a negative value is caught first and returns unkonwstr; larger
        // values clamp to the last description.
        int index = (int)type;
        if (index < 0)
        {
            return unkonwstr;
        }

        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int worktypelen = workDesType_en.Length;
            index = Mathf.Min(worktypelen - 1, index);
            return workDesType_en[index];
        }

        int oldeworktypelen = workDesType_cn.Length;
        index = Mathf.Min(oldeworktypelen - 1, index);
        return workDesType_cn[index];
    }

    // 获取学校类型 SchoolType
    public static string GetSchoolType(SchoolType type)
    {
        // Negative input returns unkonwstr; values past university clamp to the unkonwstr entry at
        // the end of the table.
        int index = (int)type;
        if(index < 0)
        {
            return unkonwstr;
        }
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int worktypelen = schoolType_en.Length;
            index = Mathf.Min(worktypelen - 1, index);
            return schoolType_en[index];
        }

        int oldeworktypelen = schoolType_cn.Length;
        index = Mathf.Min(oldeworktypelen - 1, index);
        return schoolType_cn[index];
    }

    /// <summary>
    /// Fixed job level cap of 30, the same in both languages.
    /// </summary>
    public static int GetWorkMaxLvl()
    {
        int rev = 30;
        return rev;
    }

    /// <summary>
    /// Returns the tier name; levels above 5 clamp to the top tier, and lvl must not be negative
    /// because only the upper bound is clamped.
    /// </summary>
    public static string GetSchoolLvlStr(int lvl)
    {
        bool buEn = Game.Instance.IsEnglish();
        int index = lvl;
        if (buEn)
        {
            int len = schoolLvlType_en.Length;
            index = Mathf.Min(len - 1, index);
            return schoolLvlType_en[index];
        }

        int retlen = schoolLvlType_cn.Length;
        index = Mathf.Min(retlen - 1, index);
        return schoolLvlType_cn[index];
    }

     /// <summary>
     /// Returns the tier count, 6, not the highest index, so valid tiers are 0 through count - 1.
     /// </summary>
     public static int GetSchoolMaxLvl()
     {
         bool buEn = Game.Instance.IsEnglish();
         if (buEn)
         {
             return schoolLvlType_en.Length;
         }

         return schoolLvlType_cn.Length;
     }
    /// <summary>
    /// Finds a school name by treating the name table as rows of six tiers per school kind: a kind
    /// value of 2 at tier 3 gives 2 * 6 + 3 = 15, the sixteenth name. Indexes past 29 clamp to the
    /// last university.
    /// </summary>
    public static string GetSchoolNameStr(SchoolType type,int lvl)
    {
         bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int nsLen = schoolLvlType_en.Length;
            int type_value = (int)type;
            int index = type_value * nsLen + lvl;
            int len = schoolNameType_en.Length;
            index = Mathf.Min(len - 1, index);
            return schoolNameType_en[index];
        }

        int nsLen_cn = schoolLvlType_cn.Length;
        int type_value_cn = (int)type;
        int index_cn = type_value_cn * nsLen_cn + lvl;
        int retlen = schoolNameType_cn.Length;
        index_cn = Mathf.Min(retlen - 1, index_cn);
        return schoolNameType_cn[index_cn];
    }

    /// <summary>
    /// Returns the tier description; only the upper bound is clamped, so lvl must not be negative.
    /// </summary>
    public static string GetSchoolLvlDestr(int lvl)
    {
        int index = lvl;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int len = schoolLvDesType_en.Length;
            index = Mathf.Min(len - 1, index);
            return schoolLvDesType_en[index];
        }

        int retlen = schoolLvDesType_cn.Length;
        index = Mathf.Min(retlen - 1, index);
        return schoolLvDesType_cn[index];
    }

    /// <summary>
    /// Clamps the education level to the table, so values past the last stage return unkonwstr.
    /// </summary>
    public static string GetXueLiType(XueLiType type)
    {
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int len = xueliType_en.Length;
            index = Mathf.Min(len - 1, index);
            return xueliType_en[index];
        }

        int retlen = xueliType_cn.Length;
        index = Mathf.Min(retlen - 1, index);
        return xueliType_cn[index];
    }

    /// <summary>
    /// Reads the Chinese-only bill table for both languages, clamping large values to unkonwstr.
    /// </summary>
    public static string GetBillType(BillType type)
    {
        int index = (int)type;
        int len = billType.Length;
        index = Mathf.Min(len - 1, index);
        return billType[index];
    }

    /// <summary>
    /// Returns an attribute name; values past the seven attributes clamp to unkonwstr.
    /// </summary>
    public static string PeoAttrName(PeoAttr type)
    {
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int len = peoAttrname_en.Length;
            index = Mathf.Min(len - 1, index);
            return peoAttrname_en[index];
        }

        int retlen = peoAttrname_cn.Length;
        index = Mathf.Min(retlen - 1, index);
        return peoAttrname_cn[index];
    }

    /// <summary>
    /// Builds a bracketed line of attribute changes starting on a new line, for example "\n(   IQ"
    /// followed by LgManager.GetArrow's text for the signed amount and the absolute amount, then ")
    /// " at the end. An empty list gives "\n( ) ".
    /// </summary>
    public static string PeoAttrChange(List<PeoAttrInfo> infoList,int type = 0)
    {
        string des = "\n( ";
        // Mode 1 puts the ChengHuType_zilv title right after the opening bracket instead of a
        // space.
        if (type == 1)
        {
            des = String.Format("\n({0}" , GetChengHu(ChengHuType.ChengHuType_zilv));
        }
        for(int i = 0; i < infoList.Count; i++)
        {
            PeoAttrInfo info = infoList[i];
            // The sign goes only to GetArrow; the number itself is printed as its absolute value,
            // so -3 shows as GetArrow's text for -3 followed by 3.
            des = String.Format("{0}  {1}{2}{3}" ,des,PeoAttrName(info.peoAttr),LgManager.GetArrow((int)info.num),Mathf.Abs(info.num));
        }

        des += ") ";
        return des;
    }

    /// <summary>
    /// Returns a place name; values past the 27 places clamp to unkonwstr, and negative values are
    /// not handled.
    /// </summary>
    public static string PlaceName(PlaceType type)
    {
        int index = (int)type;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int len = placename_en.Length;
            index = Mathf.Min(len - 1, index);
            return placename_en[index];
        }

        int retlen = placename_cn.Length;
        index = Mathf.Min(retlen - 1, index);
        return placename_cn[index];
    }

    /// <summary>
    /// Maps a star sign to a fixed path under "xingzuo/"; any value without a case returns
    /// string.Empty, so callers should check for an empty result.
    /// </summary>
    public static string GetXZFile(XingZuo type)
    {
        string file = string.Empty;

        switch (type)
        {
            case XingZuo.XingZuo_shuiping:
                file = "xingzuo/shuipingzuo";
                break;
            case XingZuo.XingZuo_shuangyu:
                file = "xingzuo/shuangyuzuo";
                break;
            case XingZuo.XingZuo_baiyang:
                file = "xingzuo/baiyangzuo";
                break;
            case XingZuo.XingZuo_jinniu:
                file = "xingzuo/jinniuzuo";
                break;
            case XingZuo.XingZuo_shuangzi:
                file = "xingzuo/shuangzizuo";
                break;
            case XingZuo.XingZuo_juxie:
                file = "xingzuo/juxiezuo";
                break;
            case XingZuo.XingZuo_shizi:
                file = "xingzuo/shizizuo";
                break;
            case XingZuo.XingZuo_chunv:
                file = "xingzuo/chunvzuo";
                break;
            case XingZuo.XingZuo_tiancheng:
                file = "xingzuo/tianpingzuo";
                break;
            case XingZuo.XingZuo_tianxie:
                file = "xingzuo/tianxiezuo";
                break;
            case XingZuo.XingZuo_sheshou:
                file = "xingzuo/sheshouzuo";
                break;
            case XingZuo.XingZuo_mojie:
                file = "xingzuo/mojiezuo";
                break;
            default:
                break;
        }
        return file;
    }

    /// <summary>
    /// Returns the star sign name; values of 12 or more clamp to unkonwstr.
    /// </summary>
    public static string XingZuoName(XingZuo type)
    {
        bool buEn = Game.Instance.IsEnglish();
        int index =(int) type;
        if (buEn)
        {

            int selflen = xingzuoname_en.Length;
            index = Mathf.Min(selflen - 1, index);
            return xingzuoname_en[index];
        }

        int oldelen = xingzuoname_cn.Length;
        index = Mathf.Min(oldelen - 1, index);
        return xingzuoname_cn[index];
    }

    /// <summary>
    /// Returns a star sign text; there is no unknown entry, so larger values clamp to the twelfth
    /// sign.
    /// </summary>
    public static string GetXingZuoDes(XingZuo xz)
    {
        int index = (int)xz;
        
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int selflen = xingzuodes_en.Length;
            index = Mathf.Min(selflen - 1, index);
            return xingzuodes_en[index];
        }

        int oldelen = xingzuodes_cn.Length;
        index = Mathf.Min(oldelen - 1, index);
        return xingzuodes_cn[index];
    }

    /// <summary>
    /// 12 + 15 = 27 places; Range excludes 27, so the result is 0 through 26 and never the
    /// unkonwstr slot at 27.
    /// </summary>
    public static PlaceType RandomPlace()
    {
        int alllen = 12 + 15;
        int index = UnityEngine.Random.Range(0, alllen);
        return (PlaceType)index;
    }

    /// <summary>
    /// Turns a day from RandomBirthday's 360-day scale into a star sign by checking eleven
    /// month/day ranges in order.
    /// </summary>
    public static XingZuo GetXingZuo(int day)
    {
        // Folds larger values into one year; a negative day stays negative, matches no range and
        // returns the default sign.
        day = day % 360;
        List<XingZuoTime> starttime = new List<XingZuoTime>();

        // Each entry holds a start month/day and an end month/day, and list position i is returned
        // cast to XingZuo, so the order must follow the sign order of xingzuoname_en.
        starttime.Add(new XingZuoTime(1, 21, 2, 19));
        starttime.Add(new XingZuoTime(2, 20, 3, 20));
        starttime.Add(new XingZuoTime(3, 21, 4, 20));
        starttime.Add(new XingZuoTime(4, 21, 5, 21));
        starttime.Add(new XingZuoTime(5, 22, 6, 21));
        starttime.Add(new XingZuoTime(6, 22, 7, 23));
        starttime.Add(new XingZuoTime(7, 24, 8, 23));
        starttime.Add(new XingZuoTime(8, 24, 9, 23));
        starttime.Add(new XingZuoTime(9, 24, 10, 23));
        starttime.Add(new XingZuoTime(10, 24, 11, 22));
        starttime.Add(new XingZuoTime(11, 23, 12, 21));

        for (int i = 0; i < starttime.Count; i++)
        {
            XingZuoTime item = starttime[i];
            // Days convert to 30-day months: the first range runs from 0 * 30 + 21 = 21 to 1 * 30
            // + 19 = 49, so day 45 returns index 0.
            int itemstart = (item.month0 - 1) * 30 + item.day0;
            int itemend = (item.month1 - 1) * 30 + item.day1;
            if (itemstart <= day && day <= itemend)
            {
                return (XingZuo)i;
            }
        }

        // Days outside all eleven ranges, such as 10 or 355, land here as the twelfth sign.
        return XingZuo.XingZuo_mojie;    // default
    }

    /// <summary>
    /// Twelve names with three sub-ranks each, so 36 levels.
    /// </summary>
    public static int GetMaxPaoBuLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return paobuname_en.Length * 3;
        }

        return paobuname_cn.Length * 3;
    }

    public static string PaoBuName(int lvl)
    {
        // Clamps to 35 at most; negative levels are not clamped.
        lvl = Mathf.Min(GetMaxPaoBuLvl() - 1, lvl);
        string[] lvlStrArr={ "Ⅰ","Ⅱ","Ⅲ" };

        int lvlstrlen = lvlStrArr.Length;
        // Splits the level into a name index and a Roman numeral: level 7 gives name 7 / 3 = 2 and
        // numeral 7 % 3 = 1, so "Advanced runners Ⅱ".
        int retIndex = lvl / lvlstrlen;
        int lvlIndex = lvl % lvlstrlen;

        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            int selflen = paobuname_en.Length;
            retIndex = Mathf.Min(selflen - 1, retIndex);
            return paobuname_en[retIndex] + " " + lvlStrArr[lvlIndex];
        }

        int oldelen = paobuname_cn.Length;
        retIndex = Mathf.Min(oldelen - 1, retIndex);
        return paobuname_cn[retIndex] + " " + lvlStrArr[lvlIndex];
    }

    /// <summary>
    /// Forty-five chess levels: 9 in the first tier, 27 in the second and 9 in the third.
    /// </summary>
    public static int GetMaxXiqngQiLvl()
    {
        return 45;
    }

    /// <summary>
    /// Formats tier label, rank and sub-rank with no spaces, three sub-ranks per rank.
    /// </summary>
    public static string XiangQiName(int lvl)
    {
        lvl = Mathf.Min(GetMaxXiqngQiLvl() - 1, lvl);

        // Format slots: tier label, rank from 1, then sub-rank from 1 after a hyphen.
        string retStr = "{0}{1}-{2}";
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            // Level 20 skips the first tier, so (20 - 9) / 3 = 3 and (20 - 9) % 3 = 2 give
            // "Amateur4-3"; level 44 gives "Godly3-3".
            if (lvl < 9)
            {
                int retIndex = lvl/3;
                return string.Format(retStr , xiangqiname_en[0], retIndex + 1,(lvl % 3 + 1));
            }
            else if (lvl < 36)
            {
                int retIndex = (lvl - 9) / 3;
                return string.Format(retStr, xiangqiname_en[1], retIndex + 1, ((lvl - 9) % 3 + 1));
            }
            // Levels 36 to 44 fall through to the third tier, offset by 36.
            int retIndex2 = (lvl - 36) / 3;
            return string.Format(retStr, xiangqiname_en[2], retIndex2+ 1, ((lvl - 36) % 3 + 1));
        }

        // Same tier split as the English branch with the Chinese labels; level 20 gives the second
        // label followed by "4-3".
        if (lvl < 9)
        {
            int retIndex = lvl / 3;
            return string.Format(retStr, xiangqiname_cn[0], retIndex + 1, (lvl % 3 + 1));
        }
        else if (lvl < 36)
        {
            int retIndex = (lvl - 9) / 3;
            return string.Format(retStr, xiangqiname_cn[1], retIndex + 1, ((lvl - 9) % 3 + 1));
        }
        int retIndex3 = (lvl - 36) / 3;
        return string.Format(retStr, xiangqiname_cn[2], retIndex3 + 1, ((lvl - 36) % 3 + 1));
    }

    /// <summary>
    /// Seventeen Go levels: 8 amateur then 9 professional.
    /// </summary>
    public static int GetMaxWeiQiLvl()
    {
        return 17;
    }

    /// <summary>
    /// Formats the Go rank; levels above 16 clamp to 16 first.
    /// </summary>
    public static string WeiQiName(int lvl)
    {
        lvl = Mathf.Min(GetMaxWeiQiLvl() - 1, lvl);

        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            // Levels 0 to 7 use the amateur format numbered 1 to 8; level 10 falls below and gives
            // "Professional Level 3".
            if (lvl < 8)
            {
                int minuslvl = lvl;
                return string.Format(weiqiname_en[0],(minuslvl + 1));
            }

            // The professional count restarts at 1 from level 8.
            int minuslvl2 = lvl-8;
            return string.Format(weiqiname_en[1], minuslvl2+ 1);
        }

        if(lvl < 8)
        {
            int minuslvl = lvl;
            return string.Format(weiqiname_cn[0], (minuslvl + 1));
        }

        int minuslvl3 = lvl - 8;
        return string.Format(weiqiname_cn[1], minuslvl3 + 1);
    }

    /// <summary>
    /// Seven tiers with five sub-levels each, so 35 levels.
    /// </summary>
    public static int GetMaxMaJiangLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return majiangname_en.Length * 5;
        }

        return majiangname_cn.Length * 5;
    }

    /// <summary>
    /// Formats a mahjong tier and sub-level; levels above 34 clamp to 34.
    /// </summary>
    public static string MaJiangName(int lvl)
    {
        lvl = Mathf.Min(GetMaxMaJiangLvl() - 1, lvl);
        // Level 12 gives tier 12 / 5 = 2 and sub-level 12 % 5 + 1 = 3, so "Highly skilled level
        // 3".
        int index1 = lvl / 5;
        int index2 = lvl % 5;

        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return string.Format(majiangname_en[index1], index2 + 1);
        }

        return string.Format(majiangname_cn[index1], index2 + 1);
    }

    /// <summary>
    /// One level per landlord rank label, 37 in either language.
    /// </summary>
    public static int GetMaxDiZhuLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return dizhuname_en.Length;
        }

        return dizhuname_cn.Length;
    }

    /// <summary>
    /// Returns the rank label straight from the level, clamped to 36 at most.
    /// </summary>
    public static string DizhuName(int lvl)
    {
        lvl = Mathf.Min(GetMaxDiZhuLvl() - 1, lvl);
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return dizhuname_en[lvl];
        }
        return dizhuname_cn[lvl];
    }

    /// <summary>
    /// Seven tiers of nine sub-levels, 63 levels.
    /// </summary>
    public static int GetMaxWuGongLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return wugonggname_en.Length * 9;
        }

        return wugonggname_cn.Length * 9;
    }

    /// <summary>
    /// Formats a martial arts tier; levels above 62 clamp to 62.
    /// </summary>
    public static string WuGongName(int lvl)
    {
        bool buEn = Game.Instance.IsEnglish();
        lvl = Mathf.Min(GetMaxWuGongLvl() - 1, lvl);
        // Level 20 gives tier 20 / 9 = 2 and sub-level 20 % 9 + 1 = 3, so "Gold Level 3".
        int index0 = lvl / 9;
        int index1 = lvl % 9;

        if (buEn)
        {
            return string.Format(wugonggname_en[index0], index1 + 1);
        }

        return string.Format(wugonggname_cn[index0], index1 + 1);
    }

    /// <summary>
    /// Six tiers of nine sub-levels, 54 levels.
    /// </summary>
    public static int GetMaxPingPangLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return pingpanggname_en.Length * 9;
        }
        return pingpanggname_cn.Length * 9;
    }

    /// <summary>
    /// Same nine-per-tier split as WuGongName: level 20 gives "Gold Level 3", and levels above 53
    /// clamp to 53.
    /// </summary>
    public static string PingPangName(int lvl)
    {
        bool buEn = Game.Instance.IsEnglish();
        lvl = Mathf.Min(GetMaxPingPangLvl() - 1, lvl);
        int index0 = lvl / 9;
        int index1 = lvl % 9;

        if (buEn)
        {
            return string.Format(pingpanggname_en[index0], index1 + 1);
        }

        return string.Format(pingpanggname_cn[index0], index1 + 1);
    }

    /// <summary>
    /// Ten tiers of nine sub-levels, 90 levels.
    /// </summary>
    public static int GetMaxYuJiaLvl()
    {
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return yujiagname_en.Length *  9;
        }

        return yujiagname_cn.Length * 9;
    }

    /// <summary>
    /// Formats a yoga tier, clamping to 89 at most.
    /// </summary>
    public static string YuJiaName(int lvl)
    {
        lvl = Mathf.Min(GetMaxYuJiaLvl() - 1, lvl);
        // Level 20 gives tier 2 and sub-level 3, so "ShenZhan Level3", with no space because that
        // format has none.
        int index0 = lvl / 9;
        int index1 = lvl % 9;
        bool buEn = Game.Instance.IsEnglish();
        if (buEn)
        {
            return string.Format(yujiagname_en[index0], index1+1);
        }

        return string.Format(yujiagname_cn[index0], index1 + 1);
    }

    //获取成就效果
    public static ChengJiuInfoStruct GetChenhgJiuStruct(ChengJiuType type)
    {
        // Indexes the 28-entry achievement table by the ChengJiuType integer value with no
        // clamping.
        bool buEn = Game.Instance.IsEnglish();
        if(buEn)
        {
            // A value outside 0 through 27 throws here; the {0} slots in the returned text are
            // filled in by the caller.
            return ChengJiuInfoArr_en[(int)type];
        }
        return ChengJiuInfoArr_cn[(int)type];
    }

}
