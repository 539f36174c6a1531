/*
 * Runs the scanning flow of book "0001" through small helpers. OpenBook loads the book and runs 50
 * frames, then puts every trackable at z 10. See, Lose, Tap, Click and Hold raise found and lost
 * events and pointer input. Narration reads the clip that Modelsound's AudioSource is playing.
 * Each fact then checks models, narration, transforms, the AR camera and tracker state, or the
 * game server log.
 */
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>Scanning pages (jobs 14-22) in the sample book 0001, as the start runs them: a page
/// found and lost, the zoom and turn buttons, the language buttons, each model kind, the slide
/// sequences, the animator behaviours, the index mode and the music panel.</summary>
public class ScanTests : EngineTest
{
    /// <summary>
    /// Shorthand for the Mo singleton, which the language and index-mode calls go through.
    /// </summary>
    static Mo mo { get { return Mo.Instance; } }

    static void OpenBook()
    {
        OpenBook("0001");
        // The trackables are moved only after these frames, so every trackable that exists by then
        // is placed in view.
        Frames(50);
        // the book held in front of the camera
        foreach (TrackableBehaviour tb in TrackerManager.Instance.GetStateManager().GetTrackableBehaviours())
            tb.transform.position = new Vector3(0, 0, 10);
    }

    static void Lose(string page)
    {
        VuforiaHost.Lose(page);
        // Two frames let the lost handlers remove or reparent the model before the caller asserts.
        Frames(2);
    }

    static string Narration
    {
        get
        {
            AudioSource a = Modelsound.Instance.GetComponent<AudioSource>();
            // A stopped source reads as "none" even if a clip is still assigned, so asserting
            // "none" checks that the narration stopped.
            return a.isPlaying ? a.clip.name : "none";
        }
    }

    /// <summary>A turn or zoom button of the bottom row held down for n frames, then released.</summary>
    static void Hold(string button, int n)
    {
        // The button's transform position is used as the mouse position.
        EngineHost.SetMouse(GameObject.Find("Canvas/turnbuttons/" + button).transform.position);
        EngineHost.MouseDown(0);
        Frames(n);
        EngineHost.MouseUp(0);
        // An extra frame after release lets the release be read before the caller asserts.
        Frames(1);
    }

    static void Tap(GameObject g)
    {
        // Projects the object's pivot through Camera.main, so the click lands wherever the model
        // currently shows.
        Click(Camera.main.WorldToScreenPoint(g.transform.position));
    }

    /// <summary>Turned about its up axis alone, as the turn buttons turn a model.</summary>
    static bool TurnedAboutUp(Transform model)
    {
        // Up must stay within 0.001 and forward must move more than 0.01. A 90° turn about y sends
        // forward to (1,0,0), a distance of about 1.41, and passes. An untouched model or a tilted
        // one fails.
        return Vector3.Distance(model.localRotation * Vector3.up, Vector3.up) < 0.001f
            && Vector3.Distance(model.localRotation * Vector3.forward, Vector3.forward) > 0.01f;
    }

    static bool Shown(GameObject model, string path)
    {
        // A missing path makes Find return null and the property access throw, so a renamed child
        // fails loudly rather than reading as hidden.
        return model.transform.Find(path).gameObject.activeSelf;
    }

    [Fact]
    public void PageFoundPutsItsModelOnThePagePlaysItAndCountsTheScan()
    {
        OpenBook();
        // The trackable is moved before See so that the model's world position can be compared
        // with (1,2,10).
        VuforiaHost.FindTrackable("apple").transform.position = new Vector3(1, 2, 10);
        GameObject apple = See("apple");
        Assert.Equal(new Vector3(1, 2, 10), apple.transform.position);
        Assert.Equal("apple_zh", Narration);
        // The log is read under its own lock. It needs one request to tongjiinpbookall.php that
        // carries photoname=apple.
        lock (GameServer.Log) Assert.Contains(GameServer.Log, l => l.Contains("tongjiinpbookall.php") && l.Contains("photoname=apple"));
    }

    [Fact]
    public void PageLostStopsTheNarrationAndRemovesTheModelButADraggedOneGoesUnderTheCamera()
    {
        OpenBook();
        See("apple");
        Lose("apple");
        Assert.Null(Model("apple"));
        Assert.Equal("none", Narration);
        See("tuoji_car");
        Lose("tuoji_car");
        // The dragged car is not destroyed on lost; it is expected under the main camera at local
        // (0,-100,1300).
        Transform car = Camera.main.transform.Find("tuoji_car");
        Assert.Equal(new Vector3(0, -100, 1300), car.localPosition);
    }

    [Fact]
    public void LanguageButtonsReplayTheShownModelInTheOtherLanguage()
    {
        OpenBook();
        See("apple");
        mo.Playying();
        Assert.Equal("apple_en", Narration);
        mo.Playzhong();
        Assert.Equal("apple_zh", Narration);
    }

    [Fact]
    public void EachModelKindSpeaksOnItsPageAndAnswersATapAndTheTurnAndShrinkButtons()
    {
        OpenBook();
        // page, narration when found, after a tap (Playsoundd and Playsoundwu take no tap)
        string[,] kinds = {
            { "apple", "apple_zh", "apple_tap" }, { "clock", "clock", "clock" }, { "duck", "duck_zh", "duck_tap" },
            { "pig", "pig_hello", "pig_tap" }, { "frog", "frog", "frog_tap" }, { "tuoji_car", "car", "car" } };
        for (int i = 0; i < kinds.GetLength(0); i++)
        {
            GameObject model = See(kinds[i, 0]);
            Assert.Equal(kinds[i, 1], Narration);
            Tap(model);
            Assert.Equal(kinds[i, 2], Narration);
            // Five frames on "btn" must turn the model's first child about its up axis only.
            Hold("btn", 5);
            // Playsoundd's Update reads no turn command
            Assert.True(kinds[i, 0] == "clock" || TurnedAboutUp(model.transform.GetChild(0)), kinds[i, 0]);
            // After 120 frames of shrinking the scale must still be positive, so shrinking stops
            // above zero.
            Hold("btnxiao", 120);
            Assert.True(model.transform.GetChild(0).localScale.x > 0f, kinds[i, 0]);
            Lose(kinds[i, 0]);
        }
    }

    [Fact]
    public void EachSlideSequenceAdvancesOnItsTimeShrinksOnTheButtonAndGoesBackOnATap()
    {
        OpenBook();
        foreach (string page in new[] { "flower", "tree", "boat", "house", "gif_dance" })
        {
            GameObject model = See(page);
            // A hundred frames let the timed sequence reach the child whose name ends in "2".
            Frames(100);
            Transform second = model.GetComponentsInChildren<Transform>().First(t => t.name.EndsWith("2"));
            Assert.True(second.gameObject.activeSelf, page);
            // A one-frame hold of "btnsxiao" must shrink the slide parent below 1.
            Hold("btnsxiao", 1);
            Assert.True(second.parent.localScale.x < 1f, page);
            Hold("btn", 5);
            Assert.True(TurnedAboutUp(second.parent), page);
            // A tap on the second slide goes back and hides it.
            Tap(second.gameObject);
            Assert.False(second.gameObject.activeSelf, page);
            UniGifTexture gif = model.GetComponentInChildren<UniGifTexture>();
            // Pages without a UniGifTexture pass here; on pages with one, it must still be
            // playing.
            Assert.True(gif == null || gif.isPlaying);
            Lose(page);
        }
    }

    [Fact]
    public void AnimatorStatesPlayTheirNarrationAndATapMovesOn()
    {
        OpenBook();
        GameObject bee = See("bee");
        Assert.Equal("bee_zh", Narration);
        Tap(bee.transform.Find("mifeng").gameObject);
        Assert.Equal("bee_fly", Narration);
        // The tap on "mifeng" is also expected to set Config.lizi1.
        Assert.True(Config.lizi1);
    }

    [Fact]
    public void IndexModelFliesTheCameraToATappedPlaceAndClosesBackToScanning()
    {
        OpenBook();
        // The host is called directly, with 30 frames of its own. Index mode then hides the AR
        // camera and stops the object tracker.
        VuforiaHost.See("index_map");
        Frames(30);
        Transform fly = GameObject.Find("fly").transform;
        Assert.False(Scene.ARCamera.activeSelf);
        Assert.False(TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive);
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Frames(10);
        // a tap on the way (the model has one target) starts the flight again from the start
        float near = Vector3.Distance(fly.Find("cam").position, fly.Find("house/door").position);
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        // A larger distance than the one measured mid-flight shows that the second click restarted
        // the flight.
        Assert.True(Vector3.Distance(fly.Find("cam").position, fly.Find("house/door").position) > near);
        Frames(100);
        // After the flight ends, "cam" is expected reparented under "house".
        Assert.Equal("house", fly.Find("house/cam").parent.name);
        // reOnlycFoo keeps "fly" and its camera. closeOnlycFoo then removes "fly" after one frame
        // and brings back the AR camera and the tracker.
        mo.reOnlycFoo();
        Assert.NotNull(fly.Find("cam"));
        mo.closeOnlycFoo();
        Frames(1);
        Assert.Null(GameObject.Find("fly"));
        Assert.True(Scene.ARCamera.activeSelf);
        Assert.True(TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive);
    }

    [Fact]
    public void MusicPanelPlaysPicksPausesResumesShowsTheTimeAndCloses()
    {
        OpenBook();
        VuforiaHost.See("music_erge");
        Frames(30);
        musicc panel = GameObject.Find("Canvas/soundimg/music_erge").GetComponent<musicc>();
        AudioSource a = panel.GetComponent<AudioSource>();
        Assert.Equal("erge1", a.clip.name);
        // The total time text for erge1 reads "00:03".
        Assert.Equal("00:03", panel.alltxt.text);
        panel.playFoo2();
        Frames(60);
        Assert.Equal("erge2", a.clip.name);
        Assert.Equal("00:01", panel.currtxt.text);
        panel.panseFoo();
        Frames(10);
        // After a pause and cplayFoo the time exceeds 1.1, so resuming continues the track rather
        // than restarting it.
        panel.cplayFoo();
        Assert.True(a.time > 1.1f);
        Assert.False(panel.play_btn.activeSelf);
        panel.closeFoo();
        Frames(1);
        // Closing empties soundimg and starts the object tracker again.
        Assert.Equal(0, GameObject.Find("Canvas/soundimg").transform.childCount);
        Assert.True(TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive);
    }

    [Fact]
    public void EachKindOfPageGoesToItsPlace()
    {
        OpenBook();
        // Successive finds of the same page alternate between two clips: ball1, ball2, then ball1
        // again.
        foreach (string clip in new[] { "sx_2_ball1", "sx_2_ball2", "sx_2_ball1" })
        {
            See("sx_2_ball");
            Assert.Equal(clip, Narration);
            Lose("sx_2_ball");
        }
        See("week_day");
        // The clip is "day" plus the DayOfWeek value, where Sunday is 0, so a Wednesday expects
        // "day3".
        Assert.Equal("day" + (int)System.DateTime.Now.DayOfWeek, Narration);
        See("sj_2_fish");
        Assert.Contains(Narration, new[] { "sj_2_fish1", "sj_2_fish2" });
        See("music_erge");
        Assert.NotNull(GameObject.Find("Canvas/soundimg/music_erge"));
        // Opening the music panel also stops the object tracker.
        Assert.False(TrackerManager.Instance.GetTracker<ObjectTracker>().IsActive);
        GameObject.Find("Canvas/soundimg/music_erge").GetComponent<musicc>().closeFoo();
        See("tuoji2019_plane");
        Transform plane = Camera.main.transform.Find("tuoji2019_plane");
        Assert.Equal(new Vector3(0, -100, 1300), plane.localPosition);
        // localEulerAngles stays in 0..360, so -45 reads as 315; subtracting 360 compares -45 to
        // three decimals.
        Assert.Equal(-45f, plane.localEulerAngles.x - 360f, 3);
        // With the plane under the camera, finding "apple" is expected to give no model.
        Assert.Null(See("apple"));
    }

    [Fact]
    public void APageLostTakesOnlyItsOwnModelAndOneLostBeforeItArrivesNeverShows()
    {
        OpenBook();
        // Apple is moved to x -3 so that it sits apart from tree.
        VuforiaHost.FindTrackable("apple").transform.position = new Vector3(-3, 0, 10);
        See("apple");
        See("tree");
        Lose("apple");
        Assert.Null(Model("apple"));
        Assert.NotNull(Model("tree"));
        Assert.Equal("tree1_zh", Narration);
        VuforiaHost.See("duck");
        // Duck is lost in the same frame it is found, so after 30 frames no duck model exists and
        // tree's narration carries on.
        VuforiaHost.Lose("duck");
        Frames(30);
        Assert.Null(Model("duck"));
        Assert.Equal("tree1_zh", Narration);
        See("tuoji_car");
        Lose("tuoji_car");
        See("apple");
        // Finding another page clears the car left under the camera.
        Assert.Null(Camera.main.transform.Find("tuoji_car"));
    }

    [Fact]
    public void ATapIsAnsweredOnlyByTheModelOfThatName()
    {
        OpenBook();
        VuforiaHost.FindTrackable("apple").transform.position = new Vector3(-3, 0, 10);
        VuforiaHost.FindTrackable("duck").transform.position = new Vector3(3, 0, 10);
        GameObject apple = See("apple");
        GameObject duck = See("duck");
        Frames(100);
        // A click in the top-left corner hits neither model and leaves duck's narration playing.
        Click(new Vector3(5, Screen.height - 5, 0));
        Assert.Equal("duck_zh", Narration);
        Tap(duck);
        Assert.Equal("duck_tap", Narration);
        // Tapping duck must leave apple's "tap" child hidden.
        Assert.False(Shown(apple, "pingguo/tap"));
        Tap(apple);
        Assert.Equal("apple_tap", Narration);
        Assert.True(Shown(apple, "pingguo/tap"));
    }

    [Fact]
    public void TimedSlidesAdvanceAfterTheirTimeAndTappedOnesOnlyOnATapOnThemselves()
    {
        OpenBook();
        GameObject flower = See("flower");
        // A click right after the find does not move past hua1; only time advances the first
        // slide.
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Assert.True(Shown(flower, "hua/hua1"));
        Frames(80);
        Assert.True(Shown(flower, "hua/hua2"));
        Assert.Equal("flower2_zh", Narration);
        // A corner click plus 150 frames leaves hua2 shown, so this slide advances only on a tap
        // on itself.
        Click(new Vector3(5, Screen.height - 5, 0));
        Frames(150);
        Assert.True(Shown(flower, "hua/hua2"));
        // A centre click on hua2 goes back to hua1 with flower1_zh, and the timer then advances it
        // again.
        Click(new Vector3(Screen.width / 2f, Screen.height / 2f, 0));
        Assert.True(Shown(flower, "hua/hua1"));
        Assert.Equal("flower1_zh", Narration);
        Frames(100);
        Assert.True(Shown(flower, "hua/hua2"));
    }

    [Fact]
    public void TheChosenLanguageHoldsForLaterModelsSlidesAndAnimatorStates()
    {
        OpenBook();
        See("apple");
        // English chosen on one model carries over to later slides. Playzhong switches the current
        // slide at once, and the animator narration follows the choice.
        mo.Playying();
        Lose("apple");
        See("boat");
        Assert.Equal("boat1_en", Narration);
        Frames(100);
        Assert.Equal("boat2_en", Narration);
        mo.Playzhong();
        Assert.Equal("boat2_zh", Narration);
        Lose("boat");
        mo.Playying();
        See("bee");
        Assert.Equal("bee_en", Narration);
    }

    [Fact]
    public void ZoomStopsAtTwiceAndHalfTheSizeAndTheDraggedModelBetween600And2000()
    {
        OpenBook();
        Transform m = See("apple").transform.Find("pingguo");
        // Sixty frames of growing stop between 2 and 2.1, and sixty of shrinking stop between 0.45
        // and 0.5.
        Hold("btnda", 60);
        Assert.InRange(m.localScale.x, 2f, 2.1f);
        Hold("btnxiao", 60);
        Assert.InRange(m.localScale.x, 0.45f, 0.5f);
        float before = m.localScale.x;
        // A one-frame "btnsda" press grows the scale by over 1.3 within 40 frames and then stays
        // fixed for 20 more.
        Hold("btnsda", 1);
        Frames(40);
        float after = m.localScale.x;
        Frames(20);
        Assert.True(after > before * 1.3f);
        Assert.Equal(after, m.localScale.x);
        See("tuoji_car");
        // The car's distance still reads 1300 after the press and the drag. Holding "btnda" then
        // stops it at 600, and holding "btnxiao" stops it at 2000.
        Hold("btnsda", 1);
        Lose("tuoji_car");
        Frames(30);
        Transform car = Camera.main.transform.Find("tuoji_car");
        Assert.Equal(1300f, car.localPosition.z);
        Hold("btnda", 100);
        Assert.Equal(600f, car.localPosition.z);
        Hold("btnxiao", 200);
        Assert.Equal(2000f, car.localPosition.z);
    }

    [Fact]
    public void MusicPanelShowsPlayAgainAtTheEndOfTheTrackAndPlayStartsItOver()
    {
        OpenBook();
        See("music_erge");
        musicc panel = GameObject.Find("Canvas/soundimg/music_erge").GetComponent<musicc>();
        AudioSource a = panel.GetComponent<AudioSource>();
        // A hundred and fifty frames run past the end of the track. The play button shows again
        // and the current time reads "00:02".
        Frames(150);
        Assert.False(a.isPlaying);
        Assert.True(panel.play_btn.activeSelf);
        Assert.False(panel.pause_btn.activeSelf);
        Assert.Equal("00:02", panel.currtxt.text);
        // cplayFoo at the end starts the track over from near zero.
        panel.cplayFoo();
        Frames(1);
        Assert.True(a.isPlaying);
        Assert.True(a.time < 0.1f);
    }
}
