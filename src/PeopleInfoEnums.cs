// 人物、工作、学校、资产等枚举：顺序即 PeopleInfoEnum.cs 中按 (int) 取用的各表顺序，_max / _count 排在最后一项之后
public enum PeoAttr
{
    PeoAttr_qs, PeoAttr_zs, PeoAttr_yz, PeoAttr_lx, PeoAttr_jk, PeoAttr_ms, PeoAttr_xq,
    /// <summary>
    /// PeoAttr_count and peoAttr_max are aliases of 7, so a switch cannot list them beside
    /// PeoAttr_max, and Enum.ToString returns only one of the three names.
    /// </summary>
    PeoAttr_max, PeoAttr_count = PeoAttr_max, peoAttr_max = PeoAttr_max,
}

public enum WorkTermType
{
    /// <summary>
    /// The first seven follow PeoAttr order, so (int)PeoAttr_x equals (int)WorkTermType_x; the last
    /// four take 7..10.
    /// </summary>
    WorkTermType_qs, WorkTermType_zs, WorkTermType_yz, WorkTermType_lx, WorkTermType_jk, WorkTermType_ms, WorkTermType_xq,
    WorkTermType_xueli, WorkTermType_age, WorkTermType_zhishi, WorkTermType_manyidu,
}

public enum WorkType
{
    /// <summary>
    /// WorkType_null is 0, the value an unset field or default(WorkType) holds.
    /// </summary>
    WorkType_null, WorkType_chushi, WorkType_yibangongren, WorkType_xiaoxuelaoshi, WorkType_chuzhonglaoshi,
    WorkType_gaozhonglaoshi, WorkType_daxuelaoshi, WorkType_daxuejiaoshou, WorkType_hushi, WorkType_yisheng,
    WorkType_xiaoshourenyuan, WorkType_xiaoshoujingli, WorkType_bumenjingli, WorkType_chengxuyuan, WorkType_youxicehua,
    WorkType_meigong, WorkType_siji, WorkType_putonggongwuyuan, WorkType_qingjiegong, WorkType_fuwuyuan, WorkType_kuaiji,
    WorkType_jingcha, workType_jianhuangshi, workType_zhubo, workType_yanyuan, workType_paobu, workType_xiangqi,
    workType_weiqi, workType_wushu, workType_pingpang, workType_yujia, workType_puke, workType_majiang, workType_chaogu,
    /// <summary>
    /// WorkType_max is 34; bar_baotai (35) and bar_zhubian (36) sit past it, so a loop up to
    /// WorkType_max leaves them out.
    /// </summary>
    WorkType_max,
    bar_baotai, bar_zhubian,
}

public enum WorkActivityType
{
    /// <summary>
    /// activity_null comes last with value 6, so a default value is activity_chifan, not
    /// activity_null.
    /// </summary>
    activity_chifan, activity_huilu, activity_paimapi, activity_nuliwork, activity_lizhi, activity_uplvl, activity_null,
}

public enum SchoolType
{
    /// <summary>
    /// School_null being -1 puts kindergarten at 0; School_xintiandi is another name for
    /// School_xiaoxue, value 1.
    /// </summary>
    School_null = -1,
    School_youeryuan, School_xiaoxue, School_chuzhong, School_gaozhong, School_daxue,
    School_xintiandi = School_xiaoxue,
}

public enum SchoolActivityType
{
    activity_study, activity_paiyipai, activity_dahuilang, activity_dunluobo, activity_laoyinxiaoji, activity_mutouren,
    activity_zuomicang, activity_diushoujuan, activity_paomeizi, activity_paoshuaige, activity_tiaosheng, activity_raokouling,
    activity_caimiyu, activity_tijianzi, activity_dadanzu, activity_changge, activity_lanqiu, activity_zuqiu, activity_yumaoqiu,
    /// <summary>
    /// activity_xue shares value 0 with activity_study; the distinct values run 0..18.
    /// </summary>
    activity_xue = activity_study,
}

public enum XueLiType
{
    /// <summary>
    /// Each XueLi value is its SchoolType counterpart plus one, for example XueLi_xiaoxue 2 against
    /// School_xiaoxue 1; XueLi_max is 6.
    /// </summary>
    XueLi_null, XueLi_youeryuan, XueLi_xiaoxue, XueLi_chuzhong, XueLi_gaozhong, XueLi_daxue, XueLi_max,
    /// <summary>
    /// XueLiType_chu is 3 and XueLiType_cu is 4, the values of XueLi_chuzhong and XueLi_gaozhong.
    /// </summary>
    XueLiType_chu = XueLi_chuzhong, XueLiType_cu = XueLi_gaozhong,
}

public enum ChengHuType
{
    ChengHuType_null = -1,
    ChengHuType_fuqin, ChengHuType_muqin, ChengHuType_jifu, ChengHuType_jimu, ChengHuType_gege, ChengHuType_jiejie,
    ChengHuType_didi, ChengHuType_meimei, ChengHuType_yeye, ChengHuType_nainai, ChengHuType_waigong, ChengHuType_waipo,
    ChengHuType_zilv, ChengHuType_qizi, ChengHuType_zhangfu, ChengHuType_sizilv, ChengHuType_dixiaqingren,
    ChengHuType_minglv, ChengHuType_zhiji, ChengHuType_self,
    /// <summary>
    /// ChengHuType_father and ChengHuType_mother equal fuqin and muqin (0 and 1). ChengHuType_qizi2
    /// has zhangfu's value 14, while ChengHuType_qizi is 13. ChengHuType_self is 19.
    /// </summary>
    ChengHuType_father = ChengHuType_fuqin, ChengHuType_mother = ChengHuType_muqin, ChengHuType_qizi2 = ChengHuType_zhangfu,
}

public enum GeneType
{
    /// <summary>
    /// The first seven match PeoAttr order and GeneType_cs is 7; the birth entries take 8..16.
    /// </summary>
    GeneType_qs, GeneType_zs, GeneType_yz, GeneType_lx, GeneType_jk, GeneType_ms, GeneType_xq, GeneType_cs,
    GeneType_birthgirl, GeneType_birthboy, GeneType_birth_2, GeneType_birth_3, GeneType_birth_4, GeneType_birth_5,
    GeneType_birth_6, GeneType_birth_7, GeneType_birth_8,
}

public enum XingZuo
{
    /// <summary>
    /// Values 0..11; ChengJiuType_xingzuo_shuiping is 15, so each star-sign achievement equals 15
    /// plus the matching XingZuo value.
    /// </summary>
    XingZuo_shuiping, XingZuo_shuangyu, XingZuo_baiyang, XingZuo_jinniu, XingZuo_shuangzi, XingZuo_juxie,
    XingZuo_shizi, XingZuo_chunv, XingZuo_tiancheng, XingZuo_tianxie, XingZuo_sheshou, XingZuo_mojie,
}

public enum ChengJiuType
{
    chengjiu_tiancai_qs, chengjiu_tiancai_zs, chengjiu_tiancai_yz, chengjiu_tiancai_lx, chengjiu_tiancai_jk,
    chengjiu_tiancai_ms, chengjiu_tiancai_xq, chengjiu_tiancai_attr_all,
    chengjiuType_palyads5, chengjiuType_palyads10, chengjiuType_palyads50, chengjiuType_palyads100,
    chengjiuType_palyads520, chengjiuType_palyads888, chengjiuType_palyads1314,
    ChengJiuType_xingzuo_shuiping, ChengJiuType_xingzuo_shuangyu, ChengJiuType_xingzuo_baiyang, ChengJiuType_xingzuo_jinniu,
    ChengJiuType_xingzuo_shuangzi, ChengJiuType_xingzuo_juxie, ChengJiuType_xingzuo_shizi, ChengJiuType_xingzuo_chunv,
    ChengJiuType_xingzuo_tiancheng, ChengJiuType_xingzuo_tianxie, ChengJiuType_xingzuo_sheshou, ChengJiuType_xingzuo_mojie,
    ChengJiuType_all,
    /// <summary>
    /// ChengJiuCount is 28 and counts ChengJiuType_all (27) as one of the entries below it.
    /// </summary>
    ChengJiuCount,
}

public enum TargetType
{
    TargetType_yuehui, TargetType_findgirl, TargetType_jiehun, TargetType_birthchild, TargetType_childgotoschool,
    TargetType_buyroom001, TargetType_buyroom002, TargetType_openproduce, TargetType_zhuanqian100, TargetType_life99,
}

public enum GuPiaoType
{
    GuPiao_error = -1,
    /// <summary>
    /// GuPiao_001 is 0 because GuPiao_error takes -1; GuPiao_max is 20, the number of real stock
    /// entries.
    /// </summary>
    GuPiao_001, GuPiao_002, GuPiao_003, GuPiao_004, GuPiao_005, GuPiao_006, GuPiao_007, GuPiao_008, GuPiao_009, GuPiao_010,
    GuPiao_011, GuPiao_012, GuPiao_013, GuPiao_014, GuPiao_015, GuPiao_016, GuPiao_017, GuPiao_018, GuPiao_019, GuPiao_020,
    GuPiao_max,
}

public enum GuPiaoOpeType
{
    GuPiaoOpeType_buy, GuPiaoOpeType_sell,
}

public enum FangChanType
{
    FangChanType_taoer, FangChanType_taosan, FangChanType_taosi, FangChanType_xinghe, FangChanType_taohuayuan,
    FangChanType_guojishengtai, FangChanType_yuanshanxiaouan, FangChanType_feicuiwan, FangChanType_meiguiyuan,
    FangChanType_qushuifenghe, FangChanType_jiuquhe, FangChanType_changtanyuanlu, FangChanType_tianyuanmuge,
    FangChanType_jinxiuxian, FangChanType_aerle, FangChanType_zhongjuntianxi, FangChanType_nanshanyuanzi,
    /// <summary>
    /// FangChanType_max is 17; FangChanType_zhubao is another name for FangChanType_xinghe, value
    /// 3.
    /// </summary>
    FangChanType_max,
    FangChanType_zhubao = FangChanType_xinghe,
}

public enum GanHuoType
{
    GanHuoType_xiwan, GanHuoType_tuodi, GanHuoType_shouyinyuan, GanHuoType_fachuandan, GanHuoType_banzhuang, GanHuoType_xiche,
    GanHuoType_max,
}

public enum ShiYanType
{
    /// <summary>
    /// The first eight match GeneType qs..cs as 0..7; ShiYan_max is 8.
    /// </summary>
    ShiYan_qs, ShiYan_zs, ShiYan_yz, ShiYan_lx, ShiYan_jk, ShiYan_ms, ShiYan_xq, ShiYan_cs, ShiYan_max,
}

public enum ProduceType
{
    ProduceType_0, ProduceType_1, ProduceType_2, ProduceType_3, ProduceType_4,
    ProduceType_5, ProduceType_6, ProduceType_7, ProduceType_8, ProduceType_9,
    /// <summary>
    /// Each ProduceType_N equals N; ProduceType_max is 10.
    /// </summary>
    ProduceType_max,
}

public enum BillType
{
    /// <summary>
    /// BillType_max is 6, one past the six bill kinds.
    /// </summary>
    BillType_dailylife, BillType_wages, BillType_jiangjin, BillType_xuefei, BillType_othershouru, BillType_naifen, BillType_max,
}

// 省份：PeopleInfoEnum.RandomPlace 取 0..26
public enum PlaceType
{
    Place_00, Place_01, Place_02, Place_03, Place_04, Place_05, Place_06, Place_07, Place_08, Place_09,
    Place_10, Place_11, Place_12, Place_13, Place_14, Place_15, Place_16, Place_17, Place_18, Place_19,
    Place_20, Place_21, Place_22, Place_23, Place_24, Place_25, Place_26,
}

public enum RecordType
{
    RecordType_school,
}

public enum RewardType
{
    /// <summary>
    /// RewardType_money is 0, so a reward left unset counts as money.
    /// </summary>
    RewardType_money, RewardType_life,
}
