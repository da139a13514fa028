public partial class LgManager
{
	/// <summary>
	/// English life quotes that RandomLifeDes draws with a uniform UnityEngine.Random.Range index
	/// over these 18 entries. They are not translations of lifeDes_cn, and the two arrays differ in
	/// length, so an index has no meaning across languages. Each draw stays within the array for
	/// the current language. RandomLifeDes reads the list only through a random index and reads
	/// Length on each call, so appending or removing a quote only changes the odds of each line.
	/// </summary>
	private static string[] lifeDes_en = new string[] {"Many relationships, not old or new, but after some experience together, you really feel that the other party is very good, which is worth you, to seriously deal with and dig into the heart of the relationship.",
"Sometimes, we live very tired, not too mean life, but we are too easy to be infected by the outside atmosphere, by other people's emotions. In fact, you are living for yourself, not many people can keep you in mind.",
"Unhappy things need to be cleared regularly so that there is room for happiness. There is no thing that can't be passed, only the mood that can't be passed, so the heart must be more sunny, live not by mood, but by mentality.",
"Time is like a big sieve, which can withstand filtering and think it's a good friend to play with. Maybe it's not as good as you think. Only after the test of time, people will see each other for a long time, and finally stay, is the real friend.",
"Happiness and sorrow are life, bitterness and sweetness are life. Whether it's busy or desolate, don't be too nostalgic about the scenery you've seen. After all, you have to move on if you don't move on.",
"Don't stick to the things that make you miserable, don't think about the past that you can't go back. Since the past is so desperate, people always have to go forward. Some things, the sooner you give up, the better the future will be.",
"In the journey of life, there is always a time when you need to go and carry it by yourself. Don't feel afraid, don't feel lonely, it's just the price of growth.",
"Time is the most deceptive, but also let you understand that there is nothing in the world that can not be lost! What we leave is the scenery, what we leave is life, and what we get to the end is the right person.",
"Life is a train to the grave. There will be many stops on the way. It's very difficult for anyone to walk with him all the time. When someone with you wants to get out of the car, even if you don't give up, you should be grateful and wave goodbye.",
"All the things you have cried about, how many years later, you will laugh and say, and then scold yourself: at first really silly, in fact, there are not so many troubles in life, time will solve everything, love yourself.",
"In this world, no one can really feel the pain of another person. You have a thousand arrows piercing your heart. You are in great pain. It's just your own business. Others may sympathize with you or sigh, but you never know exactly where your wound is festering.",
"Our greatest sorrow is to walk in confusion without seeing the hope ahead; our worst habit is to live in the present without knowing the direction of tomorrow.",
"Don't be too obsessed with the present or worry about the future. When you experience something, the scenery is different from the past.",
"Life is not owed, others pay you, because others like, you pay others, because you are willing to. Voluntary feelings, no regrets.",
"Life is like a pencil that keeps on using. It starts sharp, but slowly rubs smoothly. But it's too smooth, and it's almost time to be cut again.",
"No amount of money can stop death, no amount of beauty can please the King of Yan, and no amount of fame can go through life and death. So don't be too greedy, don't live too tired.",
"There are gains and losses in choosing any way of life. So don't envy or complain. All you can do is keep your body and mind in balance.",
"Life is short and things are changeable. Why do you care so much about everything, not to mention everywhere? In one's lifetime, however, there is no need to be excessively demanding, demanding too much, worrying too much, expecting too much, and suffering even more."
};
/// <summary>
/// Chinese life quotes used by RandomLifeDes when Game.Instance.IsEnglish is false. Random.Range(0,
/// Length) excludes its upper bound, so every entry, including the last, can be drawn and the index
/// never reaches Length. The quote beginning 这个世界上，没有什么东西是得不到的 appears twice, so it is drawn twice
/// as often as any single other line. A source line holding two strings still counts as two
/// entries.
/// </summary>
private static string[] lifeDes_cn = new string[] {"不管从什么时候开始，重要的是开始以后不要停止；不管在什么时候结束，重要的是结束以后不要后悔", "失去的我们不妨让其失去，因为它可让我们少些惆怅；得到的我们不妨少些满足，因为它可让我们多些清醒"
    , "如果你还认为自己还年轻，还可以蹉跎岁月的话，你终将一事无成，老来叹息"
    , "有些地方，此生是定要去的，只有亲历了远方山水，让梦成为现实，才不枉来人间走过一遭。可当我们见到梦中的情致，那样至美的风景，可以做到寂静无言吗？岂不知，每一粒尘埃的下落，都会将其惊扰"
    , "人生难免经受挫折，风雨过后就是彩虹；生活难免遭受苦难，雨过天晴终有阳光", "世间的事情都是如此：当你刻意地追求时，它就像蝴蝶一样振翅飞远；当你专心致志之时，意外的收获已悄悄来到你的身边！"
    , "我的一生始终保持着这样一个信念生命的意义在于付出，在于给予，而不是接受，也不是在于争取"
    , "整理一下自己的心情，忘记那些不愉快的往事，听听音乐，看看风景，说能说的话，做可做的事，走该走的路，见想见的人"
    , "一个人只要守着内心的安静，任世间风云变幻，终究掀不起滔天大浪。那些沉静在骨子里的美好情怀，千万年后，也不会有多少更改"
    , "“天有不测风云，人有旦夕祸福“。这一句老话至今都是智理明言，说得一点都不假。正如病痛与折磨说来说来，你根本就没得想，它已经把你打压了，让你无力反击"
    , "把工作当享受，你就会竭尽全力；把生活当乐趣，你就会满怀信心；把读书当成长，你就会勤奋努力；把奉献当快乐，你就会慷慨助人"
    , "再长的路，一步步也能走完，再短的路，不迈开双脚也无法到达", "要感谢给你提意见的人，他使你成熟；要感谢给你造困境的人，他使你坚强"
    , "这个世界上，没有什么东西是得不到的，只有抓不住而从掌心中悄然流走的", "人生没有如果，只有后果和结果，过去的不再回来，回来的不再完美"
    , "必须记住我们学习的时间是有限的。时间有限，不只是由于人生短促，更由于人事纷繁。我们应该力求把我们所有的时间用去做最有益的事情"
    , "当人有负面情绪的时候，所有的压力都会放大，对未知都会转向负面的恐惧，考试失败就否定自己的努力，感情破裂就要生要死，工作遇挫就认为自己失败。"
    , "你不能左右天气，但可以改变心情。你不能改变容貌，但可以掌握自己。你不能预见明天，但可以珍惜今天"
    , "傲雪凌霜待春来。人生再累，也要坚持。与其无奈生命的短暂，不如珍惜当下，只要心中藏一抹素白，又何惧世间沧桑"
    , "人生无常，本无意义，生死有命，顺其自然"
    , "生命短暂，时光易逝……往往我们错过的便是人生的最佳结果…珍惜吧~别等失去了才懂得挽回"
    , "生命短暂来不及叹息，前方的路也许充满了荆棘，即使给我的全是痛，也要笑的走下去"
    , "很多的悲伤最后都没发生——即使生命短暂，是不是也应该有一次爱的机会呢？"
    , "也许你会说昙花虽美但生命短暂，可生命中如能像昙花一样辉煌一次，又有何憾"
    , "生命短暂，人生无常，要把每一天当成最后一天，去做想去的事，去爱想爱的人"
    , "来次世间不容易，别太高估记忆力；过去的已成过去，生命短暂，无边精彩等你去参与！"
    , "快乐时感觉生命短暂，痛苦时又感觉生命漫长。其实时光从来不快也不慢，只是我们的舞步有些凌乱"
    , "我们已经很幸运了，我们不是诞生在弱肉强食的动物身上，更不是在生命短暂无趣的昆虫身上"
    , "爱情，像一朵盛开的鲜花，外表美丽，生命短暂。因为诺言里的“诺”和誓言里的“誓”，都是有口无心的"
    , "每个人都有自己的征途，每个人都有需要完成的事情，因为生命短暂，必须忍痛舍弃一些东西和时间赛跑"
    , "每天早晨，提醒自己，生命短暂而美好，没时间纠结，没时间计较"
    , "生命短暂，命运叵测，还是要珍惜已经拥有的，能拥抱就不要只是牵手，能牵手就不要放开"
    , "生命长远，但若是为了得到所谓的社会承认而永远都要做不愿意的事。不如生命短暂，做了自己愿意做的事"
    , "生命短暂，莫要浪费了精力；把握时运，将它们都花在值得的事情上", "疯就疯吧，笨就笨吧，怪就怪吧，想怎么样就怎么样。生命短暂，快乐至上。连眼泪都要快乐决堤"
    , "天地间的蜉蝣不会因为生命短暂而不去绽放它应有的光彩，沧海一栗也有它骄傲的存在"
    , "不敢折腾的生命都是浪费，没有情怀的生活只剩乏味，有的人看似活着却终日颓废，有的人生命短暂却英勇无畏"
    , "一切都会过去,因为生命短暂,世事沧桑;一切都不会过去,因为我们总会留下痕迹"
    , "人，要富养，富，则丰富的富，阔内心、长见识、多学问；人，则生命短暂，去想去的地方，勿留憾！"
    , "很多时候，我想要变成一个小小的东西，即使脆弱渺小，即使生命短暂，至少我会鼓起勇气去爱"
    , "爱情只是一朵朝开夕逝的花，娇柔而脆弱，注定了生命短暂，能够曾经拥有已经远胜天长地久"
    , "我要守护里香，将她拥入怀中，一直生活下去。即使她的生命短暂，即使结束的哪一天会立刻降临"
    , "花不会因为你的疏离，来年不再盛开；人却会因为你的错过，转身为陌路"
    , "你在一生中，可以有所作为的时候只有一次。那就是现在，然而，许多人却在悔恨过去和担忧未来之中浪费了大好时光"
    , "人生的最大遗憾莫过于错误地坚持了不该坚持的，轻易地放弃了不该放弃的"
    , "人生难免曲折，生活并不公正；工作磕磕碰碰，朋友合合分分；但是，希望的大门，却是敞向每一个人"
    , "天道酬勤!这个世界上的东西，如果你喜欢，随便你去拿，只要你付出相应的代价", "在时光里，许多人事，就那样不经意丢掉。已是黄昏，很快，就是万家灯火。那一扇扇幽窗下，又会有多少新的故事在重复上演，温柔的伤感"
    , "这个世界上，没有什么东西是得不到的，只有抓不住而从掌心中悄然流走的", "无可奈何花落去,似曾相识燕归来。人有悲欢离合,月有阴晴圆缺,此事古难全.此生谁料,心在天山,身老沧洲"
    , "经历过生死离别的人，更懂得爱和珍惜。所以，我们活着的人，都要好好善待和把握与人相处的日子，让生命不再留下遗憾！"
    , "不要因为自己还年轻，用健康去换去金钱，等到老了，才明白金钱却换不来健康。"
    , "人生最大的悲哀不是失去太多，而是计较太多，这也是导致一个人不快乐的重要原因"
    , "生命，每个人只有一次，或长或短，生活，每个人都在继续，或悲或欢；人生，每个人都在旅途，或起或伏"
    , "人生匆匆，学会珍惜。人生苦短，学会释怀。人生百态，学会坚强。人生若只如初见，那只是一场梦。人生就是这样，变化无穷，一切来之不易，讓一切顺其自然，安好便是幸福"
};
}
