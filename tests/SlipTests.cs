using UnityEngine;
using Vuforia;
using Xunit;

/// <summary>The plain slips of SLIPS.md, each through the job it belongs to; the pair list (4) is
/// checked by the dong-pair tests in GameTests.</summary>
public class SlipTests : EngineTest
{
    [Fact]
    public void BigRunnerBackOnScreenStopsOnlyAtTheLeftEdge()
    {
        OpenBook("0003");
        See("laohu_dong");
        See("xiaoji_dong");
        Transform laohu = Scene.ARCamera.transform.Find("laohu_dong");
        Frames(200);
        Assert.True(Camera.main.WorldToScreenPoint(laohu.position).x > Screen.width);
        // nothing in the game brings it back yet: put it back on screen, mid-way, then at the left edge
        laohu.position = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width / 2f, Screen.height / 2f, 1300));
        Frames(1);
        Assert.False(laohu.Find("ting").gameObject.activeSelf);
        laohu.position = Camera.main.ScreenToWorldPoint(new Vector3(5, Screen.height / 2f, 1300));
        Frames(1);
        Assert.True(laohu.Find("ting").gameObject.activeSelf);
    }

    [Fact]
    public void LessonPageTwoOpensPageTwo()
    {
        OpenBook("0001");
        See("tongyi_two");
        Tongyi tongyi = Mo.Instance.tongyiobj.GetComponent<Tongyi>();
        Assert.True(tongyi.p2.activeSelf);
        Assert.False(tongyi.p3.activeSelf);
    }

    [Fact]
    public void ScanLineStaysHiddenOnADraggedModelPage()
    {
        OpenBook("0001");
        See("tuoji_car");
        Assert.False(CamFoo.Instance.line.activeSelf);
    }

    [Fact]
    public void ListPageShownMoreTimesThanItsNameHasPartsIsRemovedWhenLost()
    {
        OpenBook("0001");
        Transform page = VuforiaHost.FindTrackable("mp4_txt_list").transform;
        for (int i = 0; i < 2; i++)
        {
            See("mp4_txt_list");
            // the second entry is a music panel: its close button lets scanning go on
            foreach (musicc panel in Scene.Canvas.GetComponentsInChildren<musicc>()) panel.closeFoo();
            VuforiaHost.Lose("mp4_txt_list");
            Frames(2);
        }
        See("mp4_txt_list");
        Assert.Equal(1, page.childCount);
        VuforiaHost.Lose("mp4_txt_list");
        Frames(2);
        Assert.Equal(0, page.childCount);
    }
}
