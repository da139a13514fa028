/*
 * Keeps the achievement state: one ChengJiuInfo per ChengJiuType in a dictionary, plus many
 * integer statistic counters, an activation key index and a key string, and saves them to an XML
 * file under Application.persistentDataPath. Open is the entry point: it calls InitInfo, which
 * resets every counter to GetDefaultValue and rebuilds the list, and then loads the saved file
 * only if its MD5 tail matches the hashed text. Save writes a header, a chengjiulist element
 * holding every counter as an attribute with each achievement's own element as a child, and an MD5
 * tail. Counters are stored with the default added, so readers such as GetPlayAdsCount subtract it
 * again.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Security.Cryptography;
using System.Collections.Generic;
/*
 * 成就数据管理系统
 */

public class ChengJiuManager : IGameManager
{
    /// <summary>
    /// Index used to build the key string. Zero means not yet chosen: GetKeyIndex then draws a
    /// random value. It is persisted as the keyindex attribute.
    /// </summary>
    int keyindex = 0;
	/// <summary>
	/// Persisted as the petnum attribute, written as 1 for true and 0 for false, and read back only
	/// when that attribute exists.
	/// </summary>
	public bool IsProblem { get; set;}
    // 成就列表
    Dictionary<ChengJiuType, ChengJiuInfo> chengjiuList = new Dictionary<ChengJiuType, ChengJiuInfo>();

    public ChengJiuManager()
    {
        
    }

	/// <summary>
	/// Builds a fresh achievement list with default state. Reset runs first and clears the
	/// dictionary, so calling this again does not throw on duplicate keys in Dictionary.Add.
	/// </summary>
	public void InitInfo()
	{
        Reset();
        // Walks every enum value from chengjiu_tiancai_qs up to, but not including, ChengJiuCount.
        // The loop relies on those values being consecutive.
        for (ChengJiuType type = ChengJiuType.chengjiu_tiancai_qs; type < ChengJiuType.ChengJiuCount; ++type)
        {
            ChengJiuInfo info = NewChengJiuInfo(type);
            chengjiuList.Add(type, info);
        }
	}

    // 根据类型创建对应的成就信息
    ChengJiuInfo NewChengJiuInfo(ChengJiuType type)
    {
        return new ChengJiuInfo { ChengJiutype = type };
    }

    /// <summary>
    /// Returns null for a type that has no entry, for example before InitInfo has run. Open relies
    /// on this to skip saved elements whose type is unknown.
    /// </summary>
    public ChengJiuInfo GetChengJiuInfo(ChengJiuType type)
    {
        ChengJiuInfo info = null;
        chengjiuList.TryGetValue(type, out info);
        return info;
    }

    /// <summary>
    /// Base value added to every counter. A counter holding exactly this value means zero real
    /// events.
    /// </summary>
    public int GetDefaultValue()
    {
        return 5429;
    }

    /// <summary>
    /// Clears the problem flag and the list, and sets every statistic counter to the default base.
    /// Fields added later must be reset here and also written in SaveChengJiuData and parsed in
    /// Open.
    /// </summary>
    void Reset()
    {
		IsProblem = false;
        chengjiuList.Clear();
        int value = GetDefaultValue();
        PlayAdsCount = value;
        WorkCount = value;
        BoyCount = value;
        GirlCount = value;
        MarryCount = value;
        LiHunCount = value;
        BirthChildNum = value;
        ChildNum_2 = value;
        ChildNum_3 = value;
        ChildNum_4 = value;
        ChildNum_5 = value;
        ChildNum_6 = value;
        ChildNum_7 = value;
        ChildNum_8 = value;
        LingYangChildNum = value;

        PaoBuMaxCount = value;
        XiangQiMaxCount = value;
        WeiQiMaxCount = value;
        WuShuMaxCount = value;
        PingPingMaxCount = value;
        YuJiaMaxCount = value;
        PuKeMaxCount = value;
        MaJiangMaxCount = value;

        ProduceSize = value;
        XingZuoCount_shuiping = value;
        XingZuoCount_shuangyu = value;
        XingZuoCount_baiyang = value;
        XingZuoCount_jinniu = value;
        XingZuoCount_shuangzi = value;
        XingZuoCount_juxie = value;
        XingZuoCount_shizi = value;
        XingZuoCount_chunv = value;
        XingZuoCount_tiancheng = value;
        XingZuoCount_tianxie = value;
        XingZuoCount_sheshou = value;
        XingZuoCount_mojie = value;

        PetAttr_qs = value;
        PetAttr_zs = value;
        PetAttr_yz = value;
        PetAttr_lx = value;
        PetAttr_jk = value;
        PetAttr_ms = value;
        PetAttr_xq = value;
        PetAttr_all = value;

        ShenShouAttact = value;
        LianYao = value;
    }

    // 获取成就列表 返回值: 已完成数量
	public int GetChengJiuList( List<CellDataInfo> infoList)
    {
        // Appends to the caller's list without clearing it, so repeated calls accumulate entries.
        // The return value counts only entries whose IsFinish is true.
        int finishNum = 0;
        foreach (ChengJiuInfo t in chengjiuList.Values)
        {
            if (t.IsFinish())
            {
                finishNum++;
            }
            infoList.Add(t);
        }

        return finishNum;
    }

    /* [[[ 存档 ]]]*/

    string GetChengJiuPath()
    {
        // Fixed file name in the platform's persistent data folder, so every save overwrites the
        // same file.
        string path = string.Format("{0}{1}{2}", Application.persistentDataPath,
            "/gupiao_chengjiu",
            ".xml");
        return path;
    }

    // 保存
    public void Save()
    {
        // The hashed text is the header line plus the chengjiulist block. The tail and the closing
        // root tag are added after hashing, so they are not covered by the hash.
        string path = GetChengJiuPath();
        string fileHeader = SaveFileHeader();
        string chengjiuLists = SaveChengJiuData();
        // Save leaves the kakaku root open here; it is closed only after the tail is appended.
        string str = string.Format("{0}\n{1}", fileHeader, chengjiuLists);

        string key = GlobaleData.GetFileKey();
        using MD5 md5 = MD5.Create();
        // The hash is stored in the tail element's time attribute. Open recomputes it to detect
        // edited files.
        string tail = StrHadle.GetMD5Hash(md5, str);
        tail = string.Format("<tail  time=\"{0}\"/>", tail);
        // Final layout: header, chengjiulist block, tail element, closing tag, each joined with a
        // newline.
        str = string.Format("{0}\n{1}\n</kakaku>", str, tail);
        // Overwrites the whole file on every call. No backup of the previous save is kept.
        System.IO.File.WriteAllText(path, str);
    }
    // 打开
    public void Open()
    {
        // 初始化成就列表
        InitInfo();

        // 打开旧存档
        string path = GetChengJiuPath();
        // With no file, the state stays as InitInfo left it, with all counters at the default
        // base.
        if (System.IO.File.Exists(path))
        {
            string content = System.IO.File.ReadAllText(path);
            // Open strips this many characters from the end before hashing. The hash matches only
            // when this count equals the length of the text Save appends after the hashed part.
            int offset = GlobaleData.GetFileOffset();
            Debug.Log("成就数据:" + content);
            // Throws if the file is shorter than the offset.
            string srcStr = content.Substring(0, content.Length - offset);

            using MD5 md5 = MD5.Create();
            string oldTail = StrHadle.GetMD5Hash(md5, srcStr);
            // 验证MD5
            XmlDocument xml = new XmlDocument();
            // LoadXml throws on malformed content, and the exception propagates out of Open.
            xml.LoadXml(content);
            XmlNode tailNode = xml.SelectSingleNode("kakaku").LastChild;
            string tail = tailNode.Attributes["time"].Value;

            // A mismatch returns early. The counters and achievements then keep the defaults set
            // by InitInfo, so a modified save is ignored as a whole.
            if (tail.Equals(oldTail))
            {
                Debug.Log("存档合法 code = " + tail);
            }
            else
            {
                Debug.Log("存档被修改过");
                return;
            }

            XmlElement root = (XmlElement)xml.SelectSingleNode("kakaku");
            XmlElement chengjiulist = (XmlElement)root.SelectSingleNode("chengjiulist");

            // 读取统计信息
            PlayAdsCount = Int32.Parse(chengjiulist.GetAttribute("PlayAdsCount"));
            // These attributes are required. GetAttribute returns an empty string for a missing
            // attribute, and Int32.Parse then throws.
            WorkCount = Int32.Parse(chengjiulist.GetAttribute("WorkCount"));
            BoyCount = Int32.Parse(chengjiulist.GetAttribute("BoyCount"));
            GirlCount = Int32.Parse(chengjiulist.GetAttribute("GirlCount"));
            MarryCount = Int32.Parse(chengjiulist.GetAttribute("MarryCount"));
            LiHunCount = Int32.Parse(chengjiulist.GetAttribute("LiHunCount"));
            BirthChildNum = Int32.Parse(chengjiulist.GetAttribute("BirthChildNum"));
            ChildNum_2 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_2"));
            ChildNum_3 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_3"));

            ChildNum_4 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_4"));
            ChildNum_5 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_5"));
            ChildNum_6 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_6"));
            ChildNum_7 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_7"));
            ChildNum_8 = Int32.Parse(chengjiulist.GetAttribute("ChildNum_8"));
            LingYangChildNum = Int32.Parse(chengjiulist.GetAttribute("LingYangChildNum"));

            PaoBuMaxCount = Int32.Parse(chengjiulist.GetAttribute("PaoBuMaxCount"));
            XiangQiMaxCount = Int32.Parse(chengjiulist.GetAttribute("XiangQiMaxCount"));
            WeiQiMaxCount = Int32.Parse(chengjiulist.GetAttribute("WeiQiMaxCount"));
            WuShuMaxCount = Int32.Parse(chengjiulist.GetAttribute("WuShuMaxCount"));
            PingPingMaxCount = Int32.Parse(chengjiulist.GetAttribute("PingPingMaxCount"));
            YuJiaMaxCount = Int32.Parse(chengjiulist.GetAttribute("YuJiaMaxCount"));
            PuKeMaxCount = Int32.Parse(chengjiulist.GetAttribute("PuKeMaxCount"));
            MaJiangMaxCount = Int32.Parse(chengjiulist.GetAttribute("MaJiangMaxCount"));

            ProduceSize = Int32.Parse(chengjiulist.GetAttribute("ProduceSize"));
            XingZuoCount_shuiping = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_shuiping"));
            XingZuoCount_shuangyu = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_shuangyu"));
            XingZuoCount_baiyang = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_baiyang"));
            XingZuoCount_jinniu = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_jinniu"));
            XingZuoCount_shuangzi = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_shuangzi"));
            XingZuoCount_juxie = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_juxie"));
            XingZuoCount_shizi = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_shizi"));
            XingZuoCount_chunv = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_chunv"));
            XingZuoCount_tiancheng = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_tiancheng"));
            XingZuoCount_tianxie = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_tianxie"));
            XingZuoCount_sheshou = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_sheshou"));
            XingZuoCount_mojie = Int32.Parse(chengjiulist.GetAttribute("XingZuoCount_mojie"));

            PetAttr_qs = Int32.Parse(chengjiulist.GetAttribute("PetAttr_qs"));
            PetAttr_zs = Int32.Parse(chengjiulist.GetAttribute("PetAttr_zs"));
            PetAttr_yz = Int32.Parse(chengjiulist.GetAttribute("PetAttr_yz"));
            PetAttr_lx = Int32.Parse(chengjiulist.GetAttribute("PetAttr_lx"));
            PetAttr_jk = Int32.Parse(chengjiulist.GetAttribute("PetAttr_jk"));
            PetAttr_ms = Int32.Parse(chengjiulist.GetAttribute("PetAttr_ms"));
            PetAttr_xq = Int32.Parse(chengjiulist.GetAttribute("PetAttr_xq"));
            PetAttr_all = Int32.Parse(chengjiulist.GetAttribute("PetAttr_all"));
            // The attributes below are checked with HasAttribute, so saves that lack them still
            // load and keep the reset defaults.
            if (chengjiulist.HasAttribute("petnum"))
            {
                IsProblem = Int32.Parse(chengjiulist.GetAttribute("petnum")) == 1;
            }
            if (chengjiulist.HasAttribute("ShenShouAttact"))
            {
                ShenShouAttact = Int32.Parse(chengjiulist.GetAttribute("ShenShouAttact"));
            }
            if (chengjiulist.HasAttribute("LianYao"))
            {
                LianYao = Int32.Parse(chengjiulist.GetAttribute("LianYao"));
            }

            // Reset before reading so that a save without keyindex leaves it at zero. GetKeyIndex
            // will then generate a new index.
            keyindex = 0;
            if (chengjiulist.HasAttribute("keyindex"))
            {
                keyindex = Int32.Parse(chengjiulist.GetAttribute("keyindex"));
                // The key string is read only together with keyindex. Without it, cdkey keeps its
                // previous value.
                cdkey = chengjiulist.GetAttribute("cdkstr");
            }

            XmlNodeList list =  chengjiulist.ChildNodes;

            // Each child element holds one achievement, identified by its integer type attribute.
            foreach (XmlElement childNode in list)
            {
                // The integer is cast directly to the enum, so the saved numbers must match the
                // current enum values.
                ChengJiuType type = (ChengJiuType)Int32.Parse(childNode.GetAttribute("type"));
                ChengJiuInfo info = GetChengJiuInfo(type);
                if (info != null)
                {
                    // The element is handed to the matching ChengJiuInfo. Types without an entry
                    // are skipped.
                    info.Open(childNode);
                }
            }

            Debug.Log("加载成就存档成功");
        }

    }

    // 保存成就信息
    string SaveChengJiuData()
    {
        // Builds the child elements by joining, with newlines, every non-empty string returned by
        // an achievement's Save. Achievements that return an empty string are left out.
        string chengjiuInfo = string.Empty;

        foreach (ChengJiuInfo t in chengjiuList.Values)
        {
            string str = t.Save();
            // Compared with string.Empty, so only a truly empty string is skipped.
            if (str != string.Empty)
            {
                chengjiuInfo = string.Format("{0}\n{1}", chengjiuInfo, str);
            }
        }
        // Placeholder indices 0 to 49 must match the argument order below. Index 47 writes
        // IsProblem as 1 or 0 under the name petnum, and index 49 inserts the achievement child
        // elements.
        string result = string.Format("<chengjiulist " +
                                "PlayAdsCount=\"{0}\" " +
                                "WorkCount=\"{1}\" " +
                                "BoyCount=\"{2}\" " +
                                "GirlCount=\"{3}\"  " +
                                "MarryCount=\"{4}\" " +
                                "LiHunCount=\"{5}\" " +
                                "BirthChildNum=\"{6}\" " +
                                "ChildNum_2=\"{7}\" " +
                                "ChildNum_3=\"{8}\"  " +

                                "ChildNum_4=\"{9}\" " +
                                "ChildNum_5=\"{10}\" " +
                                "ChildNum_6=\"{11}\" " +
                                "ChildNum_7=\"{12}\" " +
                                "ChildNum_8=\"{13}\"  " +
                                "LingYangChildNum=\"{14}\" " +
                                "PaoBuMaxCount=\"{15}\" " +
                                "XiangQiMaxCount=\"{16}\" " +
                                "WeiQiMaxCount=\"{17}\" " +

                                "WuShuMaxCount=\"{18}\"  " +
                                "PingPingMaxCount=\"{19}\" " +
                                "YuJiaMaxCount=\"{20}\" " +
                                "PuKeMaxCount=\"{21}\" " +
                                "MaJiangMaxCount=\"{22}\" " +
                                "ProduceSize=\"{23}\"  " +
                                "XingZuoCount_shuiping=\"{24}\" " +
                                "XingZuoCount_shuangyu=\"{25}\" " +
                                "XingZuoCount_baiyang=\"{26}\" " +

                                "XingZuoCount_jinniu=\"{27}\"  " +
                                "XingZuoCount_shuangzi=\"{28}\" " +
                                "XingZuoCount_juxie=\"{29}\" " +
                                "XingZuoCount_shizi=\"{30}\" " +
                                "XingZuoCount_chunv=\"{31}\" " +
                                "XingZuoCount_tiancheng=\"{32}\" " +
                                "XingZuoCount_tianxie=\"{33}\" " +
                                "XingZuoCount_sheshou=\"{34}\" " +

                                "XingZuoCount_mojie=\"{35}\"  " +
                                "PetAttr_qs=\"{36}\" " +
                                "PetAttr_zs=\"{37}\" " +
                                "PetAttr_yz=\"{38}\"  " +
                                "PetAttr_lx=\"{39}\" " +
                                "PetAttr_jk=\"{40}\" " +
                                "PetAttr_ms=\"{41}\"  " +
                                "PetAttr_xq=\"{42}\" " +
                                "PetAttr_all=\"{43}\" " +
                                "keyindex=\"{44}\" " +
                                /* 激活码 */
                                "cdkstr=\"{45}\"  " +
                                "ShenShouAttact=\"{46}\"  " +
                                "petnum=\"{47}\" " +
                                "LianYao=\"{48}\" " +
                                "> \n{49}\n</chengjiulist>\n",

                                            PlayAdsCount,
                                            WorkCount,
                                            BoyCount,
                                            GirlCount,
                                            MarryCount,
                                            LiHunCount,
                                            BirthChildNum,
                                            ChildNum_2,
                                            ChildNum_3,
                                            ChildNum_4,
                                            ChildNum_5,
                                            ChildNum_6,
                                            ChildNum_7,
                                            ChildNum_8,
                                            LingYangChildNum,
                                            PaoBuMaxCount,
                                            XiangQiMaxCount,
                                            WeiQiMaxCount,
                                            WuShuMaxCount,
                                            PingPingMaxCount,
                                            YuJiaMaxCount,
                                            PuKeMaxCount,
                                            MaJiangMaxCount,
                                            ProduceSize,
                                            XingZuoCount_shuiping,
                                            XingZuoCount_shuangyu,
                                            XingZuoCount_baiyang,
                                            XingZuoCount_jinniu,
                                            XingZuoCount_shuangzi,
                                            XingZuoCount_juxie,
                                            XingZuoCount_shizi,
                                            XingZuoCount_chunv,
                                            XingZuoCount_tiancheng,
                                            XingZuoCount_tianxie,
                                            XingZuoCount_sheshou,
                                            XingZuoCount_mojie,
                                            PetAttr_qs,
                                            PetAttr_zs,
                                            PetAttr_yz,
                                            PetAttr_lx,
                                            PetAttr_jk,
                                            PetAttr_ms,
                                            PetAttr_xq,
                                            PetAttr_all,
                                            keyindex,
                                            cdkey,
                                            ShenShouAttact,
											IsProblem ? 1:0,
                                            LianYao,
                                            chengjiuInfo);
        return result;
    }

    /// <summary>
    /// Returns only the opening root tag, which holds the value from GlobaleData.GetQQString and a
    /// fixed notice attribute. Save closes the tag.
    /// </summary>
    string SaveFileHeader()
    {
        DateTime dt = System.DateTime.Now;
        string header = string.Format("<kakaku 官方QQ群=\"{0}\" 郑重声明=\"为了避免成就存档失效，请勿随意修改存档\">", 
            GlobaleData.GetQQString()) ;

        return header;
    }

    string SaveFileTail()
    {
        string tail = string.Format("<tail/>");
        return tail;

    }

    public int GetPlayAdsCount()
    {
        // Removes the default base. For example, after three increments from reset the counter
        // holds 5432, and this returns 3.
        return PlayAdsCount - GetDefaultValue();
    }

    // 统计数据
    public int PlayAdsCount { get; set;} // 播放广告次数
    public int PetAttr_qs{ get; set;}
    public int PetAttr_zs{ get; set;}
    public int PetAttr_yz{ get; set;}
    public int PetAttr_lx{ get; set;}
    public int PetAttr_jk{ get; set;}
    public int PetAttr_ms{ get; set;}
    public int PetAttr_xq{ get; set;}
    public int PetAttr_all{ get; set;}

    // 有关宠物
    public int WorkCount { get; set;}
    public int BoyCount { get; set;}
    public int GirlCount { get; set;}
    public int MarryCount { get; set;}
    public int LiHunCount { get; set;}
    public int BirthChildNum{get; set;}

    public int ChildNum_2{get; set;}
    public int ChildNum_3{get; set;}
    public int ChildNum_4{get; set;}
    public int ChildNum_5{get; set;}
    public int ChildNum_6{get; set;}
    public int ChildNum_7{get; set;}
    public int ChildNum_8{get; set;}
    public int LingYangChildNum{get;set;}

    // 小游戏
    public int PaoBuMaxCount { get; set;}
    public int XiangQiMaxCount { get; set;}
    public int WeiQiMaxCount { get; set;}
    public int WuShuMaxCount { get; set;}
    public int PingPingMaxCount { get; set;}
    public int YuJiaMaxCount { get; set;}
    public int PuKeMaxCount { get; set;}
    public int MaJiangMaxCount { get; set;}

    public int ProduceSize { get; set;}

    // 神兽属性
    public int ShenShouAttact { get; set;}
    public int LianYao { get; set;}

    // 星座
    public int XingZuoCount_shuiping { get; set;}
    public int XingZuoCount_shuangyu { get; set;}
    public int XingZuoCount_baiyang { get; set;}
    public int XingZuoCount_jinniu { get; set;}
    public int XingZuoCount_shuangzi { get; set;}
    public int XingZuoCount_juxie { get; set;}
    public int XingZuoCount_shizi { get; set;}
    public int XingZuoCount_chunv { get; set;}
    public int XingZuoCount_tiancheng { get; set;}
    public int XingZuoCount_tianxie { get; set;}
    public int XingZuoCount_sheshou { get; set;}
    public int XingZuoCount_mojie { get; set;}


    /// <summary>
    /// Maps each sign enum value to its counter. Any other value matches no case and changes
    /// nothing.
    /// </summary>
    public void AddXingZuoCount(XingZuo type)
    {
        switch (type)
        {
            case XingZuo.XingZuo_shuiping:
                XingZuoCount_shuiping++;
                break;

            case XingZuo.XingZuo_shuangyu:
                XingZuoCount_shuangyu++;
                break;

            case XingZuo.XingZuo_baiyang:
                XingZuoCount_baiyang++;
                break;

            case XingZuo.XingZuo_jinniu:
                XingZuoCount_jinniu++;
                break;

            case XingZuo.XingZuo_shuangzi:
                XingZuoCount_shuangzi++;
                break;

            case XingZuo.XingZuo_juxie:
                XingZuoCount_juxie++;
                break;

            case XingZuo.XingZuo_shizi:
                XingZuoCount_shizi++;
                break;

            case XingZuo.XingZuo_chunv:
                XingZuoCount_chunv++;
                break;

            case XingZuo.XingZuo_tiancheng:
                XingZuoCount_tiancheng++;
                break;

            case XingZuo.XingZuo_tianxie:
                XingZuoCount_tianxie++;
                break;

            case XingZuo.XingZuo_sheshou:
                XingZuoCount_sheshou++;
                break;

            case XingZuo.XingZuo_mojie:
                XingZuoCount_mojie++;
                break;
        }
    }


    /// <summary>
    /// Lazily picks the key index. Range with int arguments excludes the maximum, so the result
    /// lies between 99 and 9999999. The value stays in memory and is written to the file on the
    /// next Save.
    /// </summary>
    public int GetKeyIndex()
    {
        int scoff = 0;
        if (keyindex == 0)
        {
            GlobaleData.ResetRandSeed();
            // ResetRandSeed is called before and after drawing, around the shared
            // UnityEngine.Random state.
            keyindex = UnityEngine.Random.Range(99, 10000000);
            GlobaleData.ResetRandSeed();
        }
        return keyindex + scoff;
    }

    public string GetKeyStr()
    {
        // The same index always gives the same string from GlobaleData.GetKeyString, so the string
        // is stable once keyindex is saved.
        string str = GlobaleData.GetKeyString(GetKeyIndex());
        return str;
    }

    /// <summary>
    /// Stores the key string and saves at once. The whole file, including all counters and
    /// achievements, is rewritten.
    /// </summary>
    public void UpdateCDKey(string str)
    {
        cdkey = str;
        Save();
    }

    /// <summary>
    /// Empty until UpdateCDKey or Open sets it. It is written to the cdkstr attribute.
    /// </summary>
    string cdkey = string.Empty;
    public string GetCDKey()
    {
        return cdkey;
    }


    public bool IsRemoveAds()
    {
        return false;
    }

    /// <summary>
    /// Maps PeoAttr values to the PetAttr counters. PeoAttr_count increments PetAttr_all, and any
    /// other value changes nothing.
    /// </summary>
    public void AddPeoAttrCount(PeoAttr type)
    {
        switch (type)
        {
            case PeoAttr.PeoAttr_qs:
                PetAttr_qs++;
                break;

            case PeoAttr.PeoAttr_zs:
                PetAttr_zs++;
                break;

            case PeoAttr.PeoAttr_yz:
                PetAttr_yz++;
                break;

            case PeoAttr.PeoAttr_lx:
                PetAttr_lx++;
                break;

            case PeoAttr.PeoAttr_jk:
                PetAttr_jk++;
                break;

            case PeoAttr.PeoAttr_ms:
                PetAttr_ms++;
                break;

            case PeoAttr.PeoAttr_xq:
                PetAttr_xq++;
                break;

            // The count member of the enum is used as the bucket for the PetAttr_all total.
            case PeoAttr.PeoAttr_count:
                PetAttr_all++;
                break;
        }
    }
}
