/*
 * Each test starts the app, runs frames (some with a fixed one-second step), then checks player
 * prefs, panel visibility, Config fields and the request log of the fake game server.
 * GameServer.Log is only ever read under its own lock, and Mark and Served together let a test
 * look only at the lines logged after a chosen point. GameServer.Down holds host names that the
 * server treats as unreachable. It is cleared when each test is disposed, so an outage a test sets
 * up never reaches the next test. Relaunch starts the app a second time in the same test, and
 * prefs stored by the first launch are expected to still be there.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Hosting;
using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>The app shell (jobs 1-13) as the start runs it: start-up, version check, failover, scan
/// prompt, statistics and location, product codes, opening a book, sign-up, survey, log, back key,
/// close button.</summary>
public class AppShellTests : EngineTest, IDisposable
{
    /// <summary>
    /// The outage list is cleared before the inherited Dispose runs, so hosts a test took down are
    /// reachable again for the next test.
    /// </summary>
    void IDisposable.Dispose()
    {
        GameServer.Down.Clear();
        Dispose();
    }

    static Mo mo { get { return Mo.Instance; } }

    static Appiphone Signup { get { return mo.iphone.GetComponent<Appiphone>(); } }

    /// <summary>
    /// Returns how many lines are logged now. Served skips exactly that many, so a mark of 12 means
    /// only lines from the 13th on are searched.
    /// </summary>
    static int Mark() { lock (GameServer.Log) return GameServer.Log.Count; }

    /// <summary>
    /// Matches by substring on any later line. Locking the same list as Mark stops other writers
    /// from appending while the lines are enumerated.
    /// </summary>
    static bool Served(int mark, string text) { lock (GameServer.Log) return GameServer.Log.Skip(mark).Any(l => l.Contains(text)); }

    /// <summary>
    /// The engine and Vuforia hosts are reset before the second start. The location test relies on
    /// prefs carrying over this reset.
    /// </summary>
    static void Relaunch()
    {
        EngineHost.Reset();
        VuforiaHost.Reset();
        StartApp();
    }

    /// <summary>Asks for a code, reads it from the server's log (the text message) and submits it.</summary>
    static void SignUp(string phone)
    {
        Signup.iphonehaoma.text = phone;
        Signup.yanzhengFoo();
        // Year choice 1 and month choice 5: the sign-up test expects these to be stored as the
        // current year followed by month 5.
        Signup.nianFoo1();
        Signup.yueFoo5();
        string sms;
        // Takes the last matching line, so a code sent earlier to the same phone is ignored. Last
        // throws if no code was ever sent.
        lock (GameServer.Log) sms = GameServer.Log.Last(l => l.Contains("phone=" + phone + " -> sms code"));
        // The code is the final six characters of that log line.
        Signup.iphoneyanzheng.text = sms.Substring(sms.Length - 6);
        Signup.okFoo();
        // Two frames let the reply to the submission be handled before the caller asserts.
        Frames(2);
    }

    [Fact]
    public void StartUpSavesTheDeviceShowsSignUpResetsBookFlagsAndAsksAutofocus()
    {
        StartApp();
        Assert.Equal(SystemInfo.deviceModel, PlayerPrefs.GetString("phonename"));
        Assert.Equal(SystemInfo.operatingSystem, PlayerPrefs.GetString("sysname"));
        Assert.True(mo.iphone.activeSelf);
        Assert.Equal("no", PlayerPrefs.GetString("elnevelbook0500"));
        Assert.Equal("no", PlayerPrefs.GetString("elnevelbook0009_hudong"));
        Assert.Equal(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO, CameraDevice.Instance.CurrentFocusMode);
    }

    [Fact]
    public void VersionCheckReadsSwitchesAndProductsOrShowsUpdateOrNetworkError()
    {
        // A stored phone number means the sign-up panel should stay hidden after start-up.
        PlayerPrefs.SetString("iphone", "13800000001");
        StartApp();
        Frames(2);
        Assert.False(mo.iphone.activeSelf);
        Assert.True(Config.isad && Config.isform);
        Assert.StartsWith("http://app-a.example/ad.html?sheng=", mo.webobj.GetComponent<Webg>().weburl);
        Assert.Equal("shanghaixianjianbook0001", PlayerPrefs.GetString("tiaoxingmabookname"));
        Assert.Equal("/pages/index/index?classId=10417&referId=0&shareFlag=signUp", PlayerPrefs.GetString("0002gotopath"));
        Assert.False(mo.gengxin.activeSelf);

        PlayerPrefs.SetString("currentver", "4.0"); // an older app
        // Read is called directly on a new fetch of the version file, so the check runs again
        // without a relaunch and now compares against the older currentver.
        mo.Read(new WWW(Config.url114 + "gengxinandroid/acurrver.txt"));
        Assert.True(mo.gengxin.activeSelf);
        Assert.Equal("发现新版本，请更新后使用。", mo.gengxintxt.text);

        // class-b serves the s114 address (taking it down moves url114 off s114 in the failover
        // test), so at launch the version check fails and shows neterror instead of the update
        // panel.
        GameServer.Down.Add("class-b.example");
        Relaunch();
        Frames(1);
        Assert.True(mo.neterror.activeSelf);
        Assert.False(mo.gengxin.activeSelf);
    }

    [Fact]
    public void FailoverRetriesThenSwitchesShowsNoNetworkWhenBothFailAndRestores()
    {
        StartApp();
        GameServer.Down.Add("class-b.example");
        // 81 one-second frames cover the first failed check; as the note says, the retry is still
        // pending, so url114 has not moved.
        Frames(81, 1f);
        Assert.Equal(Config.s114, Config.url114); // one failure: a retry in 60 s
        // The 60 seconds that follow let the retry fail too, and url114 switches to its backup
        // s39114.
        Frames(61, 1f);
        Assert.Equal(Config.s39114, Config.url114);
        Assert.False(mo.netno.activeSelf);
        GameServer.Down.Add("class-a.example");
        // With both hosts down, 181 + 61 seconds cover another check and its retry. url116 ends on
        // its backup and the no-network panel shows.
        Frames(181 + 61, 1f);
        Assert.Equal(Config.s39116, Config.url116);
        Assert.True(mo.netno.activeSelf);
        GameServer.Down.Clear();
        // Once the hosts answer again, 181 more seconds let a later check put both addresses back
        // on their primaries.
        Frames(181, 1f);
        Assert.Equal(Config.s114, Config.url114);
        Assert.Equal(Config.s116, Config.url116);
    }

    [Fact]
    public void ScanPromptShowsAfter600FramesAndTheTitleBlinks()
    {
        StartApp();
        // Still hidden after 598 frames and shown after one more; the launch accounts for the
        // remaining frame of the 600 in the test name.
        Frames(598);
        Assert.False(mo.tishisaomiaochanpin.activeSelf);
        Frames(1);
        Assert.True(mo.tishisaomiaochanpin.activeSelf);
        // The title text alternates every 14 frames, so these two checks land on opposite phases:
        // first the prompt text, then empty.
        Frames(14);
        Assert.True(mo.titleobj.activeSelf);
        Assert.Equal("请扫描本产品识别码", mo.text.text);
        Frames(14);
        Assert.Equal("", mo.text.text);
    }

    [Fact]
    public void OpeningIsReportedAndTheLocationLookedUpOnce()
    {
        // No phone is stored, so the opening report carries an empty phone= and only the stored
        // uuid.
        PlayerPrefs.SetString("uuid", "u1");
        int mark = Mark();
        StartApp();
        Frames(1);
        Assert.True(Served(mark, "tongjiinpuuidopen.php phone=&uuid=u1"));
        Assert.Equal("上海", PlayerPrefs.GetString("sheng"));
        Assert.Equal("上海", PlayerPrefs.GetString("shi"));
        // The location reply comes from the local test server, hence the loopback address.
        Assert.Equal("127.0.0.1", PlayerPrefs.GetString("ip"));
        mark = Mark();
        Relaunch();
        Frames(1);
        // The second launch finds the location prefs already stored, so it must not ask the lookup
        // host again.
        Assert.False(Served(mark, "api.ip138.com"));
    }

    [Fact]
    public void LocationIsStoredOnlyFromAReplyThatSplitsAsExpected()
    {
        GameServer.Down.Add("api.ip138.com");
        StartApp();
        Frames(1);
        Assert.Equal("", PlayerPrefs.GetString("sheng"));
        // A reply that is not a location answer is fed straight to the parser; since it does not
        // split as expected, sheng and ip must stay empty.
        CamFoo.Instance.ffftongjidataRead(new WWW(Config.s116 + "jiankong.txt"));
        Assert.Equal("", PlayerPrefs.GetString("sheng"));
        Assert.Equal("", PlayerPrefs.GetString("ip"));
    }

    [Fact]
    public void ProductCodeTableFillsThePrefs()
    {
        StartApp();
        Frames(1);
        // Codes from the product table are stored as tiaoma plus the code for the value and
        // tiaomatype plus the code for the type.
        Assert.Equal("intro-outro", PlayerPrefs.GetString("tiaoma1001"));
        Assert.Equal("html", PlayerPrefs.GetString("tiaomatype2001"));
    }

    [Fact]
    public void TypedBookCodeOpensTheBook()
    {
        StartApp();
        Frames(1);
        mo.inputsc.SetActive(true);
        Inputwei input = mo.inputsc.GetComponent<Inputwei>();
        input.inputcode.text = "0001";
        input.okFoo();
        // Ten frames give the typed code time to be looked up and the book opened.
        Frames(10);
        Assert.False(mo.inputsc.activeSelf);
        Assert.Equal("shanghaixianjianbook0001", Config.currentbook);
        // Opening the book that is already current again must not show the download image.
        mo.inputBookFoo("0001");
        Frames(10);
        Assert.False(CamFoo.Instance.downbookimg.activeSelf);
    }

    [Fact]
    public void TypedCodesPlayVideoOpenAddressOrShowTheError()
    {
        StartApp();
        Frames(1);
        mo.inputBookFoo("1001");
        Frames(3);
        // 1001 maps to intro-outro, so the last two played files are intro.mp4 then outro.mp4, in
        // that order.
        Assert.Equal(new[] { "intro.mp4", "outro.mp4" }, Handheld.played.Skip(Handheld.played.Count - 2).Select(Path.GetFileName));
        Assert.False(CamFoo.Instance.downbookimg.activeSelf);
        // 2001 has type html, so it opens a web address instead of playing anything.
        mo.inputBookFoo("2001");
        Assert.True(Logged("Application.OpenURL: http://app-a.example/product.html"));
        mo.inputsc.SetActive(true);
        // 9999 is not in the code table: error2 shows on the still-open input panel, and it is
        // hidden again within 101 frames.
        mo.inputBookFoo("9999");
        GameObject error2 = mo.inputsc.GetComponent<Inputwei>().error2;
        Assert.True(error2.activeSelf && mo.inputsc.activeSelf);
        Frames(101);
        Assert.False(error2.activeSelf);
    }

    [Fact]
    public void OpeningABookMakesItsPagesTrackableStoresWordsAndModeAndRunsTheHint()
    {
        StartApp();
        mo.erweimaobj.GetComponent<erweima>().saomiaoFoo("shanghaixianjianbook0002");
        Frames(30);
        // The first seven entries of garrs are the book's page names followed by "no".
        Assert.Equal(new[] { "c", "a", "t", "d", "o", "g", "no" }, mo.garrs.Take(7));
        Assert.NotNull(VuforiaHost.FindTrackable("c").GetComponent<Mycs>());
        // The book's word list is stored under the book name plus txt, with the words joined by an
        // underscore.
        Assert.Equal("cat_dog", PlayerPrefs.GetString("shanghaixianjianbook0002txt"));
        Assert.True(Config.ispintu);
        Assert.True(CamFoo.Instance.line.activeSelf);
        // 510 more frames (540 since the scan) bring up the is10ob hint.
        Frames(510);
        Assert.True(CamFoo.Instance.is10ob.activeSelf);

        int mark = Mark();
        mo.erweimaobj.GetComponent<erweima>().saomiaoFoo("shanghaixianjianbook0002");
        Frames(30);
        // A second scan of the same book must not send another opening report.
        Assert.False(Served(mark, "tongjiin.php"));
    }

    [Fact]
    public void SignUpStoresPhoneAndBabyDateGetsTheUuidAndReportsTheOpening()
    {
        StartApp();
        Frames(1);
        int mark = Mark();
        SignUp("13800000009");
        Assert.False(mo.iphone.activeSelf);
        Assert.Equal("13800000009", PlayerPrefs.GetString("iphone"));
        Assert.Equal(DateTime.Now.Year + "年5月", PlayerPrefs.GetString("babydate"));
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, PlayerPrefs.GetString("uuid"));
        Assert.True(Served(mark, "apptijiao2.php phone=13800000009"));
        // The opening report with the new phone and this device's uuid must arrive within 15
        // one-second frames of signing up.
        Frames(15, 1f);
        Assert.True(Served(mark, "tongjiinpuuidopen.php phone=13800000009&uuid=" + SystemInfo.deviceUniqueIdentifier));
    }

    [Fact]
    public void SignUpPromptsOnEmptyFieldsOrAWrongCodeAndShowsANetworkError()
    {
        StartApp();
        // Submitting with nothing filled in shows the date prompt tishiriqi.
        Signup.okFoo();
        Assert.True(Signup.tishiriqi.activeSelf);
        Signup.iphonehaoma.text = "13800000008";
        Signup.yanzhengFoo();
        Signup.nianFoo2();
        Signup.yueFoo1();
        // 000000 is not the code the server sent, so tishi shows and no phone is stored.
        Signup.iphoneyanzheng.text = "000000";
        Signup.okFoo();
        Frames(2);
        Assert.True(Signup.tishi.activeSelf);
        Assert.Equal("", PlayerPrefs.GetString("iphone"));
        Frames(101);
        // a verification server that answers with an empty body: refused like a wrong code
        var empty = WebApplication.CreateSlimBuilder().Build();
        // Port 0 lets the system choose a free port, and Urls.First() then supplies that address
        // as the proxy.
        empty.Urls.Add("http://127.0.0.1:0");
        // Every request is answered with an empty 200 reply.
        empty.Run(ctx => System.Threading.Tasks.Task.CompletedTask);
        empty.Start();
        // The engine's requests go through http_proxy, so for this one submit the empty server
        // answers. The proxy is then set back to the game server before anything else is fetched.
        Environment.SetEnvironmentVariable("http_proxy", empty.Urls.First());
        Signup.okFoo();
        Frames(2);
        Environment.SetEnvironmentVariable("http_proxy", GameServer.Address);
        ((IDisposable)empty).Dispose();
        Assert.True(Signup.tishi.activeSelf);
        // After the refused reply, zzz must not be left visible.
        Assert.False(Signup.zzz.activeSelf);
        Frames(101);
        // With class-a down, the submit fails as a network error, so neterror shows together with
        // tishi and zzz stays hidden.
        GameServer.Down.Add("class-a.example");
        Signup.okFoo();
        Frames(2);
        Assert.True(mo.neterror.activeSelf && Signup.tishi.activeSelf);
        Assert.False(Signup.zzz.activeSelf);
    }

    [Fact]
    public void SendingACodeCountsDown60SecondsThenGivesTheButtonBack()
    {
        StartApp();
        Signup.iphonehaoma.text = "13800000007";
        Signup.yanzhengFoo();
        // After 59 one-second frames the button is still hidden and the label counts down to 1.
        // The 60th frame gives the button back with its plain label.
        Frames(59, 1f);
        Assert.False(Signup.yangzhengbtn.activeSelf);
        Assert.Equal("发送验证码(1)", Signup.yanzhengmadjs.text);
        Frames(1, 1f);
        Assert.True(Signup.yangzhengbtn.activeSelf);
        Assert.Equal("发送验证码", Signup.yanzhengmadjs.text);
    }

    [Fact]
    public void SurveyFormLaysOutItsImagesSendOpensTheSurveyAndThenItIsNotOffered()
    {
        // A fixed 1920 by 1080 screen makes the expected positions exact: the button at the
        // horizontal centre 960, and the close button at 1230, 910.
        EngineHost.SetScreen(1920, 1080);
        StartApp();
        Frames(1);
        SignUp("13800000010");
        Frames(5);
        Uicode form = Uicode.Instance;
        Assert.True(form.formo.activeSelf && form.bgo.activeSelf && form.btno.activeSelf && form.closeo.activeSelf);
        Assert.Equal(new Vector2(600, 800), form.bgo.GetComponent<RectTransform>().sizeDelta);
        Assert.Equal(new Vector3(960, 240, 0), form.btno.transform.position);
        Assert.Equal(new Vector3(1230, 910, 0), form.closeo.transform.position);
        // Sending hides the form and opens the survey with cform=form1 and the phone just signed
        // up.
        mo.sendFormFoo();
        Assert.False(form.formo.activeSelf);
        Assert.True(mo.webobj.activeSelf);
        Assert.StartsWith("http://app-a.example/form/appdiaocha0/index.php?cform=form1&haoma=13800000010", mo.webobj.GetComponent<Webg>().weburl);
        // After a new form-number check the form must stay hidden, meaning it is not offered again
        // once sent.
        mo.formNumFoo(Config.url39s);
        Frames(2);
        Assert.False(form.formo.activeSelf);
    }

    [Fact]
    public void LogFileIsNewEachLaunchAndGetsEveryLine()
    {
        string path = Path.Combine(Application.persistentDataPath, "outLog.txt");
        Directory.CreateDirectory(Application.persistentDataPath);
        // A line from an earlier launch is written first: start-up must replace the file, and
        // later Debug.Log lines must be appended to it.
        File.WriteAllText(path, "last launch\n");
        StartApp();
        Debug.Log("hello");
        Assert.DoesNotContain("last launch", File.ReadAllLines(path));
        Assert.Contains("hello", File.ReadAllLines(path));
    }

    [Fact]
    public void BackKeyQuits()
    {
        StartApp();
        // Key down and key up fall in separate frames, as in a real press.
        EngineHost.KeyDown(KeyCode.Escape);
        Frames(1);
        EngineHost.KeyUp(KeyCode.Escape);
        Frames(1);
        Assert.True(EngineHost.quitRequested);
    }

    [Fact]
    public void CloseButtonHidesThePanelAndTheReminderBringsItBack()
    {
        PlayerPrefs.SetString("iphone", "13800000001");
        StartApp();
        Frames(2);
        Closebtn close = mo.webobj.GetComponentInChildren<Closebtn>();
        Config.daojishi = 5; // set nowhere in the app: the test sets it
        // With daojishi at 5, closing hides the panel, and six one-second frames bring it back.
        close.closeFoo();
        Assert.False(mo.webobj.activeSelf);
        Frames(6, 1f);
        Assert.True(mo.webobj.activeSelf);
        Config.daojishi = 0;
        // With daojishi at 0, the panel stays closed through 60 seconds.
        close.closeFoo();
        Frames(60, 1f);
        Assert.False(mo.webobj.activeSelf);
    }
}
