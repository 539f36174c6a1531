/*
 * Games are driven from the Vuforia and engine hosts: a book is opened, its page cards are seen,
 * and the models created under the AR camera are then inspected. Shown and Active look up children
 * of the AR camera by path, so Active is false for a path that is missing. Tap projects a model's
 * world position through Camera.main and clicks that pixel, so it needs a main camera in the
 * scene. Stroke reads the material name of a stroke of the zi_ren character, which is how grey
 * (hui) and black (hei) strokes are told apart.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Xunit;

/// <summary>The games: spelling, the interactive "dong"/"qian"/"ti" cards, the quiz, look and write.</summary>
public class GameTests : EngineTest
{
    static Transform Shown(string name)
    {
        return Scene.ARCamera.transform.Find(name);
    }

    static bool Active(string path)
    {
        Transform t = Scene.ARCamera.transform.Find(path);
        return t != null && t.gameObject.activeSelf;
    }

    static void Tap(Transform t)
    {
        Click(Camera.main.WorldToScreenPoint(t.position));
    }

    static string Stroke(string name)
    {
        return Shown("zi_ren/model1/" + name).GetComponent<Renderer>().material.name;
    }

    [Fact]
    public void LetterCardsSpellAListedWordThatLoadsItsModelTapDeletesXClears()
    {
        OpenBook("0002");
        See("c");
        See("a");
        See("t");
        Assert.Equal("cat", Config.pinturesult);
        // The third slot shows the third letter, t.
        Assert.Equal("t", Zimu.Instance.zio3.GetComponent<Image>().overrideSprite.name);
        Assert.NotNull(Shown("cat"));
        // Deleting the second letter turns cat into ct, which is not a listed word, so the cat
        // model is removed.
        Zimu.Instance.zi2Foo();
        Frames(10);
        Assert.Equal("ct", Config.pinturesult);
        Assert.Null(Shown("cat"));
        Assert.False(Zimu.Instance.zio3.activeSelf);
        // zixFoo clears the whole word and hides the clear button.
        Zimu.Instance.zixFoo();
        Assert.Equal("", Config.pinturesult);
        Assert.False(Zimu.Instance.ziox.activeSelf);
    }

    [Fact]
    public void UnlistedWordLoadsNothingOneLetterTapRemovesItLongWordShowsItsLastTen()
    {
        OpenBook("0002");
        Config.pinturesult = "act";
        Mo.Instance.zimuFoo();
        Frames(10);
        Assert.True(Zimu.Instance.zio3.activeSelf);
        // act shows its letters, but since it is not listed, nothing is added under the AR camera.
        Assert.Equal(0, Scene.ARCamera.transform.childCount);

        Config.pinturesult = "a";
        Mo.Instance.zimuFoo();
        Frames(10);
        // With a single letter, tapping its slot leaves an empty word.
        Zimu.Instance.zi1Foo();
        Frames(10);
        Assert.Equal("", Config.pinturesult);
        Assert.False(Zimu.Instance.zio1.activeSelf);

        Config.pinturesult = "catdogcatdog";
        Mo.Instance.zimuFoo();
        Frames(10);
        // A 12-letter word shows only its last ten letters, tdogcatdog, so there is no eleventh
        // slot and slot 1 shows t.
        Assert.True(Zimu.Instance.zio10.activeSelf);
        Assert.False(Zimu.Instance.zio11.activeSelf);
        Assert.Equal("t", Zimu.Instance.zio1.GetComponent<Image>().overrideSprite.name);
        // Slot 1 holds the third letter, so removing it turns catdogcatdog into cadogcatdog.
        Zimu.Instance.zi1Foo();
        Frames(10);
        Assert.Equal("cadogcatdog", Config.pinturesult);
    }

    [Fact]
    public void TwoDongCardsRunAtEachOtherAndMeetResetClearsAndScanningGoesOn()
    {
        OpenBook("0003");
        See("tuzi_dong");
        See("xiaogou_dong");
        // After 40 frames both cards show xiangyu. The x position is then unchanged over 10 more
        // frames, so they have stopped where they met.
        Frames(40);
        Assert.True(Active("tuzi_dong/xiangyu"));
        Assert.True(Active("xiaogou_dong/xiangyu"));
        float x = Shown("tuzi_dong").localPosition.x;
        Frames(10);
        Assert.Equal(x, Shown("tuzi_dong").localPosition.x);
        // Unloading clears the AR camera, and a card seen afterwards still loads.
        Mo.Instance.hudongunloadFoo();
        Frames(1);
        Assert.Equal(0, Scene.ARCamera.transform.childCount);
        See("mama_qian_fu");
        Assert.NotNull(Shown("mama_qian_fu"));
    }

    [Fact]
    public void DongPairMeetsAt25FramesASecondAndAtAnUnevenFrameTime()
    {
        OpenBook("0003");
        // One round uses a steady 0.04 s step (25 frames a second) and one an uneven cycle. 300
        // steps are 12 s in the first case and 75 cycles of 0.121 s, about 9.1 s, in the second.
        foreach (float[] times in new[] { new[] { 0.04f }, new[] { 0.017f, 0.05f, 0.033f, 0.021f } })
        {
            See("tuzi_dong");
            VuforiaHost.See("xiaogou_dong");
            for (int i = 0; i < 300; i++) EngineHost.Step(times[i % times.Length]);
            Assert.True(Active("tuzi_dong/xiangyu"));
            Mo.Instance.hudongunloadFoo();
            // Both cards are lost and two frames pass so the next round starts from nothing.
            VuforiaHost.Lose("tuzi_dong");
            VuforiaHost.Lose("xiaogou_dong");
            Frames(2);
        }
    }

    [Fact]
    public void DongPairRunsInEitherOrderAndOnlyWhenListed()
    {
        OpenBook("0003");
        See("xiaogou_dong");
        See("tuzi_dong");
        Frames(40);
        Assert.True(Active("tuzi_dong/xiangyu"));
        // Seen in the other order, the pair still meets, and tuzi ends left of the centre.
        Assert.True(Shown("tuzi_dong").localPosition.x < 0);
        Mo.Instance.hudongunloadFoo();
        // Emptying the book's word list leaves the pair unlisted, so tuzi only runs (pao) and
        // stays at x = -300.
        PlayerPrefs.SetString("shanghaixianjianbook0003txt", "");
        VuforiaHost.Lose("tuzi_dong");
        VuforiaHost.Lose("xiaogou_dong");
        See("tuzi_dong");
        See("xiaogou_dong");
        Assert.True(Active("tuzi_dong/pao"));
        Assert.Equal(-300f, Shown("tuzi_dong").localPosition.x);
    }

    [Fact]
    public void QianAndTiParentsShowTheirChildCardsInEitherOrder()
    {
        OpenBook("0003");
        See("baobao_qian_zi");
        // Seen alone, the child card shows its own model under its trackable. Once the parent is
        // seen, the child model appears under the parent and the lone one is hidden.
        Transform alone = VuforiaHost.FindTrackable("baobao_qian_zi").transform.Find("baobao_qian_zi");
        Assert.True(alone.gameObject.activeSelf);
        See("mama_qian_fu");
        Assert.True(Active("mama_qian_fu/baobao_qian_zi"));
        Assert.False(alone.gameObject.activeSelf);
        Mo.Instance.hudongunloadFoo();
        See("shu_ti_fu");
        See("ye_ti_zi");
        Transform shu = VuforiaHost.FindTrackable("shu_ti_fu").transform.Find("shu_ti_fu");
        Assert.True(shu.Find("ye_ti_zi").gameObject.activeSelf);
        Mo.Instance.hudongunloadFoo();
        VuforiaHost.Lose("shu_ti_fu");
        VuforiaHost.Lose("ye_ti_zi");
        Frames(2);
        // The ti pair is repeated in reverse order after both cards are lost.
        See("ye_ti_zi");
        See("shu_ti_fu");
        shu = VuforiaHost.FindTrackable("shu_ti_fu").transform.Find("shu_ti_fu");
        Assert.True(shu.Find("ye_ti_zi").gameObject.activeSelf);
    }

    [Fact]
    public void QuizQuestionComesToTheCameraRightAnswerPlaysAndNextPageRemovesIt()
    {
        OpenBook("0001");
        See("game_fruit");
        Transform apple = Shown("game_fruit/apple");
        // The right answer plays dui and swaps model1 for model2.
        Tap(apple);
        Assert.Equal("dui", Modelsound.Instance.GetComponent<AudioSource>().clip.name);
        Assert.True(apple.Find("model2").gameObject.activeSelf);
        Assert.False(apple.Find("model1").gameObject.activeSelf);
        VuforiaHost.Lose("game_fruit");
        // Losing the quiz card and seeing another page removes the quiz.
        See("apple");
        Assert.Null(Shown("game_fruit"));
    }

    [Fact]
    public void WrongAnswerPlaysItsErrorAndShowsModel3()
    {
        OpenBook("0001");
        See("game_fruit");
        Transform banana = Shown("game_fruit/banana");
        Tap(banana);
        Assert.Equal("cuo", Modelsound.Instance.GetComponent<AudioSource>().clip.name);
        Assert.True(banana.Find("model3").gameObject.activeSelf);
        Assert.False(banana.Find("model2").gameObject.activeSelf);
    }

    [Fact]
    public void CharacterSlotOpensLookThatBlackensStrokesInOrderAndWrite()
    {
        OpenBook("0001");
        See("zi_ren");
        Assert.True(Mo.Instance.kankan.activeSelf);
        Assert.True(Mo.Instance.xiexie.activeSelf);
        Mo.Instance.kankanFoo();
        // Look blackens strokes in turn: at 55 frames pie is black and na still grey, and by 105
        // frames na is black too.
        Frames(55);
        Assert.Equal("hei", Stroke("pie"));
        Assert.Equal("hui", Stroke("na"));
        Frames(50);
        Assert.Equal("hei", Stroke("na"));
        // Write mode turns the strokes grey again, and tapping pie blackens only pie.
        Mo.Instance.xiexieFoo();
        Tap(Shown("zi_ren/model1/pie"));
        Assert.Equal("hei", Stroke("pie"));
        Assert.Equal("hui", Stroke("na"));
    }

    [Fact]
    public void StrokeTappedOutOfOrderStaysGreyAndNextPageClosesTheCharacter()
    {
        OpenBook("0001");
        See("zi_ren");
        Mo.Instance.xiexieFoo();
        // Tapping na before pie is out of order, so it stays grey. After pie has been tapped, the
        // same tap on na turns it black.
        Tap(Shown("zi_ren/model1/na"));
        Assert.Equal("hui", Stroke("na"));
        Tap(Shown("zi_ren/model1/pie"));
        Tap(Shown("zi_ren/model1/na"));
        Assert.Equal("hei", Stroke("na"));
        VuforiaHost.Lose("zi_ren");
        // Seeing another page closes the character along with its look button.
        See("apple");
        Assert.Null(Shown("zi_ren"));
        Assert.False(Mo.Instance.kankan.activeSelf);
    }
}
