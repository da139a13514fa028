public partial class LgManager
{
    /// <summary>
    /// Returns the CarInfo row at index, capping the index at the last row so that too-large values
    /// still return a car. With the 20 rows, index 25 returns row 19 and index 4 returns row 4.
    /// Only the upper end is capped, so callers must pass a non-negative index.
    /// </summary>
    public static CarCell GetCarInfo(int index)
    {
        int nlen = CarInfo.Length;
        index = UnityEngine.Mathf.Min(nlen - 1, index);
        return CarInfo[index];
    }

    /// <summary>
    /// Uses the same capping as GetCarInfo over the 20 ShaTanInfo rows. Index 30 returns row 19 and
    /// index 3 returns row 3. The index must not be negative.
    /// </summary>
    public static ShaTanCell GetShaTaninfo(int index)
    {
        int nlen = ShaTanInfo.Length;
        index = UnityEngine.Mathf.Min(nlen - 1, index);
        return ShaTanInfo[index];
    }

    /// <summary>
    /// Returns a random line from SolbevanBirthday. Random.Range with int arguments excludes the
    /// upper bound, so n runs from 0 to Length-1. Neither this method nor GetOtehrPeopleBirthday
    /// checks Game.Instance.IsEnglish, so both return the Chinese lines in either language setting.
    /// </summary>
    public static string GetSolbevanBirthday()
    {
        int nLen = SolbevanBirthday.Length;
        int n = UnityEngine.Random.Range(0, nLen);

        return SolbevanBirthday[n];
    }

    /// <summary>
    /// Uniform random pick from OtehrPeopleBirthday, done the same way as GetSolbevanBirthday.
    /// </summary>
    public static string GetOtehrPeopleBirthday()
    {
        int nLen = OtehrPeopleBirthday.Length;
        int n = UnityEngine.Random.Range(0, nLen);

        return OtehrPeopleBirthday[n];
    }

    /// <summary>
    /// Fills template id 432 with one text that jidu selects from ids 428 to 431. jidu 1 reads id
    /// 428 and jidu 4 reads id 431. Other values of jidu land on other ids of the common table.
    /// </summary>
    public static string GetJiDu(int jidu)
    {
        return string.Format(GetLgById(432), GetLgById(jidu + 428 - 1));
    }

    /// <summary>
    /// Chinese birthday lines for GetSolbevanBirthday. There is no English list, and the entries
    /// hold no format slots.
    /// </summary>
    private static string[] SolbevanBirthday = new string[] {
    "岁月是场有去无回的旅行, 好的坏的都是风景, 祝自己生日快乐!", "人的命, 三分天注定, 七分靠打拼.今天是自己的生日, 祝自己快乐!"
    , "我加了一岁, 加了一份魅力, 加了一份成熟, 加了一份智慧!", "学会爱自己宠自己, 把更多的机会留给自己!"
    , "又长大了一岁，要更勇敢，少发脾气，按时睡觉，不要乱想!", "时间可真快这就又过一年, 长大了, 可是一点感觉还没有呢, 那我就祝自己生日快乐啦!"
    , "往后余生， 不负流年，不负自己。 祝自己生日快乐！", "又是新的一年新的一天新的一个生日，就这样祝自己生日快乐。"
    , "自己想要的东西，要么奋力直追，要么干脆放弃，祝自己生日快乐！", "祝自己生日快乐，希望新的一岁仍然会有很多美好的事情发生！"
    , "往后的日子里，不将就，不辜负，感谢经历，感谢陪伴，感谢所有，祝自己生日快乐!", "成长不期而遇，生日如期而至，祝自己生日快乐!"
    , "人生短暂 活成自己喜欢的样子吧 生日快乐 我对自己说!", "愿我出走半生，归来仍是少年！祝我自己生日快乐！"
    , "新的一岁，一愿我身体安康，二愿我朋友围绕，三愿我觅得良人，四愿我前程似锦！五愿我百岁无忧！", "一岁一礼，一寸欢喜, 祝自己生日快乐!"
    , "愿成长，落落大方，枯木逢春，不负众望!祝自己生日快乐!", "岁岁年年，深情未减。以梦为马，期待人间!祝自己生日快乐!"
    , "承蒙时光不弃，终究又长大了一岁，感谢每个阶段不同的自己!", "对于过去遗憾的事，笑一笑，今天，停下来和自己say生日快乐!"
    , "希望下一个生日，我喜欢的人对我说：生日快乐，我把自己送给你！", "愿我不饶点滴，不饶自己。在青春的人雨季塌雨而歌，诗酒趁年华!祝自己生日快乐!"
    , "我来不及认真的年轻，待明白时只能选择认真地老去!祝自己生日快乐!", "希望我傻人有傻福，想要的都拥有，得不到的都释怀。敬自己！祝自己生日快乐!"
    , "蜗居虽小，温馨就好。蚁族虽苦，有梦就好。物价虽高，节省就好。心事虽多，看开就好。挣钱虽少，平安就好。祝自己生日快乐!"
    , "跟着岁月的蹊径，一溜小跑而上，一切都是那样锦绣，但生日时请轻微驻足，再回头，重温一下这段不再重复的，青春!祝自己生日快乐!" };

    /// <summary>
    /// Chinese birthday wishes for GetOtehrPeopleBirthday. Some wishes recur in near-identical
    /// wording, which raises their share of the uniform draw.
    /// </summary>
    private static string[] OtehrPeopleBirthday = new string[] {
    "做你想做事，去你想去地方，爱你想爱人，追求你想追求梦想，许下美好愿望，拥抱美好明天，享受美好时光。愿你生日快乐，快乐一生!"
    , "祈望你心灵深处芳草永绿，青春常驻，笑口常开。祝你生日快乐，健康幸福！"
    , "让心情病菌在阳光下晒晒，挥发惆怅，蒸发忧愁，晒干烦恼，晾跑无奈；填满健康，还原快乐；愉悦心情，洒满幸福。世界卫生日愿你身心健康，开心快乐！"
    , "在春风明媚季节，您生日悄然来临。愿您像那一树绿叶，在晨风中舒展快乐心情，在春光体味幸福生活！生日快乐平安是福！"
    , "今天，用意想不到甜蜜和幸福礼物开始，像花儿绽开一样，奥妙难测。在你喜庆日子里，我深情地思念着你。愿生活中最美好友谊爱情和幸福都属于你，永远属于你!"
    , "我愿像那一树枫叶，在晨风中舒展我纯洁浅碧，在夕阳中燃烧我殷红灿烂，献给你生日!"
    , "愿你生活幸福甘甜；灯火闪闪送给一把平安，愿你快乐长挂脸边，生日快乐！"
    , "你像一轮朝阳，徐徐升起照耀在我身上，温暖弥漫在我心房；你像一轮明月，悄悄注视着我喜怒哀乐，似水柔情伴我如梦，伴我甜睡！"
    , "天天都在你身边，不用苦苦地想你，也不必酸酸地恋你，只需甜甜地爱着你！我宝贝，生日快乐！"
    , "因为你降临这一天成了一个美丽日子，从此世界便多了一抹诱人色彩。生日烛光中摇曳一季繁花，每一支都是我祝愿：生日快乐！"
    , "在这无比温馨时刻，遥向你敬上一杯酒，连同我衷心祝福，礼不贵，情珍贵。祝福你拥有一个甜蜜温馨快快乐乐生日，快乐永存在!"
    , "愿我们员工像兄弟姐妹一样慎密团结，愿我们伴侣像青松一样长青，愿我们糊口像蜂蜜般甜美完竣。祝你生日快乐！"
    , "炎炎夏日到来，回忆往昔精彩。细雨化作相思，洒落你睡梦中。轻风变为祝福，抚平你忙碌。岁月漫漫只想对你说：心情愉快！生日快乐！"
    , "生命小舟驶过载，从前它只是游荡在妈妈湖中，而今要换乘青春小船，插上憧憬风帆，在朝阳沐浴下，驶向波澜壮阔大海。生日快乐！"
    , "玫瑰和露水跳起一段恰恰舞，晶莹旋律就用真诚陪你歌舞，幸福和快乐牵起双手加油，呼喊和鼓励就用荧光棒该给你鼓舞，小不点，生日快乐！"
    , "早上一睁眼，喜鹊窗外叫。苦思冥想之，今日你生日。不在你身边，短信真情表。健康常相伴，快乐时时随，夜夜睡香，生活烦恼消。生日快乐噢!"
    , "在你生日来临之际，祝事业正当午，身体壮如虎，金钱不胜数，干活不辛苦，悠闲像老鼠，浪漫似乐谱，快乐莫你属！"
    , "我愿像那一树枫叶，在晨风中舒展我纯洁浅碧，在夕阳中燃烧我殷红灿烂，献给你生日。祝你生日快乐！"
    , "让这满天星光点亮你星空，让这春风为你沐浴幸福，你生命从此与众不同，只有快乐相伴在左在右，只有顺利似锦前程，朋友，生日快乐!"
    , "留不住时光年龄递增赋予你是成熟；而留得住只有在这张温馨卡片上，涂抹得不标准诗行，带去我诚挚祝福！生日快乐！"
    , "让我保留这段芳香记忆，珍藏这页美丽友谊，在你生日今天，请接受我深深祝福——愿未来生命成为一首五光十色诗!"
    , "如果人生风景有无数，愿幸福高居生活榜首；如果情感历程长而久，愿快乐领跑在最前头！您生日，有我们祝福相伴左右！"
    , "看花娇艳，思念着你容颜，望流云飘逸，惦记着你佳期，轻轻地屏住呼吸，距离太远还是无法感受到你，可祝福与你形影不离，愿生日快乐笑容美丽！"
    , "难忘是你我纯洁友情！可贵是永远不变真情！高兴是能认识你！献上我最爱康乃馨，祝你生日快乐！"
    , "在今天这个特别日子里，我们把最真祝福送给您，虽然只是一缕春风，带给您却是整个春天。生日快乐 + 前途无限！"
    , "让日出光芒把你所有日子披上霞光，让月亮柔情把你所有梦想插上翅膀，让蜡烛吟唱把你所有快乐点燃。祝生日快乐，好运连连！"
    , "日月轮转永不断，情若真挚长相伴，不论你身在天涯海角，公司都送上对你最真挚祝福。祝你生日快乐！"
    , "因为你降临，这一天成了一个美丽日子，从此世界便多了一抹诱人色彩。祝你生日快乐！"
    , "生日烛火点燃后又熄灭，这一瞬间含义有两个：告别过去甜酸苦辣，迎接人生又一次攀登!"
    , "送一缕茶香，让你品味浓情；送一罐蜜糖，让你品味甜蜜；送一丝关爱，让你品味温暖；送一句祝福，让你品味情怀。祝生日快乐！"
    , "又是一个美好的开始，愿我虔诚的祝福，带给你成功的一年，祝你生日快乐!"
    , "我愿像那一树枫叶，在晨风中舒展我纯洁的浅碧，在夕阳中燃烧我殷红的灿烂，献给你的生日!"
    , "我的祝福，不是最早，不是最好，但是最诚; 我的祝福，不求最美，不求最全，但求最灵。无论你已经收到多少问候，我依然献上最诚挚的祝愿：幸福一生，生日快乐!"
    , "岁月总是愈来愈短，生日总是愈来愈快，友情总是愈来愈浓，我的祝福也就愈来愈深!"
    , "今天是你生日，我特意为你举行了一次聚会，健康幸福平安吉祥财运福气都到了，而快乐一直在陪你，你就带着快乐赶快来吧!一切都在等你属于你!"
    , "生日的烛火点燃后又熄灭，这一瞬间的含义有两个：告别过去的甜酸苦辣，迎接人生的又一次攀登!"
    , "祝你生日快乐，是发自内心的祝愿; 祝你生日快乐，是源自友谊的祝福; 祝你生日快乐，是来源关爱的珍惜; 祝你生日快乐，是今天最好的话语。祝生日快乐!"
    , "值得纪念的日子，原世界因为有了你而更加美好，生日快乐!"
    , "日月轮转永不断，情若真挚长相伴，不论你身在天涯海角，公司都送上对你最真挚的祝福。祝你生日快乐!"
    , "祈望你心灵深处芳草永绿，青春常驻，笑口常开。祝你生日快乐，健康幸福!"
    , "你过生日，我送祝福。祝你：事业正如烈日当午，钞票永远数不胜数，身体胜过健壮猛虎，做事不觉劳累辛苦，悠闲彷如过街老鼠，浪漫犹似弹奏乐谱，生活快乐非你莫属!"
    , "人生多歧路，不管怎么走，每年的今天，都该为自己做一个选择。无悔地祝福，祝福生辰，祝福自己，生命本就是这一次又一次的试探!"
    , "让我们为你祝福，让我们为你欢笑，因为在你生日的今天，公司每一位员工的内心也跟你一样的欢腾喜悦。祝你生日快乐!"
    , "不是每个清晨都有朝阳，不是每个夜晚都有清凉，不是每个帆船都能远航，不是每个人生都有辉煌，但是每个生日都有我的祝福永不忘，愿你快乐永健康，笑容常挂在脸上!"
    , "玫瑰和露水跳起一段恰恰舞，晶莹的旋律就用真诚陪你歌舞，幸福和快乐牵起双手加油，呼喊和鼓励就用荧光棒该给你鼓舞，生日快乐!"
    , "没有太多的表达，只是一切的点点滴滴都融入生活中的海洋，我将用最真诚的心带上一份祝福!祝愿我的朋友：生日快乐，心想事成!"
    , "留不住的时光年龄的递增赋予你的是成熟; 而留得住的只有在这张温馨的卡片上，涂抹得不标准的诗行，带去我诚挚的祝福!"
    , "这个日子，因您的生日而美丽动人; 我们的心情，为您的生日而欢喜跃动。衷心祝福您生日快乐万事如意!"
    , "在生日到来的今天愿所有的欢乐和喜悦不断涌向您的窗前!"
    , "愿你的生日充满无穷的快乐，愿你今天的回忆温馨，愿你所有的梦想甜美，愿你这一年称心如意!" };

    /// <summary>
    /// Chooses the symbol text by the sex flag: true reads id 297 and false reads id 296.
    /// </summary>
    public static string GetSexSymbol(bool sex)
    {
        return sex ? GetLgById(297) : GetLgById(296);
    }

    //配偶称呼2
    public static string GetSpouseChengHu2(bool selfSex)
    {
        // Gets the spouse's ChengHuType for selfSex from PeopleInfoEnum and turns it into its term
        // with PeopleInfoEnum.GetChengHu. That term is then inserted into template id 157.
        ChengHuType spouseType = PeopleInfoEnum.GetSpouseChengHu(selfSex);
        return string.Format(GetLgById(157), PeopleInfoEnum.GetChengHu(spouseType));
    }

    /// <summary>
    /// Builds a note that starts on a new line with the label id 100, then the arrow from GetArrow,
    /// then the magnitude of v. For example, v = -5 gives "\n(" + text 100 + text 49 + "5)", and v
    /// = 0 gives text 50 followed by "0". The sign therefore shows only through the arrow.
    /// </summary>
    public static string AddHaoGanduStr(int v)
    {
        return string.Format("\n({0}{1}{2})", GetLgById(100), GetArrow(v), UnityEngine.Mathf.Abs(v));
    }

    /// <summary>
    /// true reads id 168 and false reads id 167.
    /// </summary>
    public static string GetLoverChengHu(bool selfSex)
    {
        return selfSex ? GetLgById(168) : GetLgById(167);
    }

    //等级
    public static string GetLvlStr(int lvl)
    {
        // Formats template id 106 with the level number as its only argument.
        return string.Format(GetLgById(106), lvl);
    }

    /// <summary>
    /// Central lookup behind every getter in this class. It picks commonLg_en or commonLg_cn
    /// through Game.Instance.IsEnglish on each call, so a language switch shows up on the next
    /// call. An id at or past the table length returns unKnowStr instead of throwing. Ids must be
    /// non-negative because only the upper end is checked.
    /// </summary>
    public static string GetLgById(int _id)
    {
        if (Game.Instance.IsEnglish())
        {
            if (commonLg_en.Length <= _id)
                return unKnowStr;

            return commonLg_en[_id];
        }
        else
        {
            if (commonLg_cn.Length <= _id)
                return unKnowStr;

            return commonLg_cn[_id];
        }
    }

    /// <summary>
    /// Zero counts as non-negative and gets id 50. Only a negative v gets id 49.
    /// </summary>
    public static string GetArrow(int v)
    {
        return v >= 0 ? GetLgById(50) : GetLgById(49);
    }

    /// <summary>
    /// Turns the day count into a TimeInfo through GlobaleData.GetTimeInfo. It then fills template
    /// id 19 with the year, month and day, in that order.
    /// </summary>
    public static string GetTimeInfo(int day)
    {
        TimeInfo info = GlobaleData.GetTimeInfo(day);
        return string.Format(GetLgById(19), info.year, info.month, info.day);
    }

    /// <summary>
    /// Maps each AdsState to its message: load OK reads id 2, load error id 0, play OK id 3 and
    /// play error id 1. Any other state returns unKnowStr.
    /// </summary>
    public static string GetPlayAdsLog(AdsState nCode)
    {
        switch (nCode)
        {
            case AdsState.AdsState_loadOk:
                return GetLgById(2);
            case AdsState.AdsState_loadError:
                return GetLgById(0);
            case AdsState.AdsState_playOk:
                return GetLgById(3);
            case AdsState.AdsState_playError:
                return GetLgById(1);
            default:
                return unKnowStr;
        }
    }

    /// <summary>
    /// Fills template id 8 with the string from GlobaleData.GetQQString.
    /// </summary>
    public static string GetJoinQQStr()
    {
        return string.Format(GetLgById(8), GlobaleData.GetQQString());
    }

    /// <summary>
    /// true reads id 7 and false reads id 6.
    /// </summary>
    public static string GetSex(bool sex)
    {
        return sex ? GetLgById(7) : GetLgById(6);
    }

    /// <summary>
    /// true reads id 18 and false reads id 17.
    /// </summary>
    public static string GetSex2(bool sex)
    {
        return sex ? GetLgById(18) : GetLgById(17);
    }

    /// <summary>
    /// Fills template id 13 with key as the first argument and v as the second.
    /// </summary>
    public static string GetKeyValue(string key, string v)
    {
        return string.Format(GetLgById(13), key, v);
    }

    /// <summary>
    /// weekDay is 1-based: weekDay 1 reads id 8 and each later day reads the next id, so weekDay 3
    /// reads id 10.
    /// </summary>
    public static string GetWeekName(int weekDay)
    {
        return GetLgById(8 + weekDay - 1);
    }

    /// <summary>
    /// Chooses the studyDes list for the current language, then draws a uniform index from 0 to
    /// Length-1 through Random.Range's exclusive upper bound. Every Random...Des method below
    /// follows the same pattern.
    /// </summary>
    public static string RandomStudyDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, studyDes_en.Length);
            return studyDes_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, studyDes_cn.Length);
            return studyDes_cn[n];
        }
    }

    /// <summary>
    /// Caps index at the last strunit entry, so large values return the last unit. The index must
    /// not be negative.
    /// </summary>
    public static string GetMoneyUnit(int index)
    {
        index = UnityEngine.Mathf.Min(index, strunit.Length - 1);
        return strunit[index];
    }

    /// <summary>
    /// Returns one of the 9 English or 38 Chinese mother's-birthday lines, according to the current
    /// language.
    /// </summary>
    public static string RandomMontherBirthdayDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, motherBirthday_en.Length);
            return motherBirthday_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, motherBirthday_cn.Length);
            return motherBirthday_cn[n];
        }
    }

    /// <summary>
    /// Returns one of the 21 English or 26 Chinese father's-birthday lines, according to the
    /// current language.
    /// </summary>
    public static string RandomFatherBirthdayDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, fatherBirthday_en.Length);
            return fatherBirthday_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, fatherBirthday_cn.Length);
            return fatherBirthday_cn[n];
        }
    }

    /// <summary>
    /// Returns the event template for nId in the current language without formatting it, so the
    /// caller applies string.Format with the arguments the template needs. An id at or past the end
    /// logs an error with the id and returns "xxx", not the "???" that GetLgById uses.
    /// </summary>
    public static string GetEventDes(int nId)
    {
        if (Game.Instance.IsEnglish())
        {
            if (gameEventLg_en.Length <= nId)
            {
                UnityEngine.Debug.LogError("GetEventDes nid = " + nId);
                return "xxx";
            }

            return gameEventLg_en[nId];
        }
        else
        {
            if (gameEventLg_cn.Length <= nId)
            {
                UnityEngine.Debug.LogError("GetEventDes nid = " + nId);
                return "xxx";
            }

            return gameEventLg_cn[nId];
        }
    }

    /// <summary>
    /// Returns a random line from the leavejobDes list for the current language.
    /// </summary>
    public static string RandomLeaveJobDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, leavejobDes_en.Length);
            return leavejobDes_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, leavejobDes_cn.Length);
            return leavejobDes_cn[n];
        }
    }

    /// <summary>
    /// Returns a random line from the acceptBiaobaiDes list for the current language.
    /// </summary>
    public static string RandomAcceptBiaoBaiDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, acceptBiaobaiDes_en.Length);
            return acceptBiaobaiDes_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, acceptBiaobaiDes_cn.Length);
            return acceptBiaobaiDes_cn[n];
        }
    }

    /// <summary>
    /// Returns a random line from the refuseBiaobaiDes list for the current language.
    /// </summary>
    public static string RandomRefuseBiaoBaiDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, refuseBiaobaiDes_en.Length);
            return refuseBiaobaiDes_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, refuseBiaobaiDes_cn.Length);
            return refuseBiaobaiDes_cn[n];
        }
    }

    /// <summary>
    /// Returns a random line from the 18 English or the longer Chinese lifeDes list, according to
    /// the current language.
    /// </summary>
    public static string RandomLifeDes()
    {
        if (Game.Instance.IsEnglish())
        {
            int n = UnityEngine.Random.Range(0, lifeDes_en.Length);
            return lifeDes_en[n];
        }
        else
        {
            int n = UnityEngine.Random.Range(0, lifeDes_cn.Length);
            return lifeDes_cn[n];
        }
    }

    /// <summary>
    /// Fallback text that GetLgById returns for ids past the table and GetPlayAdsLog returns for
    /// unmapped states.
    /// </summary>
    static string unKnowStr = "???";

    /// <summary>
    /// Table read by GetCarInfo. Each CarCell takes a name, a number and a description, in that
    /// order. The last nine rows carry 1 as their number. Because GetCarInfo caps at the end, every
    /// too-large index lands on the final row.
    /// </summary>
    static CarCell[] CarInfo = new CarCell[]{
        new CarCell("法拉利拉斐尔",8, "LaFerrari是法拉利的旗舰跑车，和迈凯轮P1 ， 保时捷918 ，并称三大车神。是超级跑车的新标杆")
        , new CarCell("兰博基尼毒药",58, "兰博基尼这款新车叫Veneno，这个词是西班牙语里“毒药”的意思。兰博基尼制造跑车的第50周年庆时Veneno诞生")
        , new CarCell("迈凯伦P1",80, "方程式赛车老牌强队迈凯轮操刀设计，2012年9月末的巴黎车展全球首发。是按照赛车标准设计的，拥有超过900匹马力，百公里加速仅耗时2.8秒，这款时尚高贵的跑车是迈凯轮旗下最引人注目的车型")
        , new CarCell("阿波罗太阳神",180, "德国运动跑车制造商贡佩尔特的作品,可以在3秒内，完成从0到100千米/时的加速，在9秒内，完成从0到200千米/时的加速。拥有4.46米的车长，宽度近2米以及1.24米的高度")
        , new CarCell("帕加尼风之子",280, "帕加尼风之子就是Zonda，也叫幽灵之子,是世界上转弯速度最快的车，号称转弯之王")
        , new CarCell("布加迪威龙",380, "布加迪威龙外表肥胖，绰号肥龙，一直是跑车里的典范。极速为431千米/时，速度只被西尔贝，轩尼诗毒蛇等少数汽车打败过，号称直道王")
        , new CarCell("柯尼赛格CCR",680, "来自瑞典的超级跑车，汽车里的贵族，柯尼赛格被车迷称做幽灵，CCR更是幽灵之王，是目前柯尼赛格最顶级的车型，最高时速395千米/时")
        , new CarCell("轩尼诗毒蛇GT",1800, "美国跑车的大手笔，老牌汽车改装厂家Hennessey的杰作，435.31千米/时完爆帕加尼，布加迪，柯尼塞格，西尔贝等一众大腕，获得了世界最快跑车的头衔")
        , new CarCell("西尔贝Ultimate Aero",2800, "曾经是世界上最贵的跑车，这个记录被Lykan hypersport打破，曾经是世界上最快的跑车，时速达411.76千米/时,这个记录被轩尼诗毒蛇GT打破")
        , new CarCell("Lykan hype",4800, "是全世界最稀有的跑车，Lykan Hypersport中文名叫狼崽。更加夸张的是座椅用金线缝制，灯用彩色钻石镶嵌，仅车灯就可以买一辆劳斯莱斯")
        , new CarCell("黄金跑车",8800, "黄金跑车传闻为阿拉伯一富豪打造出来的世界最强最贵的车。基本不上路，因为平均每跑100公里将磨损掉近50克黄金")
        , new CarCell("跑车012",1, "跑车012说明")
        , new CarCell("跑车013",1, "跑车013说明")
        , new CarCell("跑车014",1, "跑车014说明")
        , new CarCell("跑车015",1, "跑车015说明")
        , new CarCell("跑车016",1, "跑车016说明")
        , new CarCell("跑车017",1, "跑车017说明")
        , new CarCell("跑车018",1, "跑车018说明")
        , new CarCell("跑车019",1, "跑车019说明")
        , new CarCell("跑车020",1, "跑车020说明")
    };

    /// <summary>
    /// Table read by GetShaTaninfo, holding 20 rows built the same way as CarInfo. The first ten
    /// rows have numbers rising from 800 to 80000, and the last ten carry 1.
    /// </summary>
    static ShaTanCell[] ShaTanInfo = new ShaTanCell[]{
        new ShaTanCell("开曼群岛",800, "是世界第四大离岸金融中心，处牙买加的西北部，是世界著名的潜水胜地，年平均气温24-30，气候非常的舒适，是许多的徒步旅行者的天堂，是世界上最美的岛屿之一")
        , new ShaTanCell("瓦胡岛",1800, "是夏威夷群岛中最著名的岛屿之一，有着太平洋上面最大的城市——火奴鲁鲁，城市化建设完备，是许多人度蜜月的胜地，是世界上最美的岛屿之一")
        , new ShaTanCell("马尔代夫群岛",3800, "马尔代夫群岛位于印度洋的水域，有着1192个珊瑚岛，每个岛屿都非常的美丽，年平均气温28，气候非常宜人，是好莱坞明星常去的休假地，是世界上最美的岛屿之一")
        , new ShaTanCell("圣卢西亚",6800, "处加勒比海地带的东面，岛上景色宜人，景色非常美丽，年平均气温27，气候宜人，该地区的旅游业发达，还有温泉疗养地，是世界上最美的岛屿之一")
        , new ShaTanCell("格林纳丁斯群岛",8800, "格林纳丁斯群岛是该地区著名的旅游景点，有着迷人海滩，附近的机场也很便利，每年游客量达到十几万，这里可以让你充分的放松，逃离城市生活，是世界上最美的岛屿之一")
        , new ShaTanCell("圣托里尼岛",18000, "位于希腊爱琴海上，有着特色的沙滩，还有各种地方美食，其中的柏莉萨沙滩，沙全是黑色的，全部是由黑色的火山灰粒铺就，是世界上最美的岛屿之一")
        , new ShaTanCell("尤卡坦半岛",28000, "尤卡坦半岛是墨西哥乃至世界上最美的岛屿之一，有着许多的玛雅文化的遗迹，喜欢探寻玛雅文化的冒险者一定不要错过，这里的冒险一定是最浪漫的")
        , new ShaTanCell("塔希提岛",38000, "也叫大溪地，处南太平洋，气候宜人，温暖如春，开发了很多的别墅，环境优美，此岛被称为“最接近天堂的地方”，是世界上最美的岛屿之一")
        , new ShaTanCell("海曼岛",58000, "海曼岛是一处豪华的度假胜地，有着白色沙滩和景色宜人的花园，是大堡礁中最著名的旅游地，气候宜人，是世界上最美的岛屿之一")
        , new ShaTanCell("塞舌尔群岛",80000, "塞舌尔群岛由超过115个岛屿组成，分布在印度洋上，有着美丽的自然景观，气候温润，一年只有热季和凉季，蓝天、碧水、阳光、沙滩、海风，构成一副美好的画卷，是世界上最美的岛屿之一")
        , new ShaTanCell("沙滩011",1, "跑车011说明")
        , new ShaTanCell("沙滩012",1, "跑车012说明")
        , new ShaTanCell("沙滩013",1, "跑车013说明")
        , new ShaTanCell("沙滩014",1, "跑车014说明")
        , new ShaTanCell("沙滩015",1, "跑车015说明")
        , new ShaTanCell("沙滩016",1, "跑车016说明")
        , new ShaTanCell("沙滩017",1, "跑车017说明")
        , new ShaTanCell("沙滩018",1, "跑车018说明")
        , new ShaTanCell("沙滩019",1, "跑车019说明")
        , new ShaTanCell("沙滩020",1, "跑车020说明")
    };
}
