/*
 * Lesson, practice and video screens are driven through the running app. OpenLesson scans the
 * sample book and shows the camera a lesson page; OpenPractice opens a character's practice page
 * straight from its tile call. Strokes are traced either through real mouse input over three
 * frames (Trace) or by calling the practice page's down, move and up handlers directly. Saved
 * gives the file path a video part is stored under, which is compared with Handheld.played to
 * check what was played and in which order.
 */
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

public class LessonTests : EngineTest
{
    /// <summary>
    /// The centre of a 1920 by 1080 screen, where the practice character is expected to sit.
    /// </summary>
    static readonly Vector3 Middle = new Vector3(960, 540, 0);

    /// <summary>The app started, the sample book opened, the camera on a lesson page.</summary>
    static Tongyi OpenLesson(string page)
    {
        StartApp();
        Mo.Instance.erweimaobj.GetComponent<erweima>().saomiaoFoo("shanghaixianjianbook0001");
        // 40 frames to load the scanned book, then 10 for the seen page to open its lesson.
        Frames(40);
        VuforiaHost.See(page);
        Frames(10);
        return Mo.Instance.tongyiobj.GetComponent<Tongyi>();
    }

    /// <summary>The practice page of a character as its lesson tile opens it.</summary>
    static Xiezimain OpenPractice(string zi)
    {
        StartApp();
        Mo.Instance.tongyiModelZiDemo(zi);
        Frames(1);
        return Xiezimain.Instance;
    }

    /// <summary>
    /// Press, move and release each fall in their own frame, so the app sees a down, a move and an
    /// up as it would during a drag.
    /// </summary>
    static void Trace(Vector3 from, Vector3 to)
    {
        EngineHost.SetMouse(from);
        EngineHost.MouseDown(0);
        Frames(1);
        EngineHost.SetMouse(to);
        Frames(1);
        EngineHost.MouseUp(0);
        Frames(1);
    }

    /// <summary>
    /// The file a video part is stored as: Saved("ld") is ld.mp4 in the persistent data folder.
    /// </summary>
    static string Saved(string part) { return Path.Combine(Application.persistentDataPath, part + ".mp4"); }

    [Fact]
    public void LessonPageOpensTheLessonScreenOnItsPageWithPanelsAndClose()
    {
        Tongyi ty = OpenLesson("tongyi_three");
        ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
        Assert.True(ty.p3.activeSelf && !ty.p1.activeSelf && !ty.zzz.activeSelf);
        // The object tracker is stopped while the lesson screen is open, and closing the lesson
        // must start it again.
        Assert.False(tracker.IsActive);
        ty.pageFoo2();
        Assert.True(ty.p2.activeSelf && !ty.p3.activeSelf);
        ty.openGushiFoo();
        Assert.True(ty.gushi.activeSelf);
        ty.closeGushiFoo();
        ty.openShitiFoo();
        Assert.True(ty.shiti.activeSelf && !ty.gushi.activeSelf);
        ty.closeShitiFoo();
        Mo.Instance.closeTongyiFoo();
        Assert.False(ty.gameObject.activeSelf || ty.shiti.activeSelf);
        Assert.True(tracker.IsActive);
    }

    [Fact]
    public void LessonTilesOpenThePracticePageTheArModelTheAudioAndTheVideo()
    {
        Handheld.played.Clear();
        Tongyi ty = OpenLesson("tongyi_one");
        ty.p1.GetComponent<Tongyi23>().ziFoo1();
        Frames(1);
        Assert.False(ty.gameObject.activeSelf);
        // The character tile hides the lesson and puts a clone of liu under Canvas/soundimg.
        Assert.Equal("liu(Clone)", GameObject.Find("Canvas/soundimg").transform.GetChild(0).name);
        Xiezimain.Instance.closeZiFoo();
        ty.p1.GetComponent<Tongyi23>().ziRjylFoo();
        Frames(1);
        // The AR model is placed under the main camera, 1300 ahead and 100 down, and closing it
        // destroys it.
        Assert.Equal(new Vector3(0, -100, 1300), Camera.main.transform.Find("rjyl").localPosition);
        Mo.Instance.closeTongyiModelFoo();
        Frames(1);
        Assert.Null(GameObject.Find("rjyl"));
        Tongyi55 p3 = ty.p3.GetComponent<Tongyi55>();
        AudioSource narration = Modelsound.Instance.GetComponent<AudioSource>();
        p3.openMp3Foo();
        Assert.True(p3.mp3bg.activeSelf && narration.isPlaying && narration.clip == p3.mp3);
        p3.closeFoo();
        Assert.False(p3.mp3bg.activeSelf || narration.isPlaying);
        p3.openMp4LdFoo();
        Frames(2);
        // Handheld.played was cleared at the start, so the ld part must be the only file played.
        Assert.Equal(new[] { Saved("ld") }, Handheld.played);
    }

    [Fact]
    public void PracticePageIsLaidOutDrawsItsStrokesTracesInOrderAndCloses()
    {
        Tongyi ty = OpenLesson("tongyi_one");
        ty.p1.GetComponent<Tongyi23>().ziFoo2();
        Frames(1);
        Xiezimain x = Xiezimain.Instance;
        Assert.Equal(Middle, x.zi2.transform.position);
        // The practice character is centred in a 999 by 999 box.
        Assert.Equal(new Vector2(999, 999), x.rzizi2.sizeDelta);
        x.kanFoo();
        Frames(80);
        Assert.False(x.zi1.activeSelf || x.zi2.activeSelf);
        // After look (80 frames), both frames are hidden and zizi2 holds one mark per point of
        // stroke 2.
        Assert.Equal(XieziConfig.zix2.Count, x.zizi2.transform.childCount);
        x.xieFoo();
        Frames(1);
        Assert.True(x.zi1.activeSelf && x.zi2.activeSelf);
        Assert.Equal(0, x.zizi1.transform.childCount);
        // In write mode, a 40-pixel drag to the right from the centre traces stroke 1, so currbi
        // moves to 2 and zizi1 gets two marks.
        Trace(Middle, Middle + new Vector3(40, 0, 0));
        Assert.Equal(2, x.currbi);
        Assert.Equal(2, x.zizi1.transform.childCount);
        x.openNeirongFoo();
        x.openLishiFoo();
        Assert.True(x.neirongobj.activeSelf && x.lishiallobj.activeSelf);
        x.closeLishiFoo();
        x.closeNeirongFoo();
        Assert.False(x.neirongobj.activeSelf || x.lishiallobj.activeSelf);
        x.closeZiFoo();
        Frames(1);
        Assert.True(ty.gameObject.activeSelf);
        // Closing the practice page shows the lesson again and empties Canvas/soundimg.
        Assert.Equal(0, GameObject.Find("Canvas/soundimg").transform.childCount);
    }

    [Fact]
    public void StoryVideoIsDownloadedOnceAndPlayedEachTime()
    {
        Handheld.played.Clear();
        Xiezimain x = OpenPractice("jian");
        x.openMp4ChengyuFoo();
        Frames(2);
        Assert.False(CamFoo.Instance.downbookimg.activeSelf);
        long size = new FileInfo(Saved("chengyu")).Length;
        // Four bytes are appended to the saved video. The second open must leave it at exactly
        // size + 4, meaning no new download, and must play the same file again.
        File.AppendAllText(Saved("chengyu"), "kept");
        x.openMp4ChengyuFoo();
        Frames(2);
        Assert.Equal(size + 4, new FileInfo(Saved("chengyu")).Length);
        Assert.Equal(new[] { Saved("chengyu"), Saved("chengyu") }, Handheld.played);
    }

    [Fact]
    public void FirstStartCreatesTheDataSetsOnceAndTheTitleShowsItsText()
    {
        StartApp();
        ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker>();
        // With the tracker stopped, startFoo leaves both firststartboo and the tracker off. Once
        // the tracker has been started by hand, another call must leave it running.
        CamFoo.Instance.startFoo();
        Assert.False(Config.firststartboo || tracker.IsActive);
        tracker.Start();
        CamFoo.Instance.startFoo();
        Assert.True(tracker.IsActive);
        CamFoo.Instance.tempFoo("识别成功");
        Assert.True(Mo.Instance.titleobj.activeSelf);
        Assert.Equal("识别成功", CamFoo.Instance.txt.text);
    }

    [Fact]
    public void StrokesTracedOutOfOrderLeaveNoMarkAndKeepTheStrokeToTrace()
    {
        Xiezimain x = OpenPractice("ba");
        // The handlers are called directly with a 30-pixel move to the right, which is not
        // accepted for stroke 1 of ba: currbi stays 1 and no mark is left.
        x.OnDwonFoo("zi2", x.zi2, 960, 540);
        x.OnMoveFoo("zi2", x.zi2, 990, 540);
        x.OnUpFoo();
        Assert.Equal(1, x.currbi);
        Assert.Equal(0, x.zizi2.transform.childCount);
        // A 40-pixel drag down from the centre is accepted, and currbi becomes 2.
        Trace(Middle, Middle + new Vector3(0, 40, 0));
        Assert.Equal(2, x.currbi);
        // stroke 1 is still being drawn over its frame: a press there now is out of order
        Trace(Middle, Middle + new Vector3(0, 40, 0));
        Assert.Equal(2, x.currbi);
        Assert.True(x.zi1.activeSelf);
        // 60 frames later stroke 1 has finished drawing and zi1 hides, so the same drag now counts
        // for stroke 2 and still leaves no mark on zizi2.
        Frames(60);
        Assert.False(x.zi1.activeSelf);
        Assert.Equal(0, x.zizi2.transform.childCount);
        Trace(Middle, Middle + new Vector3(0, 40, 0));
        Assert.Equal(3, x.currbi);
    }

    [Fact]
    public void StrokeDataWithSeveralStrokesGivesEachStrokeItsPointsAndLookDrawsThemInTurn()
    {
        Xiezimain x = OpenPractice("shi");
        // Stroke count, then the x and y lists of each stroke. Stroke 1 runs from (0,0) to (100,0)
        // and becomes x = 0, 20, 40, 60, 80, 100. Stroke 2 runs (50,0), (50,45), (90,45) and also
        // becomes six points.
        x.json = "bi:2=x:0,100=y:0,0=x:50,50,90=y:0,45,45";
        x.Loadjson();
        Assert.Equal(2, XieziConfig.allbi);
        Assert.Equal(new float[] { 0, 20, 40, 60, 80, 100 }, XieziConfig.zix1.ToArray(typeof(float)));
        Assert.Equal(new float[] { 0, 0, 0, 0, 0, 0 }, XieziConfig.ziy1.ToArray(typeof(float)));
        Assert.Equal(new float[] { 50, 50, 50, 50, 70, 90 }, XieziConfig.zix2.ToArray(typeof(float)));
        Assert.Equal(new float[] { 0, 20, 45, 45, 45, 45 }, XieziConfig.ziy2.ToArray(typeof(float)));
        x.kanFoo();
        Frames(5);
        // After 5 frames stroke 1 has 5 of its marks. After 10 more, both strokes show all 6.
        Assert.Equal(5, x.zizi1.transform.childCount);
        Assert.Equal(0, x.zizi2.transform.childCount);
        Frames(10);
        Assert.Equal(6, x.zizi1.transform.childCount);
        Assert.Equal(6, x.zizi2.transform.childCount);
        x.json = "bi:1=x:0,0=y:0,30";
        x.Loadjson();
        // A one-stroke reload gives stroke 1 the points (0,0) and (0,30), while stroke 2 still
        // holds its six x values from before.
        Assert.Equal(new float[] { 0, 0 }, XieziConfig.zix1.ToArray(typeof(float)));
        Assert.Equal(6, XieziConfig.zix2.Count);
    }

    [Fact]
    public void VideoOfSeveralPartsDownloadsOnlyTheMissingPartsThenPlaysThemAllInOrder()
    {
        StartApp();
        // The loop runs twice, keeping outro and then intro. Each time only the missing part is
        // fetched, the kept file keeps its content, both play in intro then outro order, and
        // tuokaboo is cleared.
        foreach (string kept in new[] { "outro", "intro" })
        {
            Handheld.played.Clear();
            foreach (string part in new[] { "intro", "outro" }) File.Delete(Saved(part));
            File.WriteAllText(Saved(kept), "kept");
            ModelsManager.tuokaboo = true;
            Mo.Instance.ismp4("m-intro-outro");
            Frames(3);
            Assert.Equal(new[] { Saved("intro"), Saved("outro") }, Handheld.played);
            Assert.Equal("kept", File.ReadAllText(Saved(kept)));
            Assert.False(ModelsManager.tuokaboo);
        }
    }

    [Fact]
    public void AVideoPartTheServerLacksShowsTheNetworkErrorAndIsNeitherSavedNorPlayed()
    {
        OpenBook("0002");
        Mo.Instance.inputBookFoo("1001");
        // With book 0002 open, code 1001 asks for an intro part the server lacks: neterror shows,
        // and nothing is saved or played.
        Frames(3);
        Assert.True(Mo.Instance.neterror.activeSelf);
        Assert.False(File.Exists(Saved("intro")));
        Assert.Empty(Handheld.played);
    }
}
