/*
 * Plays each fish stage from its opening to the scene it leaves for, and checks across stages how
 * many actions bring the choice and which meal eating leads to. Commands are built from
 * Play.Clicks and Play.Action, and the waits here are chosen around their lengths. Every command
 * prints a screen, which Play.InOrder matches in order.
 */
using Xunit;

public class StageTests
{
    [Fact]
    public void FeedLittleFishPlaysThroughToMiddleFish()
    {
        // Two entrance clicks with 3 second waits, then two with the default 2; four actions come
        // before click test and one after it, and three Choosetext clicks step through the choice.
        string output = Play.Run("FeedLittleFish", "wait 1", Play.Clicks("EntranceMove", 2, 3),
            Play.Clicks("EntranceMove", 2), Play.Action("Talk"), Play.Action("Feed"), Play.Action("Grass"),
            Play.Action("Clean"), "click test", Play.Action("Talk"), Play.Clicks("Choosetext", 3),
            "click noeat", "wait 1", "wait 1", "wait 1");
        // Each action is expected to show its picture panel and then its text panel, such as feed
        // and then feedtext, in the order the actions were clicked.
        Play.InOrder(output, "  black2\n  entrancetext\n",
            "  entrancetext: 鱼缸很干净，像是没用过一样。",
            "  talktext: 这条鱼看起来悠然自在的样子，就取名叫鱼悠悠吧\n  playing ads\n",
            "  talktext: 接下来该做什么呢？",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n",
            "  talktext: 小鱼啊小鱼，今天你好不好啊？", "  answertext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            // The choice stops the music: no "playing ads" line after choosetext.
            "  choosebutton\n  image\n  choosetext\n[",
            "  choosetext: 现在是需要做抉择的时候了。", "  choosetext: 你想要把鱼悠悠汤了吃吗？",
            "  eat\n  no\n", "  noeatfish\n", "  black\n", "== scene MiddleFish ==");
    }

    [Fact]
    public void MiddleFishPlaysThroughToRealMiddleFish()
    {
        // MiddleFish adds Sing and Sugar to the actions, so its button row has six entries; its
        // three entrance clicks use the default 2 second wait after the 1.5 second opening.
        string output = Play.Run("MiddleFish", "wait 1.5", Play.Clicks("EntranceMove", 3),
            Play.Action("Talk"), Play.Action("Sing"), Play.Action("Feed"), Play.Action("Grass"),
            Play.Action("Clean"), Play.Action("Sugar"), "click test", Play.Action("Talk"),
            Play.Clicks("Choosetext", 3), "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "  entrancetext: 看着小鱼慢慢长大", "  entrancetext: 你想要做什么？",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n  singbutton\n  sugarbutton\n",
            "  talktext: 稍小鱼悠悠啊，今天你好不好啊？", "  answertext\n",
            "  singtext: 你唱了一曲我爱北京天安门", "  happytext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            "  sugar\n", "  sugartext\n", "  choosebutton\n",
            "  choosetext: 你每天被自己的某种想法困扰着。", "  choosetext: 你要把鱼悠悠杀来吃吗？",
            "  eat\n  no\n", "  noeatfish\n", "  black\n", "== scene RealMiddleFish ==");
    }

    [Fact]
    public void NewLittleFishIsCoveredUntilTheSecondEntranceAndPlaysThroughToRealMiddleFish()
    {
        // The two RawImage (2) parts, each ending in "[", hold it as the last panel shown both
        // before and after the first entrance line.
        string output = Play.Run("NewLittleFish", "wait 1.5", Play.Clicks("EntranceMove", 2),
            Play.Action("Sing"), Play.Action("Talk"), Play.Action("Feed"), Play.Action("Grass"),
            Play.Action("Clean"), Play.Action("Sugar"), "click test", Play.Action("Talk"),
            Play.Clicks("Choosetext", 3), "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "  RawImage (2)\n[", "  entrancetext: 鱼缸很干净，像是没用过一样。",
            "  RawImage (2)\n[",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n  singbutton\n  sugarbutton\n[",
            "  singtext: 你唱了一曲青藏高原", "  happytext\n",
            "  talktext: 跟我一起做运动，脖子扭扭屁股扭扭。", "  answertext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            "  sugar\n", "  sugartext\n", "  choosebutton\n",
            "  choosetext: 你每天被自己的某种想法困扰着。", "  choosetext: 你要把鱼悠悠杀来吃吗？",
            "  eat\n  no\n", "  noeatfish\n", "  black\n", "== scene RealMiddleFish ==");
    }

    [Fact]
    public void RealMiddleFishPlaysThroughToBigFish()
    {
        // Sex is waited out longer than Play.Action, with 2, 2.3, 2.5 and 2 seconds, 8.8 in all,
        // after which sexbutton is expected on screen again.
        string output = Play.Run("RealMiddleFish", "wait 1.5", Play.Clicks("EntranceMove", 3),
            Play.Action("Talk"), Play.Action("Feed"), Play.Action("Grass"), Play.Action("Clean"),
            Play.Action("Write"), "click Sex", "wait 2", "wait 2.3", "wait 2.5", "wait 2",
            "click test", Play.Action("Talk"), Play.Clicks("Choosetext", 3),
            "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "  entrancetext: 而且它已经不是小鱼了", "  entrancetext: 接下来该做什么呢？",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n  writebutton\n  sexbutton\n",
            "  talktext: 中鱼悠悠啊，今天你好不好啊。", "  answertext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            "  writetext: 你给我写日记。", "  writetext: 鱼悠悠鄙视的翻了个白眼。",
            "  sex\n", "  sextext: 尝试配种……", "  sextext: 此鱼看起来好像性冷淡", "  sexbutton\n",
            "  choosebutton\n  image\n  choosetext\n[",
            "  choosetext: 当然不是有意在比对", "  choosetext: 你要吃了它么？",
            "  eat\n  no\n", "  noeatfish\n", "  black\n", "== scene BigFish ==");
    }

    [Fact]
    public void BigFishAsksTwiceAndPlaysThroughToHugeFish()
    {
        // BigFish needs four entrance clicks and four Choosetext clicks, and after chooseagain the
        // second pair of buttons, againeat and againnot, is expected before noeat is clicked.
        string output = Play.Run("BigFish", "wait 1.5", Play.Clicks("EntranceMove", 4),
            Play.Action("Talk"), Play.Action("Feed"), Play.Action("Grass"), Play.Action("Clean"),
            Play.Action("Doll"), "click Sex", "wait 2", "wait 2.3", "wait 2.5", "wait 2",
            "click test", Play.Action("Talk"), Play.Clicks("Choosetext", 4),
            "click chooseagain", "wait 2", "wait 2.3", "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "  entrancetext: 它已经长得很大了", "  entrancetext: 而你懒得去给它买个大点的新鱼缸",
            "  entrancetext: 你有什么想做的事情么？",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n  dollbutton\n  sexbutton\n",
            "  talktext: 大鱼悠悠啊，今天你好不好啊。", "  answertext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            "  doll\n", "  dolltext\n", "  sex\n", "  sextext: 尝试配种……",
            "  sextext: 鱼悠悠已经太大了，把其他鱼都吓跑了", "  choosebutton\n  image\n  choosetext\n[",
            "  choosetext: 想想确实蛮有成就感。", "  choosetext: 而且个头也超过了菜市场里所有的鱼……",
            "  choosetext: 要不要吃了它呢？", "  eat\n  no\n", "  againtext\n", "  againeat\n  againnot\n",
            "  noeatfish\n", "  black\n", "== scene HugeFish ==");
    }

    [Fact]
    public void HugeFishDiesAndEndsInTheEndingsMenu()
    {
        // Seven entrance clicks open HugeFish. After the choice, two Choosetext clicks with waits
        // and a third followed by two 2.5 second waits reach the game-over panels, and five
        // gameovertextMove clicks with 3 second waits, plus a last one and 3.5 seconds, reach
        // EnddingStart.
        string output = Play.Run("HugeFish", "wait 1.5", Play.Clicks("EntranceMove", 7),
            Play.Action("Talk"), Play.Action("Paper"), Play.Action("Feed"), Play.Action("Grass"),
            Play.Action("Clean"), Play.Action("touch"), "click test", Play.Action("Talk"), "wait 2",
            Play.Clicks("Choosetext", 2), "click Choosetext", "wait 2.5", "wait 2.5",
            Play.Clicks("gameovertextMove", 5, 3), "click gameovertextMove", "wait 3.5");
        // Here the music is ads2, and gameovertext, gameoverbutton and newimage are expected on a
        // later screen than gameover alone.
        Play.InOrder(output, "  entrancetext: 令人吃惊，感叹造物主的神奇。", "  entrancetext: 现在要怎么做呢？",
            "  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n  touchbutton\n  paperbutton\n",
            "  talktext: 看看你，怎么肥成这样了。", "  answertext\n",
            "  papertext: 你给鱼悠悠念了一篇关于医药科研获得重大突破的报道", "  happytext\n",
            "  feed\n", "  feedtext\n", "  grass\n", "  grasstext\n", "  clean\n", "  cleantext\n",
            "  touch\n", "  touchtext\n", "  black\n", "  choosebutton\n  image\n  black\n  choosetext\n[",
            "  choosetext: 虽然你也感到十分不妙", "  choosetext: 于是有一天，你回到家后发现……",
            "  playing ads2\n  gameover\n[", "  playing ads2\n  gameover\n  gameovertext\n  gameoverbutton\n  newimage\n",
            "  gameovertext: 死在了满地玻璃渣之中", "  gameovertext: 不管相处了多久。", "  gameovertext: 鱼总有一死。",
            "  gameovertext: 这一天总算是来了。", "  gameovertext: 你也不要太悲伤了。", "== scene EnddingStart ==");
    }

    [Fact]
    public void HugeFishdieGoesStraightToTheChoiceAndEndsInTheEndingsMenu()
    {
        // No entrance or action is clicked: after waits of 0.5 and 1 second the choice screen is
        // expected, then the same Choosetext and gameovertextMove sequence as in HugeFish, with a
        // final 3 second wait.
        string output = Play.Run("HugeFishdie", "wait 0.5", "wait 1", Play.Clicks("Choosetext", 2),
            "click Choosetext", "wait 2.5", "wait 2.5", Play.Clicks("gameovertextMove", 5, 3),
            "click gameovertextMove", "wait 3");
        Play.InOrder(output, "[HugeFishdie]\n  black\n[", "  choosebutton\n  image\n  black\n  choosetext\n[",
            "  choosetext: 虽然你也感到十分不妙", "  choosetext: 于是有一天，你回到家后发现……",
            "  black\n  playing ads\n  gameover\n[", "  gameovertext\n  gameoverbutton\n  newimage\n",
            "  gameovertext: 死在了满地玻璃渣之中", "  gameovertext: 你也不要太悲伤了。", "== scene EnddingStart ==");
    }

    [Theory]
    [InlineData("HugeFish")]
    [InlineData("HugeFishdie")]
    public void RefusingTheHugeFishOnceShowsTheSecondPairOfButtons(string scene)
    {
        // With no earlier step, clicking chooseagain and waiting 4.3 seconds is expected to leave
        // againeat and againnot as the last two panels of the final screen.
        string output = Play.Run(scene, "click chooseagain", "wait 2", "wait 2.3");
        Assert.EndsWith("  againeat\n  againnot\n", output);
    }

    [Fact]
    public void LittleFishShowsTheCaveFirstAndLeavesForFeedLittleFish()
    {
        // Clicks("TextMove", 2, 1.5) gives two clicks, each followed by 1.5 seconds; the screen
        // after 0.5 s is expected to show cave alone.
        string output = Play.Run("LittleFish", "wait 0.5", "wait 1.5", Play.Clicks("TextMove", 2, 1.5));
        Play.InOrder(output, "[LittleFish]\n  cave\n[", "[LittleFish]\n  cave\n  image\n  text1\n  button\n",
            "  text2\n", "== scene FeedLittleFish ==");
    }

    [Theory]
    [InlineData("FeedLittleFish", 4, 10)]
    [InlineData("MiddleFish", 3, 15)]
    [InlineData("NewLittleFish", 2, 15)]
    [InlineData("RealMiddleFish", 3, 11)]
    [InlineData("BigFish", 4, 13)]
    [InlineData("HugeFish", 7, 12)]
    [InlineData("BackLittleFish", 0, 10)]
    public void TheChoiceComesAtTheStagesCountOfActions(string scene, int entrances, int actions)
    {
        // before runs one Feed fewer than the stage's count, and after runs exactly that count,
        // each Feed followed by 6.3 s, the length of Play.Action. For BackLittleFish entrances is
        // 0, so Clicks yields an empty line, which Run skips without printing a screen.
        string before = Play.Run(scene, "wait 1.5", Play.Clicks("EntranceMove", entrances, 3),
            Play.Clicks("Feed", actions - 1, 6.3), "wait 3");
        // The trailing wait 3 gives a last screen on which choosebutton could still appear.
        Assert.DoesNotContain("  choosebutton\n", before);
        string after = Play.Run(scene, "wait 1.5", Play.Clicks("EntranceMove", entrances, 3),
            Play.Clicks("Feed", actions, 6.3), "wait 3");
        Assert.Contains("  choosebutton\n", after);
    }

    [Theory]
    [InlineData("FeedLittleFish", 4, 3, "EatLittleFish")]
    [InlineData("MiddleFish", 3, 3, "EatSmallFish 1")]
    [InlineData("NewLittleFish", 2, 3, "EatSmallFish 1")]
    [InlineData("RealMiddleFish", 3, 3, "EatMiddleFish")]
    [InlineData("BigFish", 4, 4, "EatBigFish")]
    [InlineData("BackLittleFish", 0, 3, "EatLittleFish")]
    [InlineData("BackSmallFish", 3, 3, "EatSmallFish 1")]
    [InlineData("BackMiddleFish", 3, 3, "EatMiddleFish")]
    [InlineData("BackBigFish", 4, 4, "EatBigFish")]
    public void EatingTheFishLeavesForItsMeal(string scene, int entrances, int prompts, string meal)
    {
        // A single Feed after click test is expected to bring the choice; prompts is the number of
        // Choosetext clicks before eat and no appear, four for the big fish and three for the
        // others.
        string output = Play.Run(scene, "wait 1.5", Play.Clicks("EntranceMove", entrances, 3), "click test",
            Play.Clicks("Feed", 1, 6.3), Play.Clicks("Choosetext", prompts), "click eatfish", "wait 1", "wait 1");
        Play.InOrder(output, "  eat\n  no\n", "  black\n", "== scene " + meal + " ==");
    }
}
