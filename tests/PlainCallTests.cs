/*
 * Drives LoadData, ObbComparison and Xiezitest directly through the engine test host, each fact
 * running a few frames and then asserting on the scene. The data set fact writes the XML into the
 * persistent data path before the loader exists, while the missing data set fact writes nothing
 * and expects no trackables at all.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

public class PlainCallTests : EngineTest
{
    /// <summary>
    /// A minimal data set config with two image targets, both sized "1 1", so that one can be
    /// decorated and the other left alone.
    /// </summary>
    const string DataSet = "<QCARConfig><Tracking><ImageTarget name=\"yezi\" size=\"1 1\"/><ImageTarget name=\"hua\" size=\"1 1\"/></Tracking></QCARConfig>";

    [Fact]
    public void DataSetLoadsActivatesAndConfigTrackableDecoratesItsTarget()
    {
        // The file must exist before the loader is added, because a single frame later the
        // trackable "hua" is already expected.
        File.WriteAllText(Path.Combine(Application.persistentDataPath, "Shuiguoshucai.xml"), DataSet);
        var loader = new GameObject("loader").AddComponent<LoadData>();
        Frames(1);
        Assert.NotNull(VuforiaHost.FindTrackable("hua"));
        // ConfigTrackable is called by hand after loading. Only "yezi" is then expected to be
        // renamed to "Picture", given a DefaultTrackableEventHandler and one child, while "hua"
        // gets no handler.
        loader.ConfigTrackable();
        TrackableBehaviour yezi = VuforiaHost.FindTrackable("yezi");
        Assert.Equal("Picture", yezi.gameObject.name);
        Assert.NotNull(yezi.GetComponent<DefaultTrackableEventHandler>());
        Assert.Equal(1, yezi.transform.childCount);
        Assert.Null(VuforiaHost.FindTrackable("hua").GetComponent<DefaultTrackableEventHandler>());
    }

    [Fact]
    public void MissingDataSetActivatesNothing()
    {
        new GameObject("loader").AddComponent<LoadData>();
        Frames(1);
        Assert.Empty(TrackerManager.Instance.GetStateManager().GetTrackableBehaviours());
    }

    static WordResult Word(float x, float y) { return new WordResult(new OrientedBoundingBox(new Vector2(x, y), new Vector2(10, 5))); }

    [Fact]
    public void WordsSortIntoReadingOrder()
    {
        var words = new List<WordResult> { Word(50, 100), Word(0, 0), Word(10, 100), Word(40, 2) };
        // The expected order rises by y, and the two words at y 100 are ordered by x, 10 before
        // 50.
        var expected = new[] { words[1], words[3], words[2], words[0] };
        words.Sort(new ObbComparison());
        Assert.Equal(expected, words);
    }

    [Fact]
    public void BundleTestLoaderPutsTheMusicBundleOnTheCanvas()
    {
        var canvas = new GameObject("Canvas");
        new GameObject("soundimg").transform.SetParent(canvas.transform, false);
        new GameObject("loader").AddComponent<Xiezitest>();
        // Canvas/soundimg is built first so that the path resolves, and three frames are given to
        // the loader before one child is expected there.
        Frames(3);
        Assert.Equal(1, GameObject.Find("Canvas/soundimg").transform.childCount);
    }
}
