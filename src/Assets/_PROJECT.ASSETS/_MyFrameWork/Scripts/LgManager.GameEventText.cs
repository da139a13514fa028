public partial class LgManager
{
	/// <summary>
	/// English event templates that GetEventDes returns by numeric id, where the id is the array
	/// index. The 48 entries follow the same order as gameEventLg_cn, so one id selects the same
	/// event in either language. Callers fill the {n} slots with string.Format. Entry 0 takes five
	/// arguments, and entries 7 and 8 take seven. In those two entries, {1:D2} to {3:D2} pad an
	/// integer to two digits (7 becomes "07") and throw FormatException for a non-integer argument.
	/// Inserting or removing an entry shifts every later id.
	/// </summary>
	private static string[] gameEventLg_en= new string[] {"{0},I came into this world \n my name is “ {1} ” {2}, born in a family of {3} \n my sign is: {4}",
"My father is {0}, born in {1}, {2}, is {3} years old, is a {4}, and earns an average monthly income of {5}",
"My mother is {0}, born in {1}, {2}, is {3} years old, is a {4}, and earns an average monthly income of {5}",
"My {0} name is {1}, I was born in {2} and I am {3} years old",
"xxxxxxxxxx",
"~~~ Monologue from {0} ~~~",
"Today ({0}) is Dad's birthday! \n Happy Birthday to Daddy!～～",
"Baby was born on {0} {1:D2}:{2:D2}:{3:D2}! \n The baby is {4} pounds {5} taels, a little beauty named “{6}”, very white and healthy! \n I'm not going to eat any milk powder, so I'm going to pay for it!!",
"Baby was born on {0} {1:D2}:{2:D2}:{3:D2}! \nThe baby is {4} pounds {5} taels, a little black baby, named “{6}”, very black and healthy! \nI'm not going to eat the milk powder, so I'm going to pay for it!!",
"{0} Full moon wishes from friends and family:\n Not every wave comes for the beach \n Not every star comes for the night,\n Not every drizzle comes for the wheat seedlings\n But, your lovely baby comes for your happiness and bliss! Congratulations! \n\n (Received a gift for this full moon reception:{1})\n(Then gave you a red packet:{2})",
"Today ({0}) is Mum's birthday! \n Happy birthday to mum ～～",
"Today ({0}) is your birthday! \n Developer solvabex wishes you a happy birthday ~ \n Watch the video to receive a big bonus from solvabex：{1}",
"When it's time to go to {0}, have you decided to go to {0}? \n(You can go to school if you are {1} years old or above)\n(Tip: Click on “{0}” below to choose a school)",
"Baby, I hope you find joy in learning, wealth in knowledge, and the full enjoyment of learning! \n(Tip: Click on “{0}” below to choose a school)",
"You little brat, all you do is play! I'll beat you up! \n (After being scolded by your father you agreed to go to school)",
"Today my parents took me shopping at the mall, my mum went to try on clothes \n dad was playing with his phone (taking care of me in the meantime)\n quietly wandering around?？",
"I wandered around and got lost, luckily you brought a sign for your parents to contact you \n the staff informed my parents to come and pick me up and I woofed and cried \n",
"My dad saw that I was missing and rushed over to find me \n and told me not to run around, it's dangerous \n (I was quietly happy)）",
"I found many small children playing nearby and then happily wandering\n",
"I accidentally broke a shelf and hurt myself\n",
"I saw a little {0} dragging a shelf nearby, I felt something would happen, so I ran over and said be safe, \n and the shelf fell down and gave me a permanent scar on my hand \n and the other person was scared and cried \n (mood lowered)",
"You've been accidentally trafficked by the legendary human traffickers! \n (Oh my God! Why am I so miserable! Nonce incident +1)",
"It's dangerous out there, so I'd better stay put and not run away! Be a good boy and do as you're told.",
"Goodbye teacher, goodbye kindergarten, I will definitely come back to see you later",
"Goodbye teacher, goodbye primary school, I will definitely come back to see you later",
"Goodbye teacher, goodbye junior high school, I will definitely come back to see you later",
"Goodbye teacher, goodbye high school, I will definitely come back to see you later",
"Goodbye teacher, goodbye university, I will definitely come back to see you later",
"(Tip: Remember to start the next stage of your studies)",
"(After university you can start to go and enjoy the good things in life (poisonous beatings))",
"{0} Seeing that you've been obedient lately, I gave you {1} pocket money.",
"Your {0} is snatching snacks from you!!! \n What should you do？",
"Your parents tell you: You're the older one and you have to let the younger one go. \n You puff up and retort: \"Why should I give in to him? \n When your parents see how angry you are, they give you both half a snack.",
"Your parents tell you to learn to share ~ then you both share your snacks happily.",
"When your parents saw you crying, they came over and gave you two half a snack each.",
"When Mom and Dad are not home, you finish your snack in a few minutes while you are crying",
"The two of you got into a fight and the younger one got beaten up and hurt without getting a snack！",
"You looked so desperate that you scared {0} \n he offered to give up all his snacks to you！",
"Your parents found you two fighting and came over and stopped you \n and told you to learn to share with others\n then you both shared your snacks happily！",
"You beat you {0} up because you were older \n then took your snacks and went off to be happy alone！",
"You volunteered to give {0} \n a snack and suffered hunger alone",
"When your parents saw how understanding you were, they came to you and said, It's not good for the big to let the small and the small to let the big, it's best to understand and share with each other.～”.",
"Today my parents had a heated argument for some reason! \n You decide？",
"I fell asleep listening to it and woke up in the morning to find that my parents had made up again!",
"My parents got more and more aggressive and eventually got into a fight, and I was accidentally hurt. ",
"My parents saw me begging and pleading in the middle. \n finally stopped arguing!",
"My parents started to have bad intentions when they saw how young I was! Beat me up straight away！",
"Today ({0}) is your birthday! \n Developer solvabex wishes you a happy birthday!～\n"};

/// <summary>
/// Chinese event templates with the same 48 ids as gameEventLg_en. GetEventDes chooses the array
/// through Game.Instance.IsEnglish and indexes it directly, so a new event has to be added at the
/// same position in both arrays. A caller should pass every argument that either language's
/// template uses. string.Format ignores surplus arguments but throws FormatException when a slot
/// has no matching argument.
/// </summary>
private static string[] gameEventLg_cn = new string[] {"{0},我来到这个世界\n我的名字叫 “ {1} ” {2}, 出生在 {3} 的某个家庭 \n我的星座是: {4}","我的爸爸叫 {0} ,出生于 {1} , {2}人,今年 {3} 岁,是一名 {4},平均每月收入 {5}"
,"我的妈妈叫 {0},出生于 {1} ,{2}人,今年 {3} 岁,是一名 {4},平均每月收入 {5}","我的{0}叫 {1}  ,出生于 {2} ,今年 {3} 岁","xxxxxxxxxx","~~~ 来自 {0} 的独白 ~~~",
"今天（{0}）是爸爸的生日！\n祝爸爸生日快乐～～","宝贝于{0} {1:D2}:{2:D2}:{3:D2}顺利降生!\n{4}斤{5}两，小美女一个，取名“{6}”,很白很健康!\n为了不吃三鹿奶粉，各位速速拿钱过来哦!"
,"宝贝于{0} {1:D2}:{2:D2}:{3:D2}顺利降生!\n{4}斤{5}两，小黑娃一个，取名“{6}”,很黑很健康!\n为了不吃三鹿奶粉，各位速速拿钱过来哦!","{0}来自亲朋好友的满月酒祝福：\n不是每朵浪花都为海滩而来\n不是每颗星星都为夜幕而来，\n不是每次细雨都为麦苗而来\n但，你可爱的宝宝为你开心幸福而来!祝贺你!\n\n(本次满月酒收到礼金:{1})\n(然后给了你一个红包：{2}）"
, "今天（{0}）是妈妈的生日！\n祝妈妈生日快乐～～","今天（{0}）是你的生日!\n 开发者 solvabex 祝你生日快乐～\n 看视频领取kakaku的大红包：{1}"
,"到了该上{0}的年纪了,你是否决定去上{0}？\n({1}岁以上即可上学)\n\n(小贴士:点击下方“{0}”选择学校)"
, "宝贝，希望你能在学习中找到快乐，在知识中发现财富，充分享受学习的乐趣！\n\n(小贴士:点击下方“{0}”选择学校)"
,"好你个小兔崽子，一天就知道玩！看我不揍扁你！！\n（被父亲一顿打骂以后你乖乖的答应去上学了）\n\n(小贴士:点击下方“{0}”选择学校)"
, "今天父母带我去商场逛街，妈妈去试衣服了\n爸爸在玩手机(顺便照顾我)\n悄悄的去周围逛逛？","逛着逛着就迷路了，还好你带了一个父母联系的牌子\n工作人员通知父母过来接我，我也汪汪大哭\n"
,"爸爸看我不见了，急急忙忙过来找到了我\n并告诉我不要乱跑，很危险的哦\n（我悄悄乐呵呵）","我发现附近好多小孩子在玩，然后快乐的游玩\n","我不小心弄坏了一个货架，还把自己弄伤了\n"
,"我在附近看到一个小{0}在拖拉一个货架，我感觉会出事，就屁颠屁颠跑过去说注意安全，\n结果货架倒下来把我手被上弄个一个永久伤疤\n对方也被吓哭啦\n（心情降低）","你一不小心被传说中的人贩子给拐卖了！\n（天呐！我为啥这么惨！非酋事件+1）","外面很危险,我还是老老实实待着\n不要乱跑! 做个听话的好孩子"
, "再见了老师，再见了幼儿园，我以后一定会回来看你们的","再见了老师，再见了小学，我以后一定会回来看你们的"
, "再见了老师，再见了初中，我以后一定会回来看你们的","再见了老师，再见了高中，我以后一定会回来看你们的","再见了老师，再见了大学，我以后一定会回来看你们的"
,"(小贴士:记得开启下一个阶段的学习哦)","(大学毕业以后你就可以开始去享受生活的美好(毒打)了)","{0}见你最近挺听话，给了你 {1} 零花钱"
,"你的{0}和你抢零食吃！！！\n你应该怎么办？","父母告诉你:你是大的,要让小的.\n你气鼓鼓的反驳到：我凭什么要让着他！\n父母看你这么生气就给你俩一人一半零食"
, "父母告诉你:要学会分享～然后你俩开开心心的分享零食.", "父母见你哇哇大哭，就跑过来给你俩一人分了一半零食."
,"爸妈不在家，趁你汪汪大哭之际\n你{0}一会儿就把零食给吃完了","你俩直接扭打了起来，结果年幼的你被暴打了一顿\n零食没吃到还受了伤！","你一副拼命的样子，把{0}吓到了\n他主动把全部零食让给了你！"
,"父母发现了你俩在打架，过来及制止了你俩\n并告诉你要学会和他人分享\n然后你俩开心的分享着零食！","你仗着你年长，狠狠揍了你{0}一顿\n然后拿着零食一个人逍遥快乐去了！"
, "你主动吧零食给了{0}\n自己独自忍受饥饿", "父母在旁边见你这么懂事\n来到身旁并给你俩说“大让小、小让大都不好，相互理解相互分享才是最好的～”."
, "今天父母不知道什么原因发生了激烈争吵！\n你决定？","听着听着我就睡着了,早上起来发现父母又和好了!"
,"父母越吵越凶,最后还打了一架，我也不小心被碰到受伤了 ", "父母见我在中间苦苦哀求.\n终于停止了争吵!"
, "父母看到我这么小就开始使坏心思！直接打了我一顿！"
, "今天（{0}）是你的生日!\n 开发者 solvabex 祝你生日快乐～\n"
};
}
