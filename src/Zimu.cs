/*
 * Displays a string as a centred row of character sprites followed by one extra tile, and edits
 * the shared Config.pinturesult string when a tile handler runs. Start derives the scale factor dc
 * from the long screen side, sizes the 13 slots and lays them out in a fixed row, then hides every
 * glyph. resetFoo keeps at most the last 10 characters of the string it receives and stores how
 * many were cut off in gongnum; it then loads a sprite per character from Resources and recentres
 * the visible tiles. zi1Foo to zi10Foo hide the row, call Mo.Instance.pintuunloadFoo, delete the
 * character at their slot index plus gongnum from Config.pinturesult and then call
 * Mo.Instance.zimuFoo, while zixFoo empties the string. Because gongnum is shared between resetFoo
 * and the handlers, a handler hits the character drawn in its slot only when the last resetFoo
 * received the text that Config.pinturesult holds now.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 字幕控制
/// </summary>
public class Zimu : MonoBehaviour
{
    /// <summary>
    /// Assigned only in Start, so any access through Zimu.Instance from another script before this
    /// component's Start has run sees null; if several Zimu components start, the last one to run
    /// Start is the one kept here.
    /// </summary>
    public static Zimu Instance;
    //记录数量
    private int gongnum;
    //字幕槽1
    public RectTransform zi1;
    //字幕槽2
    public RectTransform zi2;
    //字幕槽3
    public RectTransform zi3;
    //字幕槽4
    public RectTransform zi4;
    //字幕槽5
    public RectTransform zi5;
    //字幕槽6
    public RectTransform zi6;
    //字幕槽7
    public RectTransform zi7;
    //字幕槽8
    public RectTransform zi8;
    //字幕槽9
    public RectTransform zi9;
    //字幕槽10
    public RectTransform zi10;
    //字幕槽11
    public RectTransform zi11;
    //字幕槽12
    public RectTransform zi12;
    //消除字幕槽
    public RectTransform zix;
    //字符1
    public GameObject zio1;
    //字符2
    public GameObject zio2;
    //字符3
    public GameObject zio3;
    //字符4
    public GameObject zio4;
    //字符5
    public GameObject zio5;
    //字符6
    public GameObject zio6;
    //字符7
    public GameObject zio7;
    //字符8
    public GameObject zio8;
    //字符9
    public GameObject zio9;
    //字符10
    public GameObject zio10;
    //字符11
    public GameObject zio11;
    //字符12
    public GameObject zio12;
    //消除字符槽
    public GameObject ziox;

    /// <summary>
    /// Image components of the glyph objects. resetFoo fetches each one again with GetComponent
    /// right before using it, so these fields only hold the most recent lookup and are never read
    /// before being assigned.
    /// </summary>
    Image img1;
    Image img2;
    Image img3;
    Image img4;
    Image img5;
    Image img6;
    Image img7;
    Image img8;
    Image img9;
    Image img10;
    Image img11;
    Image img12;
    Image imgx;
    //自适应
    float dc;
    /// <summary>
    /// dc is the long screen side divided by 1280 and xc the short side divided by 720; every size
    /// and offset in this class is multiplied by dc, while xc is used only to compute bhhh.
    /// Example: a 1920 x 1080 screen gives dc = 1.5 and xc = 1.5.
    /// </summary>
    float xc;
    //屏幕特征 
    float bwww;
    float bhhh;
    //长边
    float chang;
    //短边
    float duan;


    /// <summary>
    /// Must run before resetFoo is used: dc, chang and duan stay zero until this method sets them,
    /// and with zeros every position resetFoo computes comes out as (0, 0, 0).
    /// </summary>
    void Start()
    {
        Instance = this;
        //适配
        if (Screen.height > Screen.width)
        {
            // Portrait branch: the height is the long side, so it is measured against 1280 and
            // stored in chang, and the width is measured against 720 and stored in duan. A square
            // screen takes the else branch, where the width counts as the long side.
            dc = Screen.height / 1280f;
            xc = Screen.width / 720f;
            // bwww and bhhh are half of each side multiplied by that side's own factor; for a 1080
            // x 1920 portrait screen dc = 1.5, so bwww = 1.5 * 1920 / 2 = 1440, and xc = 1.5, so
            // bhhh = 1.5 * 1080 / 2 = 810.
            bwww = dc * Screen.height / 2f;
            bhhh = xc * Screen.width / 2f;
            // From here on the layout uses only chang and duan, so x positions are always measured
            // along the long-side value and the row's height from the short-side value, whichever
            // way the screen is turned.
            chang = Screen.height;
            duan = Screen.width;
        }
        else
        {
            // Landscape or square screen: the width is the long side. Example for 1280 x 720: dc =
            // xc = 1, chang = 1280, duan = 720.
            dc = Screen.width / 1280f;
            xc = Screen.height / 720f;
            bwww = dc * Screen.width / 2f;
            bhhh = xc * Screen.height / 2f;
            chang = Screen.width;
            duan = Screen.height;
        }

        // Every slot, including the trailing zix slot, is a square of 90 * dc, and the step
        // between neighbouring centres below is also 90 * dc, so tiles are spaced exactly one tile
        // width apart.
        zi1.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi2.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi3.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi4.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi5.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi6.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi7.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi8.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi9.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi10.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi11.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zi12.sizeDelta = new Vector2(90f * dc, 90f * dc);

        zix.sizeDelta = new Vector2(90f * dc, 90f * dc);



        // Initial fixed row of 13 positions: offsets run from -540 to +540 in steps of 90 (times
        // dc) around chang / 2, with zi1 to zi12 taking the first twelve and zix the last. The
        // height is duan - 110 * dc; on a 1280 x 720 screen that gives x from 100 to 1180 and y =
        // 610.
        zi1.position = new Vector3(chang / 2 - 540f * dc, duan - 220f * dc / 2, 0);

        zi2.position = new Vector3(chang / 2 - 450f * dc, duan - 220f * dc / 2, 0);

        zi3.position = new Vector3(chang / 2 - 360f * dc, duan - 220f * dc / 2, 0);

        zi4.position = new Vector3(chang / 2 - 270f * dc, duan - 220f * dc / 2, 0);

        zi5.position = new Vector3(chang / 2 - 180f * dc, duan - 220f * dc / 2, 0);

        zi6.position = new Vector3(chang / 2 - 90f * dc, duan - 220f * dc / 2, 0);

        zi7.position = new Vector3(chang / 2 + 0f * dc, duan - 220f * dc / 2, 0);

        zi8.position = new Vector3(chang / 2 + 90f * dc, duan - 220f * dc / 2, 0);

        zi9.position = new Vector3(chang / 2 + 180f * dc, duan - 220f * dc / 2, 0);

        zi10.position = new Vector3(chang / 2 + 270f * dc, duan - 220f * dc / 2, 0);

        zi11.position = new Vector3(chang / 2 + 360f * dc, duan - 220f * dc / 2, 0);

        zi12.position = new Vector3(chang / 2 + 450f * dc, duan - 220f * dc / 2, 0);

        // These start-up positions are overwritten by resetFoo for every slot it shows, since it
        // recentres the row to the length of the text it is given.
        zix.position = new Vector3(chang / 2 + 540f * dc, duan - 220f * dc / 2, 0);
        //清空字幕
        allbackFoo();
    }
    void Update()
    {

    }
    /// <summary>
    /// 清除所有文字
    /// </summary>
    public void allbackFoo()
    {
        // Hides all thirteen glyph objects while the slot RectTransforms keep their size and
        // position. Each handler and resetFoo call this first, so glyphs left over from a longer
        // earlier string do not stay on screen.
        zio1.SetActive(false);
        zio2.SetActive(false);
        zio3.SetActive(false);
        zio4.SetActive(false);
        zio5.SetActive(false);
        zio6.SetActive(false);
        zio7.SetActive(false);
        zio8.SetActive(false);
        zio9.SetActive(false);
        zio10.SetActive(false);
        zio11.SetActive(false);
        zio12.SetActive(false);
        ziox.SetActive(false);
    }
    /// <summary>
    /// 所输入的字幕
    /// </summary>
    public void zi1Foo()
    {
        // The row is hidden before the edit; the removal index is the slot index plus gongnum, so
        // it addresses the character drawn in this slot, not the one at the same position in the
        // full string.
        allbackFoo();
        // In zi1Foo to zi10Foo, Mo.Instance.pintuunloadFoo is called before Config.pinturesult
        // changes and Mo.Instance.zimuFoo after it; keep that order when adding handlers.
        Mo.Instance.pintuunloadFoo();
        // The length check uses this local value, so a string emptied earlier, for example by
        // zixFoo, makes this handler stop after the hide and the pintuunloadFoo call, without
        // calling zimuFoo.
        string str = Config.pinturesult;
        // Only an empty entry is left as it is; a single letter is removed like any other.
        if (str.Length > 0)
        {
            // Example: after resetFoo received a 13-character string, gongnum is 3 and slot 1
            // shows index 3, so Remove(3, 1) deletes exactly that character. The length check only
            // covers gongnum = 0; with a positive offset the string must hold more than gongnum
            // characters or String.Remove throws ArgumentOutOfRangeException.
            Config.pinturesult = str.Remove(0 + gongnum, 1);
            Mo.Instance.zimuFoo(); 
        }
    }
    /// <summary>
    /// Same sequence as zi1Foo for the second visible character, but without a length check:
    /// Config.pinturesult must hold at least 2 + gongnum characters, or String.Remove throws
    /// ArgumentOutOfRangeException before zimuFoo is reached.
    /// </summary>
    public void zi2Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        // Example: with a 12-character string displayed, gongnum is 2, so this removes index 3,
        // the character drawn in slot 2.
        Config.pinturesult = Config.pinturesult.Remove(1 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 3, string index 2 + gongnum; needs at least 3 + gongnum
    /// characters.
    /// </summary>
    public void zi3Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(2 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 4. Example: with a 15-character string displayed,
    /// gongnum is 5, so index 3 + 5 = 8 is deleted.
    /// </summary>
    public void zi4Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(3 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 5, string index 4 + gongnum; with 10 or fewer characters
    /// that is simply the fifth character.
    /// </summary>
    public void zi5Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(4 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 6, string index 5 + gongnum; needs at least 6 + gongnum
    /// characters.
    /// </summary>
    public void zi6Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(5 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 7, string index 6 + gongnum.
    /// </summary>
    public void zi7Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(6 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 8, string index 7 + gongnum.
    /// </summary>
    public void zi8Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(7 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Removes the character shown in slot 9, string index 8 + gongnum; with 11 characters
    /// displayed gongnum is 1, so index 9 goes.
    /// </summary>
    public void zi9Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(8 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    /// <summary>
    /// Rightmost character slot that resetFoo fills. When resetFoo was given this same string and
    /// it had 10 or more characters, index 9 + gongnum is its last character: for length L, gongnum
    /// = L - 10, so 9 + L - 10 = L - 1.
    /// </summary>
    public void zi10Foo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = Config.pinturesult.Remove(9 + gongnum, 1);
        Mo.Instance.zimuFoo(); 
    }
    public void zi11Foo()
    {
    }
    public void zi12Foo()
    {
    }
    /// <summary>
    /// Empties Config.pinturesult instead of removing one character. It calls pintuunloadFoo but
    /// not zimuFoo, so nothing in this method redraws the row after allbackFoo hides it. gongnum is
    /// left unchanged and keeps its old value until the next resetFoo.
    /// </summary>
    public void zixFoo()
    {
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        Config.pinturesult = string.Empty;
        
    }
    /// <summary>
    /// Redraws the row for str: shows at most its last 10 characters, one per slot from zi1 on,
    /// followed by the zix tile, and centres the whole group on chang / 2. str must not be null,
    /// since its Length is read first. The offset stored in gongnum is what the removal handlers
    /// add to their slot index later.
    /// </summary>
    public void resetFoo(string str)
    {
        // Hides everything first, because the switch below only ever turns objects on; without
        // this, going from a longer string to a shorter one would leave stale glyphs in the slots
        // past the new length.
        allbackFoo();
        Mo.Instance.pintuunloadFoo();
        // Only the tail is kept: characters before the last 10 are not drawn, and their count
        // becomes gongnum.
        if (str.Length > 10)
        {
            // Example: a 14-character string gives gongnum = 4, and str becomes its characters at
            // indices 4 to 13, so slot 1 shows what was index 4.
            gongnum = str.Length - 10;
            str = str.Substring(str.Length - 10);
        }
        else
        {
            // Ten characters or fewer are drawn whole, so slot k maps to string index k - 1. This
            // reset is needed because gongnum would otherwise keep the offset from an earlier,
            // longer string.
            gongnum = 0;
        }
        // After the cut, str.Length is between 0 and 10. Each case turns on zio1 to zioN and ziox,
        // loads a sprite for each character and places the N + 1 tiles. Tile i (0-based, zix last)
        // sits at chang / 2 + (i - N / 2) * 90 * dc, so the group is (N + 1) * 90 * dc wide and
        // centred.
        switch (str.Length)
        {
            // Empty text: nothing is shown, not even the zix tile, since allbackFoo has already
            // hidden it.
            case 0:
                break;
            case 1:
                zio1.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                // Sprites are looked up under the Resources path "zimu/" plus the character
                // itself, so each character needs a Sprite asset with exactly that name.
                // Resources.Load returns null when none exists, the as cast keeps that null, and
                // the Image then falls back to its own sprite field.
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                // The trailing tile always gets the fixed sprite at "zimu/xxx", whatever the text.
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Two tiles at offsets -45 and +45 (times dc); with dc = 1 and chang = 1280 that
                // is x = 595 and x = 685.
                zi1.position = new Vector3(chang / 2 - 1f * 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 1f * 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 2:
                zio1.SetActive(true);
                zio2.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Three tiles with the middle one on the centre line: offsets -90, 0 and +90.
                zi1.position = new Vector3(chang / 2 - 2f * 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 + 0f * 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 2f * 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 3:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Four tiles: -2 * 45 - 45 = -135, then -45, +45 and +135. This is the half-step
                // pattern every even tile count uses.
                zi1.position = new Vector3(chang / 2 - 2f * 45f * dc - 1f * 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 1f * 45f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 + 1f * 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 2f * 45f * dc + 1f * 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 4:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Five tiles on whole steps: -180, -90, 0, +90 and +180, with zi3 centred.
                zi1.position = new Vector3(chang / 2 - 4f * 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 2f * 45f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 + 0f * 45f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 + 2f * 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 4f * 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 5:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Six tiles, written as whole-step values shifted by half a step: -270 + 45 =
                // -225, -180 + 45 = -135, then -45, +45, +135 and +225.
                zi1.position = new Vector3(chang / 2 - 270f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 180f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 45f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 + 45f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 + 180f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 270f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 6:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Seven tiles on whole 90 steps from -270 to +270, with zi4 on the centre line.
                zi1.position = new Vector3(chang / 2 - 270f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 180f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 90f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 + 0f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 + 90f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 180f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 270f * dc, duan - 220f * dc / 2, 0);
                break;
            case 7:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                zio7.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                img7 = zio7.GetComponent<Image>();
                img7.overrideSprite = Resources.Load("zimu/" + str[6], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Eight tiles from -315 to +315 in steps of 90; zi4 and zi5 sit either side of the
                // centre at -45 and +45.
                zi1.position = new Vector3(chang / 2 - 360f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 270f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 180f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 - 45f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 + 45f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 180f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zi7.position = new Vector3(chang / 2 + 270f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 360f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                break;
            case 8:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                zio7.SetActive(true);
                zio8.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                img7 = zio7.GetComponent<Image>();
                img7.overrideSprite = Resources.Load("zimu/" + str[6], typeof(Sprite)) as Sprite;
                img8 = zio8.GetComponent<Image>();
                img8.overrideSprite = Resources.Load("zimu/" + str[7], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Nine tiles from -360 to +360, with zi5 on the centre line.
                zi1.position = new Vector3(chang / 2 - 360f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 270f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 180f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 - 90f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 + 0f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 90f * dc, duan - 220f * dc / 2, 0);
                zi7.position = new Vector3(chang / 2 + 180f * dc, duan - 220f * dc / 2, 0);
                zi8.position = new Vector3(chang / 2 + 270f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 360f * dc, duan - 220f * dc / 2, 0);
                break;
            case 9:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                zio7.SetActive(true);
                zio8.SetActive(true);
                zio9.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                img7 = zio7.GetComponent<Image>();
                img7.overrideSprite = Resources.Load("zimu/" + str[6], typeof(Sprite)) as Sprite;
                img8 = zio8.GetComponent<Image>();
                img8.overrideSprite = Resources.Load("zimu/" + str[7], typeof(Sprite)) as Sprite;
                img9 = zio9.GetComponent<Image>();
                img9.overrideSprite = Resources.Load("zimu/" + str[8], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Ten tiles from -405 to +405, again the half-step pattern; zi5 and zi6 flank the
                // centre.
                zi1.position = new Vector3(chang / 2 - 450f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 360f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 270f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 - 180f * dc + 45f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 - 45f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 45f * dc, duan - 220f * dc / 2, 0);
                zi7.position = new Vector3(chang / 2 + 180f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zi8.position = new Vector3(chang / 2 + 270f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zi9.position = new Vector3(chang / 2 + 360f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 450f * dc - 45f * dc, duan - 220f * dc / 2, 0);
                break;
            // Ten characters: every string longer than 10 also lands here after the cut, so the
            // tail on screen is always its last ten characters.
            case 10:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                zio7.SetActive(true);
                zio8.SetActive(true);
                zio9.SetActive(true);
                zio10.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                img7 = zio7.GetComponent<Image>();
                img7.overrideSprite = Resources.Load("zimu/" + str[6], typeof(Sprite)) as Sprite;
                img8 = zio8.GetComponent<Image>();
                img8.overrideSprite = Resources.Load("zimu/" + str[7], typeof(Sprite)) as Sprite;
                img9 = zio9.GetComponent<Image>();
                img9.overrideSprite = Resources.Load("zimu/" + str[8], typeof(Sprite)) as Sprite;
                img10 = zio10.GetComponent<Image>();
                img10.overrideSprite = Resources.Load("zimu/" + str[9], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                // Widest layout, eleven tiles from -450 to +450; on a 1280 x 720 screen with dc =
                // 1 the row runs from x = 190 to x = 1090.
                zi1.position = new Vector3(chang / 2 - 450f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 360f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 270f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 - 180f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 - 90f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 0f * dc, duan - 220f * dc / 2, 0);
                zi7.position = new Vector3(chang / 2 + 90f * dc, duan - 220f * dc / 2, 0);
                zi8.position = new Vector3(chang / 2 + 180f * dc, duan - 220f * dc / 2, 0);
                zi9.position = new Vector3(chang / 2 + 270f * dc, duan - 220f * dc / 2, 0);
                zi10.position = new Vector3(chang / 2 + 360f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 450f * dc, duan - 220f * dc / 2, 0);
                break;
            default:
                zio1.SetActive(true);
                zio2.SetActive(true);
                zio3.SetActive(true);
                zio4.SetActive(true);
                zio5.SetActive(true);
                zio6.SetActive(true);
                zio7.SetActive(true);
                zio8.SetActive(true);
                zio9.SetActive(true);
                zio10.SetActive(true);
                ziox.SetActive(true);
                img1 = zio1.GetComponent<Image>();
                img1.overrideSprite = Resources.Load("zimu/" + str[0], typeof(Sprite)) as Sprite;
                img2 = zio2.GetComponent<Image>();
                img2.overrideSprite = Resources.Load("zimu/" + str[1], typeof(Sprite)) as Sprite;
                img3 = zio3.GetComponent<Image>();
                img3.overrideSprite = Resources.Load("zimu/" + str[2], typeof(Sprite)) as Sprite;
                img4 = zio4.GetComponent<Image>();
                img4.overrideSprite = Resources.Load("zimu/" + str[3], typeof(Sprite)) as Sprite;
                img5 = zio5.GetComponent<Image>();
                img5.overrideSprite = Resources.Load("zimu/" + str[4], typeof(Sprite)) as Sprite;
                img6 = zio6.GetComponent<Image>();
                img6.overrideSprite = Resources.Load("zimu/" + str[5], typeof(Sprite)) as Sprite;
                img7 = zio7.GetComponent<Image>();
                img7.overrideSprite = Resources.Load("zimu/" + str[6], typeof(Sprite)) as Sprite;
                img8 = zio8.GetComponent<Image>();
                img8.overrideSprite = Resources.Load("zimu/" + str[7], typeof(Sprite)) as Sprite;
                img9 = zio9.GetComponent<Image>();
                img9.overrideSprite = Resources.Load("zimu/" + str[8], typeof(Sprite)) as Sprite;
                img10 = zio10.GetComponent<Image>();
                img10.overrideSprite = Resources.Load("zimu/" + str[9], typeof(Sprite)) as Sprite;
                imgx = ziox.GetComponent<Image>();
                imgx.overrideSprite = Resources.Load("zimu/xxx", typeof(Sprite)) as Sprite;
                zi1.position = new Vector3(chang / 2 - 450f * dc, duan - 220f * dc / 2, 0);
                zi2.position = new Vector3(chang / 2 - 360f * dc, duan - 220f * dc / 2, 0);
                zi3.position = new Vector3(chang / 2 - 270f * dc, duan - 220f * dc / 2, 0);
                zi4.position = new Vector3(chang / 2 - 180f * dc, duan - 220f * dc / 2, 0);
                zi5.position = new Vector3(chang / 2 - 90f * dc, duan - 220f * dc / 2, 0);
                zi6.position = new Vector3(chang / 2 + 0f * dc, duan - 220f * dc / 2, 0);
                zi7.position = new Vector3(chang / 2 + 90f * dc, duan - 220f * dc / 2, 0);
                zi8.position = new Vector3(chang / 2 + 180f * dc, duan - 220f * dc / 2, 0);
                zi9.position = new Vector3(chang / 2 + 270f * dc, duan - 220f * dc / 2, 0);
                zi10.position = new Vector3(chang / 2 + 360f * dc, duan - 220f * dc / 2, 0);
                zix.position = new Vector3(chang / 2 + 450f * dc, duan - 220f * dc / 2, 0);
                break;
        }
    }
}
