public partial class LgManager
{
	/// <summary>
	/// English wishes for the mother's birthday, picked by RandomMontherBirthdayDes with a uniform
	/// index over these 9 entries. The Chinese list has 38 entries with different content, so each
	/// language is drawn on its own and an index never pairs lines across languages.
	/// </summary>
	private static string[] motherBirthday_en = new string[] {
    "I have learned that without water, there is no life. Happy Mothers Birthday!", "You are the land that gave me life and brought me up. I love you deeply."
    , "No matter what the way of my future life will be, I will always love you, Mom!", "Mother, give you all my love, you are my only blessing in this life."
    , "I praise maternal love, I praise maternal love, because maternal love makes me thrive.", "Mom, I know you have worked hard, I love you forever! Want to stick with you forever!"
    , "Mom, you have worked hard. I hope I can make your life happier in your old age.", "Thank you, my respectable mother, for the grace of your upbringing, which will never be forgotten!"
    , "Your love warms me like the sunshine; your love kisses me like the breeze."};

    /// <summary>
    /// Chinese mother's-birthday wishes, used when Game.Instance.IsEnglish is false.
    /// Random.Range(0, 38) yields 0 to 37, so every line can appear. The picker reads Length at
    /// call time, so an appended line needs only a leading comma.
    /// </summary>
    private static string[] motherBirthday_cn = new string[] {
"愿你无忧，愿你无愁，愿你无疾，愿你无皱，愿你笑口常开，愿你容颜依旧，妈妈生日快乐"
        , "承蒙时光不老，祝我亲爱的妈妈生日快乐，愿你多点快乐，少点烦恼！"
        , "妈妈生日快乐你辛苦了！愿你开心快乐每一天，越来越年轻祝您儿孙满堂、平安，健康长寿!"
        , "我的妈妈生日快樂，没有太多矫情的生日祝福语给你，只愿你一切安好身体健康，在未来的日子里天天开心，爱你哦!"
        , "祝妈妈生日快乐，永远美丽永远年轻永远热爱，身体健康平安喜乐万事胜意，我跟爸比永远爱你哟。愿你跟个孩子一样天真烂漫活泼可爱开心自在"
        , "妈妈生日快樂，生日祝福什么的太矫情，只愿你一切都好，身体健康 ，在未来的日子里天天开心 ，爱你呦"
        , "我最最亲爱的妈妈生日快乐你养我长大，我陪你到老，愿你身体健康，天天开心快乐，永远爱你！"
        , "今天是妈妈的生日，愿你天天开心，有人说,世界上没有永远的爱，我说不对，母亲是永恒的，她是一颗不落的星。 妈妈生日快乐"
        , "祝妈妈生日快乐，愿岁月温柔待你，愿你一生平安喜乐，永远爱您"
        , "亲爱的妈妈生日快乐，愿你以后顺遂安康，永远开心快乐，不好的都会过去。"
        , "亲爱的妈妈生日快乐，在我心里你永远是最美的，愿你今后都能开开心心，没有烦恼。"
        , "亲爱的妈妈生日快乐，愿你天天都开开心心的，一直一直健健康康的，你好好的，开开心心的就是我们最大的安慰！"
        , "生活从来都不容易，当你觉得容易时，肯定有人在替你承担属于你的那份不易。 妈妈生日快乐，愿你每天开心，身体健康，我不在你身边的日子你要好好的，爱你。"
        , "我托风帶去我的祝福，愿你岁岁如今朝，愿伤病与你远离，也愿你未来可期！！，生日快乐，妈妈生日快乐，天天开心"
        , "祝我亲爱的妈妈生日快乐，在这诚挚地愿你身体健康，幸福快乐，万事如意。"
        , "祝爱唠叨，爱操心的妈妈生日快乐，愿你身体健康，永远十八，最重要的是对自己要好点"
        , "今天妈妈生日，祝妈妈生日快乐，感谢你把我带到这个世界，我爱你妈妈，愿你身体健康，少忧多乐"
        , "最爱的妈妈生日快乐，愿你长命百岁，天天开心快乐，世界上最美好的都给你"
        , "妈妈生日快乐，愿你身体健康，幸福快乐，就是我最幸福的事儿，I love you forever "
        , "你的善良使这个世界变得更美好,愿这完全属于你的一天带给你快乐,愿未来日子锦上添花! 这一刻，有我最深的思念"
        , "祝妈妈生日快乐，愿你一生平安顺遂，开心幸福，也希望我们这个家庭能越来越好，我爱你和老爸"
        , "转眼又一年，又到了你的生日，欣慰的是你脸上的笑容越来越开心，越来越年轻，也越来越开，岁月静好，妈妈生日快乐"
        , "我最最亲爱的妈妈生日快乐，只愿你一切安好，身体健康。跟爸爸在未来的日子里天天开心快乐。永远爱你妈妈"
        , "祝: 妈妈生日快乐！愿你: 年年有今日，岁岁有今朝，身体健康，万事如意！爱你！么么哒"
        , "感叹时间过的太快，感恩生我养我的伟大女人，祝我最亲爱哒妈妈生日快乐，只愿你和爸爸在未来的每一天都健康，平安，开心"
        , "我最最亲爱的妈妈生日快乐，没有太多的生日祝福语给你，陪伴是最长情的告白，只愿你跟爸爸在未来的日子里，平安健康，开心快乐永远爱你"
        , "祝我的妈妈生日快乐，与人为善，终得福报，愿你以后的日子里，身体好，心情好！"
        , "愿你的生活充满无穷的快乐！愿你今天的回忆温馨！愿你所有的梦想甜美！愿你这一年称心如意！生日快乐!"
        , "花和你，都是这世上美好的事，愿你百岁无忧快乐常在，生日快乐啊我的女神，祝妈妈生日快乐。"
        , "今天是您的生日，只愿头上的白发能慢些长，只愿您能健康美丽。愿你一生被爱，只愿您被这世界温柔相待，今天因为您更温暖，今天因为更幸福， 妈妈生日快乐"
        , "妈妈生日快乐，愿你被岁月温柔以待，余生愿你拥有简单快乐的生活，幸福安康"
        , "妈妈生日快乐！愿你终身美丽。妈妈我爱你，谢谢你带我来到这个世界!希望你能少些烦恼，多些快乐！"
        , "最亲爱的妈妈生日快乐愿你每天都能笑得这么开心，希望你健康平安幸福，你身边的这个男人和我会好好爱你一辈子"
        , "妈妈，在你的生日之际，诚挚地献上我的三个祝愿：一愿你身体健康;二愿你幸福快乐;三愿你万事如意!妈妈生日快乐，永远爱您！"
        , "妈妈生日快乐啊！只愿你健康快乐！有妈的地方才是家。这辈子最爱最爱的一个人"
        , "妈妈生日快乐，愿你健康健康健康开心开心开心，带着时刻发现美的眼睛，探索更多美好，享受云淡风轻～爱你"
        , "妈妈生日快乐，以前都是你照顾我，以后的日子该轮到儿子照顾你了。给妈妈做的长寿面，愿你天天开心，身体健康"
        , "绿色是生命的颜色，绿色的浪漫是生命的浪漫。因此，我选择了这个绿色的世界，馈赠给你的生日。愿你充满活力，青春常在。---妈妈生日快乐"
    };

	/// <summary>
	/// English father's-birthday wishes for RandomFatherBirthdayDes, drawn uniformly from 21
	/// entries. As with the mother lists, the Chinese counterpart is longer and unrelated by index.
	/// </summary>
	private static string[] fatherBirthday_en =new string[] {"Present a bunch of flowers and wish father a happy day.",
"You are a lofty mountain, supporting the sky of starting a family.",
"The year of parents should not be unknown. One with joy, one with fear.",
"Dad, you have worked hard. How much rest you have!",
"The law of the south mountain, the wind. I am not alone.",
"Wish father: hard and bright, healthy and healthy, strong hearted, long life.",
"My father's love is as deep as the sea, I can't see the edge at a glance.",
"Don't stay up late and work less. I wish you more freedom.",
"Father's love is a navigator, which makes our life clear.",
"We wish our parents a long life!",
"Only a healthy father is the blessing of his children.",
"Sing a song, wish father happy every year.",
"My father's birthday is coming. Wish my father a happy birthday and a long life!",
"Way a father, is you guard the happiness of the whole family.",
"Thank you, Dad. Happy birthday to your father.",
"I hope my father will smoke less and my daughter will be worried.",
"Father is a mountain, strong backbone, straight earth fragrance.",
"Father's love is like a sea, hard to surpass, only inheritance.",
"Wish you a good mood every day, happy birthday!",
"Father's birthday to beat your back, live a hundred years healthy!",
"Father, it's your love that made me and made me."};
/// <summary>
/// Chinese father's-birthday wishes, drawn uniformly from 26 entries when not in English mode. They
/// are plain text with no format slots, so they are shown as they stand. The picker reads Length on
/// every call, so lines can be appended without changing it.
/// </summary>
private static string[] fatherBirthday_cn = new string[] {"爸爸，献上我的谢意，为了这么多年来您对我付出的耐心和爱心！愿我的祝福，如一缕灿烂的阳光，在您的眼里流淌。生日快乐！"
    , "父亲的世界大于天，父亲的责任重于山，父亲的怀抱暖如绵，父亲的微笑最灿烂，父亲的生日，我为您送祝愿：祝父亲生日快乐，和母亲相爱到永远！"
    , "爸爸，您是我的一片天：您生命的秋天，是枫叶一般的色彩，不是春光胜似春光，时值霜天季节，可显得格外神采奕奕。祝您生日快乐！"
    , "您用优美的年轮编成一册散发油墨清香的日历年年我都会在日历的这一天上用深情的想念祝福我亲爱的父亲生日永远快乐！"
    , "岁月的流逝能使皮肤逐日布满道道皱纹，我心目中的您，是永远年轻的爸爸。远方的我祝您生日快乐，身体健康，万事如意！"
    , "生活的意义在于平淡不惊，日久的意义在于见得真情，快乐的意义在于烦恼扫净，乐融融的意义在于有你就行。每句首字相连，就是我对你的祝福！"
    , "满脸皱纹，双手粗茧，岁月记载着您的辛劳，人们想念着您的善良；在这个特殊的日子里，祝您福同海阔、寿比南山，愿健康与快乐永远伴随着您！生日快乐！"
    , "你是世界上最幸福的人有一个最爱你的妻子和一个最爱你的女儿！今天是特别的日子，第一时间祝福你：老爸生日快乐！"
    , "您是大树，为我们遮蔽风风雨雨；您是太阳，为我们的生活带来光明。亲爱的父亲，祝您健康、长寿。生日快乐！祝您生日快乐！"
    , "愿你的生日充满无穷的快乐，愿你今天的回忆温馨，愿你所有的梦想甜美，愿你这一年称心如意！爸爸，生日快乐！"
    , "你的生日让我想起你对我的体贴，还有你为我所做的一切。我只希望你所给予我的幸福，我将同样回报给你。祝福你事事顺心，幸福无边！"
    , "愿您在这只属于您的日子里能幸福地享受一下轻松，弥补您这一年的辛劳！"
    , "爸爸需要用最漫长时间去理解人物！爸爸，生日快乐！"
    , "永远我都会记得，我肩上双手，风起时候，有多么温热；永远我都会记得，伴我成长背影，用您岁月换成我无忧快乐！爸爸，祝父生日快乐！"
    , "只有懂得生活的人，才能领略鲜花的娇艳。只有懂得爱的人，才能领略到心中芬芳，祝您有一个特别的生日！"
    , "你的生命如舟，在人生的浪尖深谷中起落。生日时，我衷心祝愿你，平安地驶出港湾！"
    , "爸爸，今天是您的生日，愿所有的快乐、所有的幸福、所有的温馨、所有的好运围绕在您身边。生日快乐！健康！幸福！"
    , "爸爸：都说流星可以有求必应，如果可义，我愿意在夜空下等待，等到一颗星星被我感动，为我划过星空带着我的祝福落您的枕边，爸爸：生日快乐！"
    , "敬爱的爸爸，祝福您岁岁愉快，年年如意。你在我心中永远是最好的"
    , "爸爸，我讨厌说教，告诉我怎样才能变成富翁！"
    , "献上天天都属于你的赤诚和爱心，寄上声声都祝福你的亲情，亲爱的爸爸，祝你生日快乐，永远快乐！"
    , "父亲时时都有许多方法逗我开心，父亲总最关心我一个，父亲我爱你！祝生日快乐！"
    , "我要向所有人大声宣布：爸爸，我爱你！"
    , "青春的树越长越葱茏，生命的花就越开越艳丽。在你生日的这一天，请接受我对你深深的祝福，愿你充满活力，青春常在！"
    , "祝您过个够味，够劲的生日，我的爸爸！"
    , "走过万水千山，也曾百转千回，道路坎坷曲折，人生历练风雨，看透世间百态，领悟生活真谛，父爱厚重如山，我依然爱您如昔，祝您生日快乐，愿幸福永无归期！"
};
}
