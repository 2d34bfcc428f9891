/*
 * Plays whole scenes through Play.Run and matches the printed screens: the meal scenes, the title
 * buttons, quitting, the revisit scenes and the endings menu. Most checks use Play.InOrder, so a
 * part that ends in "[" or in a scene header pins that nothing else is shown after it on that
 * screen.
 */
using Xunit;

public class SceneTests
{
    [Fact]
    public void EatLittleFishCooksAndReturnsToStartLittle()
    {
        // Each command prints one screen, and an early screen is expected to show only startbutton
        // and starttext, before TextMove is clicked.
        string output = Play.Run("EatLittleFish", "wait 0.5", "click TextMove", "wait 2", "wait 3", "wait 1.5",
            "click TextMove2", "wait 2", "wait 3", "wait 1.5");
        // The parts follow the meal in order: the first starttext line, the canvas with ads
        // playing, the second text, RawImage (3) and at last the load of Start little.
        Play.InOrder(output, "[EatLittleFish]\n  startbutton\n  starttext\n[",
            "  starttext: 于是你把鱼悠悠拎了起来，下了锅。", "  canvas\n  playing ads\n",
            "  button2\n  text2\n  playing ads\n", "  text2: 你吃完之后。虽然没有饱。",
            "  RawImage (3)\n", "== scene Start little ==");
    }

    [Fact]
    public void EatSmallFishTakesTwoClicksToCloseAndReturnsToStartSmall()
    {
        // Play.Clicks("TextMove2", 2) expands to click TextMove2 and wait 2, twice; the later
        // waits of 3 and 1.5 seconds leave time for RawImage (3) and the load of StartSmall.
        string output = Play.Run("EatSmallFish 1", "wait 0.5", "click TextMove", "wait 2", "wait 4.5",
            Play.Clicks("TextMove2", 2), "wait 3", "wait 1.5");
        Play.InOrder(output, "  starttext: 于是你把洗了洗煎锅", "  canvas\n  image\n  button2\n  text2\n  playing ads\n",
            "  text2: 如果有一个妹子在旁边的话，看到这份煎鱼。", "  text2: 你吃完了煎鱼之后",
            "  RawImage (3)\n", "== scene StartSmall ==");
    }

    [Fact]
    public void EatMiddleFishTakesThreeClicksToCloseAndReturnsToStartMiddle()
    {
        string output = Play.Run("EatMiddleFish", "wait 0.5", "click TextMove", "wait 2", "wait 4.5",
            Play.Clicks("TextMove2", 3), "wait 3", "wait 1.5");
        Play.InOrder(output, "  starttext: 你把鱼悠悠扔进了蒸锅里", "  text2: 香味扑鼻中",
            "  text2: 恰到好处的调味汁", "  text2: 你吃完了清蒸鱼之后", "  RawImage (3)\n", "== scene StartMiddle ==");
    }

    [Fact]
    public void EatBigFishTakesTwoOpeningAndFiveEatingClicksAndReturnsToStartBig()
    {
        // TextMove is clicked twice, each time followed by wait 2, before the 4.5 second wait;
        // then the five TextMove2 clicks are expected to bring five text2 lines in turn.
        string output = Play.Run("EatBigFish", "wait 0.5", Play.Clicks("TextMove", 2), "wait 4.5",
            Play.Clicks("TextMove2", 5), "wait 3", "wait 1.5");
        Play.InOrder(output, "  starttext: 个头太大，连蒸锅都装不下了呢。", "  starttext: 把鱼悠悠煲了鱼汤。",
            "  canvas\n  image\n  button2\n  text2\n  playing ads\n", "  text2: 简单的配料", "  text2: 尝了第一口之后",
            "  text2: 你如果看到了，会笑吗？", "  text2: 简直不敢想象鱼汤喝完的以后", "  text2: 洗锅的水和吃剩的鱼骨",
            "  RawImage (3)\n", "== scene StartBig ==");
    }

    [Theory]
    [InlineData("Start little", "StartGame", "FeedLittleFish")]
    [InlineData("StartSmall", "BackToLittle", "BackLittleFish")]
    [InlineData("StartMiddle", "BackToSmall", "BackSmallFish")]
    [InlineData("StartBig", "BackToMiddle", "BackMiddleFish")]
    [InlineData("Start little", "BackToBig", "BackBigFish")]
    public void TitleButtonsShowTheCanvasAndLoadTheirScene(string title, string button, string scene)
    {
        // Every title scene holds the same class in Program's scene map, so BackToBig can be tried
        // from Start little; the screen after the click is expected to show canvas first.
        string output = Play.Run(title, "wait 1", "click " + button, "wait 1.5", "wait 0.5");
        Play.InOrder(output, "[" + title + "]\n  canvas\n", "== scene " + scene + " ==");
    }

    [Fact]
    public void ExitGameLogsAndEndsTheRun()
    {
        string output = Play.Run("StartBig", "click ExitGame", "click StartGame", "wait 2");
        // Equal, not InOrder: once Application.Quit is called, Run prints no screen and reads no
        // further line, so click StartGame and wait 2 leave nothing after the logged line.
        Assert.Equal("== scene StartBig ==\nexit!!\n", output);
    }

    [Fact]
    public void BackLittleFishOpensOnItsActionsAndSparingLeavesForMiddleFish()
    {
        // After click noeat, the three one-second waits are expected to cover noeatfish, pink and
        // then the load of MiddleFish.
        string output = Play.Run("BackLittleFish", "wait 0.5", "click test", Play.Action("Feed"),
            Play.Clicks("Choosetext", 3), "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "[BackLittleFish]\n  foodbutton\n  glassbutton\n  cleanbutton\n  talkbutton\n[",
            "  feed\n", "  feedtext\n", "  choosebutton\n", "  choosetext: 现在是需要做抉择的时候了。",
            "  choosetext: 你想要把鱼悠悠汤了吃吗？", "  eat\n  no\n", "  noeatfish\n", "  pink\n", "== scene MiddleFish ==");
    }

    [Theory]
    [InlineData("BackSmallFish", 3, "  entrancetext: 你想要做什么？", "RealMiddleFish")]
    [InlineData("BackMiddleFish", 3, "  entrancetext: 接下来该做什么呢？", "BigFish")]
    public void RevisitsOpenOnTheirIntroAndSparingLeavesForTheNextStage(string scene, int entrances, string last, string next)
    {
        string output = Play.Run(scene, "wait 1.5", Play.Clicks("EntranceMove", entrances, 3), "click test",
            Play.Action("Feed"), Play.Clicks("Choosetext", 3), "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "[" + scene + "]\n  entrancebutton\n  image\n  entrancetext\n[", last,
            "  foodbutton\n", "  feed\n", "  choosebutton\n", "  eat\n  no\n", "  noeatfish\n", "  black\n",
            "== scene " + next + " ==");
    }

    [Fact]
    public void BackBigFishOpensOnItsIntroAndAsksAgainBeforeSparingLeavesForHugeFish()
    {
        string output = Play.Run("BackBigFish", "wait 1.5", Play.Clicks("EntranceMove", 4, 3), "click test",
            Play.Action("Feed"), Play.Clicks("Choosetext", 4), "click chooseagain", "wait 2", "wait 2.3",
            "click noeat", "wait 1", "wait 1", "wait 1");
        Play.InOrder(output, "[BackBigFish]\n  entrancebutton\n  image\n  entrancetext\n[",
            "  entrancetext: 你有什么想做的事情么？", "  foodbutton\n", "  feed\n", "  choosebutton\n",
            "  choosetext: 要不要吃了它呢？", "  eat\n  no\n", "  againtext\n", "  againeat\n  againnot\n",
            "  noeatfish\n", "  black\n", "== scene HugeFish ==");
    }

    [Fact]
    public void EndingControlerLeavesForTheEndingsMenuOnlyOnceAnEndingIsMarked()
    {
        // HugeFish holds two classes on its stage object and click sends the message to both;
        // three HugeFish screens before the header mean only the last startchange, after
        // enddingcount, loads EnddingStart.
        string output = Play.Run("HugeFish", "click startchange", "wait 1", "click enddingcount", "click startchange");
        Play.InOrder(output, "[HugeFish]", "[HugeFish]", "[HugeFish]", "== scene EnddingStart ==");
    }

    [Fact]
    public void EndingsMenuSwapsStageButtonsForMealButtonsAndBack()
    {
        string stages = "  startbutton\n  startbutton (1)\n  startbutton (2)\n  startbutton (3)\n  startbutton (4)\n";
        string meals = "  eatfishbutton\n  eatfishbutton (1)\n  eatfishbutton (2)\n  eatfishbutton (3)\n  eatfishbutton (4)\n";
        // The expected screens alternate: stage buttons, then eatbutton added, meal buttons after
        // toucheatbutton, noeatbutton added, then stage buttons again after noeatfish.
        string output = Play.Run("EnddingStart", "wait 2.5", "wait 5", "click toucheatbutton", "wait 2",
            "wait 6", "click noeatfish", "wait 1.5", "wait 6");
        Play.InOrder(output, "[EnddingStart]\n" + stages + "[", "[EnddingStart]\n" + stages + "  eatbutton\n[",
            "[EnddingStart]\n" + meals + "[", "[EnddingStart]\n" + meals + "  noeatbutton\n[",
            "[EnddingStart]\n" + stages + "[", "[EnddingStart]\n" + stages + "  eatbutton\n");
    }

    [Theory]
    [InlineData("startagain", "FeedLittleFish")]
    [InlineData("feedsmallfish", "MiddleFish")]
    [InlineData("feedmiddlefish", "RealMiddleFish")]
    [InlineData("feedbigfish", "BigFish")]
    [InlineData("feedhugfish", "HugeFish")]
    [InlineData("eatlittlefish", "EatLittleFish")]
    [InlineData("eatsmallfish", "EatSmallFish 1")]
    [InlineData("eatmiddlefish", "EatMiddleFish")]
    [InlineData("eatbigfish", "EatBigFish")]
    [InlineData("hugefishdie", "HugeFishdie")]
    public void EndingsMenuButtonsLoadTheirScene(string button, string scene)
    {
        string output = Play.Run("EnddingStart", "wait 7.5", "click " + button);
        // The header follows eatbutton at once, so the click loaded the scene within its own
        // frame, before any screen was printed for it.
        Assert.Contains("  eatbutton\n== scene " + scene + " ==\n[" + scene + "]\n", output);
    }
}
