/*
 * Runs a stroke-order writing page for one character of up to 30 strokes. Start sizes the buttons,
 * panels, boxes zi1 to zi30 and stroke parents zizi1 to zizi30 from the screen size. It then calls
 * Loadjson, which cuts the json string into one point list per stroke, spaced about 20 units apart
 * along each segment, and stores them in XieziConfig. While writing, OnDwonFoo accepts a press
 * only on the box whose number equals currbi, OnMoveFoo drops dot prefabs under the zizi parent
 * that matches the box, and OnUpFoo broadcasts the finished stroke number and advances currbi.
 * xieFoo returns to write mode by destroying all dots and restarting at stroke 1; kanFoo does the
 * same reset, switches to watch mode and broadcasts stroke 1 so that AutookFoo can chain the later
 * strokes. The remaining public methods show or hide panels, or pass fixed key strings to
 * Mo.Instance.ismp4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Instance is only assigned at the start of Start, so other scripts that reach this component
/// through Xiezimain.Instance get null until it has run. If the scene holds two of these
/// components, the reference points at whichever one started last.
/// </summary>
public class Xiezimain : MonoBehaviour {

	/// <summary>
	/// 当前主程序实例
	/// </summary>
	public static Xiezimain Instance;

    /// <summary>
    /// 汉字的笔顺映射json串
    /// </summary>
    public string json;
    /// <summary>
    /// 练习临摹页面主物体
    /// </summary>
    public GameObject allziobj;
    /// <summary>
    /// 点击看的物体
    /// </summary>
    public GameObject kankanobj;
    /// <summary>
    /// 点击写的物体
    /// </summary>
    public GameObject xiexieobj;
    /// <summary>
    /// 角角展示物体
    /// </summary>
    public GameObject jiaojiaoobj;
    /// <summary>
    /// 拓展展示物体
    /// </summary>
    public GameObject tuozhanobj;
    /// <summary>
    /// 关闭练习临摹页面的按钮
    /// </summary>
    public GameObject closeziobj;
    /// <summary>
    /// 内容展示页面主物体
    /// </summary>
    public GameObject neirongobj;

    /// <summary>
    /// 历史故事父级物体
    /// </summary>
    public GameObject lishiallobj;
    /// <summary>
    /// 同划故事父级物体
    /// </summary>
    public GameObject tonghuaallobj;
    /// <summary>
    /// 成语故事父级物体
    /// </summary>
    public GameObject chengyuallobj;

    /// <summary>
    /// 白字框
    /// </summary>
    public GameObject zibox;
    /// <summary>
    /// 黑字框
    /// </summary>
    public GameObject zi1;
    /// <summary>
    /// zi2 to zi30 continue the zi1 series of boxes. Their GameObject names must stay exactly zi1
    /// to zi30, because zi_zizi maps boxes to parents by name and currbinameFoo reads the stroke
    /// number after the letter i. Slots above the character's stroke count may be left empty, but
    /// xieFoo calls SetActive on every box numbered up to XieziConfig.allbi, so those boxes must be
    /// assigned.
    /// </summary>
    public GameObject zi2;
    public GameObject zi3;
    public GameObject zi4;
    public GameObject zi5;
    public GameObject zi6;
    public GameObject zi7;
    public GameObject zi8;
    public GameObject zi9;
    public GameObject zi10;
    public GameObject zi11;
    public GameObject zi12;
    public GameObject zi13;
    public GameObject zi14;
    public GameObject zi15;
    public GameObject zi16;
    public GameObject zi17;
    public GameObject zi18;
    public GameObject zi19;
    public GameObject zi20;
    public GameObject zi21;
    public GameObject zi22;
    public GameObject zi23;
    public GameObject zi24;
    public GameObject zi25;
    public GameObject zi26;
    public GameObject zi27;
    public GameObject zi28;
    public GameObject zi29;
    public GameObject zi30;

    /// <summary>
    /// 真笔顺父级
    /// </summary>
    public GameObject zizi1;
    /// <summary>
    /// Each ziziN is the parent that collects the dots of stroke N. OnDwonFoo, OnMoveFoo and
    /// WriteFoo attach new dots here through zi_zizi, and xieFoo destroys all children here when it
    /// resets. Start resizes a parent only when it is assigned, and at that point it also writes to
    /// the matching rziziN, so the two must be set together.
    /// </summary>
    public GameObject zizi2;
    public GameObject zizi3;
    public GameObject zizi4;
    public GameObject zizi5;
    public GameObject zizi6;
    public GameObject zizi7;
    public GameObject zizi8;
    public GameObject zizi9;
    public GameObject zizi10;
    public GameObject zizi11;
    public GameObject zizi12;
    public GameObject zizi13;
    public GameObject zizi14;
    public GameObject zizi15;
    public GameObject zizi16;
    public GameObject zizi17;
    public GameObject zizi18;
    public GameObject zizi19;
    public GameObject zizi20;
    public GameObject zizi21;
    public GameObject zizi22;
    public GameObject zizi23;
    public GameObject zizi24;
    public GameObject zizi25;
    public GameObject zizi26;
    public GameObject zizi27;
    public GameObject zizi28;
    public GameObject zizi29;
    public GameObject zizi30;

    /// <summary>
    /// 看
    /// </summary>
    public RectTransform kankan;
    /// <summary>
    /// 写
    /// </summary>
    public RectTransform xiexie;
    /// <summary>
    /// 角角展示
    /// </summary>
    public RectTransform jiaojiao;
    /// <summary>
    /// 拓展展示
    /// </summary>
    public RectTransform tuozhan;
    /// <summary>
    /// 关闭按钮
    /// </summary>
    public RectTransform closezi;
    /// <summary>
    /// 内容图片
    /// </summary>
    public RectTransform neirongimg;
    /// <summary>
    /// 关闭内容
    /// </summary>
    public RectTransform neirongclose;

    /// <summary>
    /// 白色字框
    /// </summary>
    public RectTransform rzibox;
    /// <summary>
    /// 黑色字框位置
    /// </summary>
    public RectTransform rzi1;
    /// <summary>
    /// Start gives rziN the shared 666*cc square and the screen centre only when ziN is assigned,
    /// so each rziN must be filled in whenever its ziN is. A box without its RectTransform makes
    /// Start throw before it reaches Loadjson, which leaves the stroke data unloaded.
    /// </summary>
    public RectTransform rzi2;
    public RectTransform rzi3;
    public RectTransform rzi4;
    public RectTransform rzi5;
    public RectTransform rzi6;
    public RectTransform rzi7;
    public RectTransform rzi8;
    public RectTransform rzi9;
    public RectTransform rzi10;
    public RectTransform rzi11;
    public RectTransform rzi12;
    public RectTransform rzi13;
    public RectTransform rzi14;
    public RectTransform rzi15;
    public RectTransform rzi16;
    public RectTransform rzi17;
    public RectTransform rzi18;
    public RectTransform rzi19;
    public RectTransform rzi20;
    public RectTransform rzi21;
    public RectTransform rzi22;
    public RectTransform rzi23;
    public RectTransform rzi24;
    public RectTransform rzi25;
    public RectTransform rzi26;
    public RectTransform rzi27;
    public RectTransform rzi28;
    public RectTransform rzi29;
    public RectTransform rzi30;

    /// <summary>
    /// 真笔顺
    /// </summary>
    public RectTransform rzizi1;
    /// <summary>
    /// rzizi2 to rzizi30 receive the same rectangle as the boxes, but only when their ziziN is
    /// assigned. That shared size and centre is what lines the dots of stroke N up over box N.
    /// </summary>
    public RectTransform rzizi2;
    public RectTransform rzizi3;
    public RectTransform rzizi4;
    public RectTransform rzizi5;
    public RectTransform rzizi6;
    public RectTransform rzizi7;
    public RectTransform rzizi8;
    public RectTransform rzizi9;
    public RectTransform rzizi10;
    public RectTransform rzizi11;
    public RectTransform rzizi12;
    public RectTransform rzizi13;
    public RectTransform rzizi14;
    public RectTransform rzizi15;
    public RectTransform rzizi16;
    public RectTransform rzizi17;
    public RectTransform rzizi18;
    public RectTransform rzizi19;
    public RectTransform rzizi20;
    public RectTransform rzizi21;
    public RectTransform rzizi22;
    public RectTransform rzizi23;
    public RectTransform rzizi24;
    public RectTransform rzizi25;
    public RectTransform rzizi26;
    public RectTransform rzizi27;
    public RectTransform rzizi28;
    public RectTransform rzizi29;
    public RectTransform rzizi30;

    /// <summary>
    /// 将长宽和x、y坐标放到v2向量中
    /// </summary>
    public Vector2 v2;
    /// <summary>
    /// 将x、y、z中
    /// </summary>
    public Vector3 v3;
    #region 变量

    /// <summary>
    /// 当前TRUE为在字格子里面划，false为不在字格子里面划的
    /// </summary>
    private bool iskeyixie;
    /// <summary>
    /// 屏幕适配比例参数
    /// </summary>
    public float dc;
    /// <summary>
    /// dc is the longer screen side divided by 1280 and xc the shorter side divided by 720, so both
    /// measure the screen against a 1280x720 design whichever way the device is held.
    /// </summary>
    public float xc;
    /// <summary>
    /// cc is the smaller of dc and xc. Every button size, offset and dot scale multiplies by it,
    /// while the close buttons use xc, so the 1280x720 layout shrinks to fit the tighter axis.
    /// </summary>
    public float cc;
    /// <summary>
    /// Hold the raw comma-separated x and y text of the stroke that Loadjson parsed last; each
    /// later stroke block overwrites them.
    /// </summary>
    private string strx;
    private string stry;
    private static Dictionary<string, int> mo;
    private static Dictionary<string, int> mq;
    /// <summary>
    /// currbi is the number of the stroke the learner must write next, starting at 1. OnUpFoo
    /// increments it after each accepted stroke, and both Loadjson and xieFoo put it back to 1.
    /// currbinameFoo compares box names against it.
    /// </summary>
    public int currbi = 1;
    private int Autocurrbi = 1;
    /// <summary>
    /// These are scratch lists that Loadjson reuses for every stroke. Each block clears them, fills
    /// them with split strings and hands them to addpointFoo, which reads them fully before the
    /// next block clears them again. Their elements are strings, which is why addpointFoo converts
    /// each value with Convert.ToInt32.
    /// </summary>
    private ArrayList arrtempx = new ArrayList();
    private ArrayList arrtempy = new ArrayList();
    /// <summary>
    /// 1 means write mode and 2 means watch mode. xieFoo sets 1, kanFoo sets 2 after calling
    /// xieFoo, and AutookFoo only chains strokes while the value is 2.
    /// </summary>
    private int write_or_study = 1;
    /// <summary>
    /// Holds only the most recently created dot; each new dot replaces the reference. The dots
    /// themselves belong to their zizi parent, so xieFoo removes them by walking the parents'
    /// children rather than through this field.
    /// </summary>
    private GameObject go;
    private Texture2D m_Tex;
    /// <summary>
    /// 临时创建sprite
    /// </summary>
    Sprite tempSprite = new Sprite();
    /// <summary>
    /// chang is the longer screen side and duan the shorter, both in pixels. Start uses chang for
    /// every x position and duan for every y position.
    /// </summary>
    public float chang, duan;
    #endregion

    /// <summary>
    /// 得到拷贝的笔顺对象
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    GameObject zi_zizi(GameObject obj)
    {
        // Falls back to zizi1 for any name outside zi1 to zi30, so a wrong name draws into the
        // first stroke's parent rather than failing.
        GameObject ret = zizi1;
        // Names are compared exactly, so an instantiated copy that Unity names with a "(Clone)"
        // suffix, or a name with different case, also lands on the zizi1 fallback.
        switch (obj.name)
        {
            case "zi1":
                ret = zizi1;
                break;
            case "zi2":
                ret = zizi2;
                break;
            case "zi3":
                ret = zizi3;
                break;
            case "zi4":
                ret = zizi4;
                break;
            case "zi5":
                ret = zizi5;
                break;
            case "zi6":
                ret = zizi6;
                break;
            case "zi7":
                ret = zizi7;
                break;
            case "zi8":
                ret = zizi8;
                break;
            case "zi9":
                ret = zizi9;
                break;
            case "zi10":
                ret = zizi10;
                break;
            case "zi11":
                ret = zizi11;
                break;
            case "zi12":
                ret = zizi12;
                break;
            case "zi13":
                ret = zizi13;
                break;
            case "zi14":
                ret = zizi14;
                break;
            case "zi15":
                ret = zizi15;
                break;
            case "zi16":
                ret = zizi16;
                break;
            case "zi17":
                ret = zizi17;
                break;
            case "zi18":
                ret = zizi18;
                break;
            case "zi19":
                ret = zizi19;
                break;
            case "zi20":
                ret = zizi20;
                break;
            case "zi21":
                ret = zizi21;
                break;
            case "zi22":
                ret = zizi22;
                break;
            case "zi23":
                ret = zizi23;
                break;
            case "zi24":
                ret = zizi24;
                break;
            case "zi25":
                ret = zizi25;
                break;
            case "zi26":
                ret = zizi26;
                break;
            case "zi27":
                ret = zizi27;
                break;
            case "zi28":
                ret = zizi28;
                break;
            case "zi29":
                ret = zizi29;
                break;
            case "zi30":
                ret = zizi30;
                break;
        }
        return ret;
    }

    /// <summary>
    /// 得到笔顺对应的框子物体
    /// </summary>
    /// <param name="obj"></param>
    /// <returns></returns>
    public GameObject zizi_zi(GameObject obj)
    {
        // This is the reverse of zi_zizi: a parent named ziziN maps back to box ziN, and any other
        // name falls back to zi1.
        GameObject ret = zi1;
        switch (obj.name)
        {
            case "zizi1":
                ret = zi1;
                break;
            case "zizi2":
                ret = zi2;
                break;
            case "zizi3":
                ret = zi3;
                break;
            case "zizi4":
                ret = zi4;
                break;
            case "zizi5":
                ret = zi5;
                break;
            case "zizi6":
                ret = zi6;
                break;
            case "zizi7":
                ret = zi7;
                break;
            case "zizi8":
                ret = zi8;
                break;
            case "zizi9":
                ret = zi9;
                break;
            case "zizi10":
                ret = zi10;
                break;
            case "zizi11":
                ret = zi11;
                break;
            case "zizi12":
                ret = zi12;
                break;
            case "zizi13":
                ret = zi13;
                break;
            case "zizi14":
                ret = zi14;
                break;
            case "zizi15":
                ret = zi15;
                break;
            case "zizi16":
                ret = zi16;
                break;
            case "zizi17":
                ret = zi17;
                break;
            case "zizi18":
                ret = zi18;
                break;
            case "zizi19":
                ret = zi19;
                break;
            case "zizi20":
                ret = zi20;
                break;
            case "zizi21":
                ret = zi21;
                break;
            case "zizi22":
                ret = zi22;
                break;
            case "zizi23":
                ret = zi23;
                break;
            case "zizi24":
                ret = zi24;
                break;
            case "zizi25":
                ret = zi25;
                break;
            case "zizi26":
                ret = zi26;
                break;
            case "zizi27":
                ret = zi27;
                break;
            case "zizi28":
                ret = zi28;
                break;
            case "zizi29":
                ret = zi29;
                break;
            case "zizi30":
                ret = zi30;
                break;
        }
        return ret;
    }

    /// <summary>
    /// 判断输入的名字是当前笔顺
    /// </summary>
    /// <param name="ziname">判断的名字</param>
    /// <returns></returns>
    bool currbinameFoo(string ziname)
    {
        // Splitting on the letter i turns "zi12" into "z" and "12", so arrname[1] is the stroke
        // number 12. A name with a second i before the digits, such as "zizi3", splits into "z",
        // "z", "3", and Convert.ToInt32 then throws on "z". A name with no i has no second piece
        // and throws on indexing, so only ziN box names may be passed.
        string[] arrname = ziname.Split('i');
        int bi = Convert.ToInt32(arrname[1]);
        // Returns true only for the exact current stroke. A box for an earlier or later stroke
        // returns false, which keeps the learner writing in order.
        if (bi == currbi)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 按下执行写第i笔的页面
    /// </summary>
    /// <param name="ziname">当前笔顺物体的名字</param>
    /// <param name="obj">当前笔顺物体</param>
    /// <param name="x">x坐标</param>
    /// <param name="y">y坐标</param>
    public void OnDwonFoo(string ziname, GameObject obj, float x, float y)
    {
        // The flag is cleared before the check, so a press on the wrong box leaves OnMoveFoo and
        // OnUpFoo inactive even if an earlier stroke had left the flag set.
        iskeyixie = false;
        if (currbinameFoo(ziname))
        {
            iskeyixie = true;
            // Loads the prefab named "1" from a Resources folder on every dot. If no such asset
            // exists, Instantiate receives null and throws; if the asset is not a GameObject, the
            // as cast yields null and the next line throws.
            go = Instantiate(Resources.Load("1")) as GameObject;
            // The scale is set before SetParent, which by default keeps the world transform. As a
            // result, cc * XieziConfig.scaleyuan acts as the dot's world scale rather than a scale
            // relative to the zizi parent.
            go.transform.localScale = new Vector3(cc * XieziConfig.scaleyuan, cc * XieziConfig.scaleyuan, 1);
            go.transform.SetParent(zi_zizi(obj).transform);
            // This sets the world position, so x and y must be in the same pixel-based space that
            // Start uses for its .position values; z is always 0.
            go.transform.position = new Vector3(x, y, 0);
        }
        else
        {
        }

    }
    /// <summary>
    /// 滑动执行画第i笔的页面
    /// </summary>
    /// <param name="ziname">当前笔顺物体的名字</param>
    /// <param name="obj">当前笔顺物体</param>
    /// <param name="x">x坐标</param>
    /// <param name="y">y坐标</param>
    public void OnMoveFoo(string ziname, GameObject obj, float x, float y)
    {
        // Only a press that passed the stroke check turns drawing on, so drags that began on
        // another box add nothing. Each call adds exactly one dot, so the gap between dots depends
        // on how far the pointer moved between calls.
        if (iskeyixie)
        {
            go = Instantiate(Resources.Load("1")) as GameObject;
            go.transform.localScale = new Vector3(cc * XieziConfig.scaleyuan, cc * XieziConfig.scaleyuan, 1);
            // The parent comes from the obj passed with this move, through zi_zizi, and ziname is
            // not checked on moves.
            go.transform.SetParent(zi_zizi(obj).transform);
            go.transform.position = new Vector3(x, y, 0);
        }

    }
    /// <summary>
    /// 滑动结束
    /// </summary>
    public void OnUpFoo()
    {
        // Only a stroke started on the correct box advances the counter; any other release just
        // clears the flag.
        if (iskeyixie)
        {
            // BroadcastMessage calls ReceiveBroadcastMessage on every component of this GameObject
            // and its children, passing the stroke just finished. It runs before the increment, so
            // after stroke 3 the receivers get 3 and currbi then becomes 4. With the default
            // options, Unity reports an error if no component has that method.
            gameObject.BroadcastMessage("ReceiveBroadcastMessage", currbi);
            currbi++;
        }
        // Cleared in both cases so that the next OnMoveFoo adds nothing until a new accepted
        // press.
        iskeyixie = false;
    }
    /// <summary>
    /// 写笔顺方法
    /// </summary>
    /// <param name="obj">父级真笔顺物体</param>
    /// <param name="x">x坐标</param>
    /// <param name="y">y坐标</param>
    public void WriteFoo(GameObject obj, float x, float y)
    {
        // Draws one dot without checking currbi or iskeyixie, so it works in either mode. obj goes
        // through zi_zizi, so the parent is chosen from a ziN name, and any other name lands under
        // zizi1.
        go = Instantiate(Resources.Load("1")) as GameObject;
        go.transform.localScale = new Vector3(cc * XieziConfig.scaleyuan, cc * XieziConfig.scaleyuan, 1);
        go.transform.SetParent(zi_zizi(obj).transform);
        go.transform.position = new Vector3(x, y, 0);
    }
    /// <summary>
    /// 添加坐标
    /// </summary>
    /// <param name="arrx">原有的X坐标参数</param>
    /// <param name="arry">原有的Y坐标参数</param>
    /// <param name="zix">新的X坐标参数</param>
    /// <param name="ziy">新的Y坐标参数</param>
    private void addpointFoo(ArrayList arrx, ArrayList arry, ArrayList zix, ArrayList ziy)
    {
        // The output lists are cleared first, so each call replaces the stored points of that
        // stroke instead of appending to earlier data.
        zix.Clear();
        ziy.Clear();
        // Walks consecutive point pairs starting from index 1. A stroke with a single point
        // produces no output at all, and arry must hold at least as many entries as arrx, or the
        // index into arry throws.
        for (int i = 1; i < arrx.Count; i++)
        {
            // Values arrive as strings and are parsed as whole numbers, so a decimal such as 12.5
            // makes Convert.ToInt32 throw. The int result is then widened to float for the
            // arithmetic below.
            float x = Convert.ToInt32(arrx[i]);
            float lastx = Convert.ToInt32(arrx[i - 1]);
            float y = Convert.ToInt32(arry[i]);
            float lasty = Convert.ToInt32(arry[i - 1]);
            // Steps along whichever axis moved further, so consecutive emitted points are 20 apart
            // on that axis. When both distances are equal, the else branch runs and steps along y.
            if (Mathf.Abs(x - lastx) > Math.Abs(y - lasty))
            {
                // steps is the number of 20-unit strides that fit, and step is the change on the
                // other axis per stride. From (100,200) to (165,230), dx 65 beats dy 30, so steps
                // = floor(65/20) = 3 and step = 30/3 = 10. That emits (100,200), (120,210) and
                // (140,220), and the end point (165,230) follows after the loop.
                float steps = Mathf.Floor(Mathf.Abs(x - lastx) / 20);
                float step = Mathf.Abs(y - lasty) / steps;
                // When the longer move is under 20, steps is 0 and step is a float division by
                // zero, giving infinity or NaN. The loop body then never runs, so that segment
                // keeps only its end point.
                for (int k = 0; k < steps; k++)
                {
                    // Direction is chosen separately for each axis, so strokes drawn right to left
                    // or bottom to top subtract from lastx or lasty. Mathf.Floor keeps every
                    // interpolated point on whole units.
                    if (x > lastx)
                    {
                        zix.Add(Mathf.Floor(lastx + k * 20));
                    }
                    else
                    {
                        zix.Add(Mathf.Floor(lastx - k * 20));
                    }
                    if (y > lasty)
                    {
                        ziy.Add(Mathf.Floor(lasty + k * step));
                    }
                    else
                    {
                        ziy.Add(Mathf.Floor(lasty - k * step));
                    }
                }
                // The exact end point is always appended after the strides, so the stroke reaches
                // it even when the distance is not a multiple of 20. When the next pair has at
                // least one stride, its k = 0 point repeats this same point, so joints appear
                // twice in the output.
                zix.Add(x);
                ziy.Add(y);
            }
            else
            {
                // Mirrors the branch above with x and y swapped: y strides by 20 and x by step.
                // From (0,0) to (10,50), steps = floor(50/20) = 2 and step = 10/2 = 5, which emits
                // (0,0) and (5,20), and then the end point (10,50).
                float steps = Mathf.Floor(Mathf.Abs(y - lasty) / 20);
                float step = Mathf.Abs(x - lastx) / steps;
                for (int k = 0; k < steps; k++)
                {
                    if (y > lasty)
                    {
                        ziy.Add(Mathf.Floor(lasty + k * 20));
                    }
                    else
                    {
                        ziy.Add(Mathf.Floor(lasty - k * 20));
                    }
                    if (x > lastx)
                    {
                        zix.Add(Mathf.Floor(lastx + k * step));
                    }
                    else
                    {
                        zix.Add(Mathf.Floor(lastx - k * step));
                    }
                }
                zix.Add(x);
                ziy.Add(y);
            }
        }
    }
    /// <summary>
    /// 加载json串
    /// </summary>
    public void Loadjson()
    {
        // Both counters restart at stroke 1, so a newly loaded character begins from its first
        // stroke.
        currbi = 1;
        Autocurrbi = 1;
        // 这里传你要解析的json串
        string input = json;
        // The text is cut on '=' rather than parsed as JSON. Piece 0 carries the stroke count
        // after its first ':', and stroke n takes its x list from piece 2n-1 and its y list from
        // piece 2n, each after a ':'. For example, "a:1=b:0,40=c:0,0" describes one stroke with x
        // values 0,40 and y values 0,0.
        string[] strarr = input.Split('=');
        string a = strarr[0];
        string[] arr = a.Split(':');
        // XieziConfig.allbi is shared state: xieFoo reads it to decide how many boxes to activate,
        // and AutookFoo reads it to know when to stop chaining. Only the text between the first
        // and second ':' of piece 0 is read, and a non-numeric value makes Convert.ToInt32 throw.
        XieziConfig.allbi = Convert.ToInt32(arr[1]);
        // Each of the 30 blocks below runs only when the count reaches its stroke number. A count
        // of 0 or less loads nothing, and a count above 30 loads only the first 30 strokes. Fewer
        // than 2*allbi+1 pieces after the '=' split makes the indexing throw.
        if (XieziConfig.allbi >= 1)
        {
            string b = strarr[1];
            string c = strarr[2];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            // strarrb[1] is the text between the first and second ':' of the piece, so any label
            // before the first ':' is ignored.
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            // The scratch lists are cleared before refilling because every stroke block shares
            // them.
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            // In the "a:1=b:0,40=c:0,0" sample, x runs from 0 to 40 with no change in y, so steps
            // = 2 and step = 0. XieziConfig.zix1 becomes 0, 20, 40 and ziy1 becomes 0, 0, 0.
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix1, XieziConfig.ziy1);
        }
        // This block matches the first one but reads pieces 3 and 4 and writes zix2 and ziy2. Each
        // later block moves two pieces further along.
        if (XieziConfig.allbi >= 2)
        {
            string b = strarr[3];
            string c = strarr[4];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix2, XieziConfig.ziy2);
        }
        if (XieziConfig.allbi >= 3)
        {
            string b = strarr[5];
            string c = strarr[6];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix3, XieziConfig.ziy3);

        }
        if (XieziConfig.allbi >= 4)
        {
            string b = strarr[7];
            string c = strarr[8];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix4, XieziConfig.ziy4);
        }
        if (XieziConfig.allbi >= 5)
        {
            string b = strarr[9];
            string c = strarr[10];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix5, XieziConfig.ziy5);
        }
        if (XieziConfig.allbi >= 6)
        {
            string b = strarr[11];
            string c = strarr[12];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix6, XieziConfig.ziy6);
        }
        if (XieziConfig.allbi >= 7)
        {
            string b = strarr[13];
            string c = strarr[14];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix7, XieziConfig.ziy7);
        }
        if (XieziConfig.allbi >= 8)
        {
            string b = strarr[15];
            string c = strarr[16];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix8, XieziConfig.ziy8);
        }
        // Stroke 9 reads pieces 17 and 18, following the rule that stroke n reads pieces 2n-1 and
        // 2n.
        if (XieziConfig.allbi >= 9)
        {
            string b = strarr[17];
            string c = strarr[18];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix9, XieziConfig.ziy9);
        }
        if (XieziConfig.allbi >= 10)
        {
            string b = strarr[19];
            string c = strarr[20];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix10, XieziConfig.ziy10);
        }
        if (XieziConfig.allbi >= 11)
        {
            string b = strarr[21];
            string c = strarr[22];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix11, XieziConfig.ziy11);
        }
        if (XieziConfig.allbi >= 12)
        {
            string b = strarr[23];
            string c = strarr[24];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix12, XieziConfig.ziy12);
        }
        if (XieziConfig.allbi >= 13)
        {
            string b = strarr[25];
            string c = strarr[26];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix13, XieziConfig.ziy13);
        }
        if (XieziConfig.allbi >= 14)
        {
            string b = strarr[27];
            string c = strarr[28];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix14, XieziConfig.ziy14);
        }
        if (XieziConfig.allbi >= 15)
        {
            string b = strarr[29];
            string c = strarr[30];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix15, XieziConfig.ziy15);
        }
        if (XieziConfig.allbi >= 16)
        {
            string b = strarr[31];
            string c = strarr[32];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix16, XieziConfig.ziy16);
        }
        if (XieziConfig.allbi >= 17)
        {
            string b = strarr[33];
            string c = strarr[34];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix17, XieziConfig.ziy17);
        }
        if (XieziConfig.allbi >= 18)
        {
            string b = strarr[35];
            string c = strarr[36];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix18, XieziConfig.ziy18);
        }
        if (XieziConfig.allbi >= 19)
        {
            string b = strarr[37];
            string c = strarr[38];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix19, XieziConfig.ziy19);
        }
        if (XieziConfig.allbi >= 20)
        {
            string b = strarr[39];
            string c = strarr[40];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix20, XieziConfig.ziy20);
        }
        if (XieziConfig.allbi >= 21)
        {
            string b = strarr[41];
            string c = strarr[42];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix21, XieziConfig.ziy21);
        }
        if (XieziConfig.allbi >= 22)
        {
            string b = strarr[43];
            string c = strarr[44];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix22, XieziConfig.ziy22);
        }
        if (XieziConfig.allbi >= 23)
        {
            string b = strarr[45];
            string c = strarr[46];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix23, XieziConfig.ziy23);
        }
        if (XieziConfig.allbi >= 24)
        {
            string b = strarr[47];
            string c = strarr[48];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix24, XieziConfig.ziy24);
        }
        if (XieziConfig.allbi >= 25)
        {
            string b = strarr[49];
            string c = strarr[50];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix25, XieziConfig.ziy25);
        }
        if (XieziConfig.allbi >= 26)
        {
            string b = strarr[51];
            string c = strarr[52];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix26, XieziConfig.ziy26);
        }
        if (XieziConfig.allbi >= 27)
        {
            string b = strarr[53];
            string c = strarr[54];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix27, XieziConfig.ziy27);
        }
        if (XieziConfig.allbi >= 28)
        {
            string b = strarr[55];
            string c = strarr[56];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix28, XieziConfig.ziy28);
        }
        if (XieziConfig.allbi >= 29)
        {
            string b = strarr[57];
            string c = strarr[58];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix29, XieziConfig.ziy29);
        }
        // The last block reads pieces 59 and 60. Pieces beyond that are never read, because no
        // stroke after the thirtieth has a destination list in XieziConfig.
        if (XieziConfig.allbi >= 30)
        {
            string b = strarr[59];
            string c = strarr[60];
            string[] strarrb = b.Split(':');
            string[] strarrc = c.Split(':');
            strx = strarrb[1];
            stry = strarrc[1];
            string[] str2x = strx.Split(',');
            arrtempx.Clear();
            for (int i = 0; i < str2x.Length; i++)
            {
                arrtempx.Add(str2x[i]);
            }
            string[] str2y = stry.Split(',');
            arrtempy.Clear();
            for (int i = 0; i < str2y.Length; i++)
            {
                arrtempy.Add(str2y[i]);
            }
            addpointFoo(arrtempx, arrtempy, XieziConfig.zix30, XieziConfig.ziy30);
        }
    }
	/// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        // Assigned before the layout and parsing, so any later failure in Start still leaves
        // Instance set.
        Instance = this;
        //dc为宽比
        //xc为高比
        if (Screen.height > Screen.width)
        {
            dc = Screen.height / 1280f;
            xc = Screen.width / 720f;
            chang = Screen.height;
            duan = Screen.width;
        }
        else
        {
            dc = Screen.width / 1280f;
            xc = Screen.height / 720f;
            chang = Screen.width;
            duan = Screen.height;
        }
        // cc takes the smaller factor, so the 1280x720 design fits both sides. In the 2340x1080
        // example cc = 1.5, and the spare width is left around the centred content.
        if (dc > xc)
        {
            cc = xc;
        }
        else
        {
            cc = dc;
        }
        // With jiaojiaoobj assigned, four buttons of 221x98 times cc form two columns 60*cc in
        // from the left and right edges, placed 130*cc above and below the vertical centre.
        // kankan, xiexie, jiaojiao, tuozhan and closezi must then all be assigned.
        if (jiaojiaoobj != null)
        {
            kankan.sizeDelta = new Vector2(221 * cc, 98 * cc);
            // With cc = 1.5 and duan = 1080, kankan's centre lands at x = 90 + 165.75 = 255.75 and
            // y = 540 + 195 = 735. xiexie sits the same distance below the centre, at y = 345.
            kankan.position = new Vector3(60 * cc + 221 * cc / 2, duan / 2 + 130 * cc, 0);
            xiexie.sizeDelta = new Vector2(221 * cc, 98 * cc);
            xiexie.position = new Vector3(60 * cc + 221 * cc / 2, duan / 2 - 130 * cc, 0);
            jiaojiao.sizeDelta = new Vector2(221 * cc, 98 * cc);
            // The right column mirrors the left by measuring from chang. On the 2340-wide example,
            // its centre is at x = 2340 - 90 - 165.75 = 2084.25.
            jiaojiao.position = new Vector3(chang - 60 * cc - 221 * cc / 2, duan / 2 + 130 * cc, 0);
            tuozhan.sizeDelta = new Vector2(221 * cc, 98 * cc);
            tuozhan.position = new Vector3(chang - 60 * cc - 221 * cc / 2, duan / 2 - 130 * cc, 0);
            // The close button is sized with xc rather than cc and centred half its size in from
            // the top-right corner, so its edges meet the screen corner. With xc = 1.5 it is 120
            // pixels square, centred at (chang - 60, duan - 60).
            closezi.sizeDelta = new Vector2(80 * xc, 80 * xc);
            closezi.position = new Vector3(chang - 80 * xc / 2, duan - 80 * xc / 2, 0);
        }
        else
        {
            // Without jiaojiaoobj, only the look and write buttons are placed, at the smaller size
            // of 100x51 times cc. They sit on the bottom edge, centred 150*cc either side of the
            // horizontal centre. With cc = 1.5 and chang = 1920, that gives x = 735 and x = 1185,
            // both at y = 38.25.
            kankan.sizeDelta = new Vector2(100 * cc, 51 * cc);
            xiexie.sizeDelta = new Vector2(100 * cc, 51 * cc);
            kankan.position = new Vector3(chang / 2 - 100 * cc - 100 * cc / 2, 51 * cc / 2, 0);
            xiexie.position = new Vector3(chang / 2 + 100 * cc + 100 * cc / 2, 51 * cc / 2, 0);
        }
        // The content panel is optional. When it is present, it gets the same 666*cc square at
        // screen centre as the boxes, and its close button gets the same corner placement as
        // closezi.
        if (neirongobj != null)
        {
            neirongimg.sizeDelta = new Vector2(666 * cc, 666 * cc);
            neirongimg.position = new Vector3(chang / 2, duan / 2, 0);
            neirongclose.sizeDelta = new Vector2(80 * xc, 80 * xc);
            neirongclose.position = new Vector3(chang - 80 * xc / 2, duan - 80 * xc / 2, 0);
        }
		// v2 and v3 are computed once and shared, so every box and stroke parent ends up the same
		// size and stacked at the same centre. On a 1920x1080 screen, where cc = 1.5, that is a
		// 999-pixel square centred at (960,540).
		v2 = new Vector2(666 * cc, 666 * cc);
        v3 = new Vector3(chang / 2, duan / 2, 0);
        // rzibox is written without a check, so it must always be assigned.
        rzibox.sizeDelta = v2;
        rzibox.position = v3;
        // Each box is checked before its RectTransform is touched, so characters with fewer
        // strokes can leave the higher zi and rzi slots empty in pairs.
        if (zi1 != null)
        {
            rzi1.sizeDelta = v2;
            rzi1.position = v3;
        }
        if (zi2 != null)
        {
            rzi2.sizeDelta = v2;
            rzi2.position = v3;
        }
        if (zi3 != null)
        {
            rzi3.sizeDelta = v2;
            rzi3.position = v3;
        }
        if (zi4 != null)
        {
            rzi4.sizeDelta = v2;
            rzi4.position = v3;
        }
        if (zi5 != null)
        {
            rzi5.sizeDelta = v2;
            rzi5.position = v3;
        }
        if (zi6 != null)
        {
            rzi6.sizeDelta = v2;
            rzi6.position = v3;
        }
        if (zi7 != null)
        {
            rzi7.sizeDelta = v2;
            rzi7.position = v3;
        }
        if (zi8 != null)
        {
            rzi8.sizeDelta = v2;
            rzi8.position = v3;
        }
        if (zi9 != null)
        {
            rzi9.sizeDelta = v2;
            rzi9.position = v3;
        }
        if (zi10 != null)
        {
            rzi10.sizeDelta = v2;
            rzi10.position = v3;
        }
        if (zi11 != null)
        {
            rzi11.sizeDelta = v2;
            rzi11.position = v3;
        }
        if (zi12 != null)
        {
            rzi12.sizeDelta = v2;
            rzi12.position = v3;
        }
        if (zi13 != null)
        {
            rzi13.sizeDelta = v2;
            rzi13.position = v3;
        }
        if (zi14 != null)
        {
            rzi14.sizeDelta = v2;
            rzi14.position = v3;
        }
        if (zi15 != null)
        {
            rzi15.sizeDelta = v2;
            rzi15.position = v3;
        }
        if (zi16 != null)
        {
            rzi16.sizeDelta = v2;
            rzi16.position = v3;
        }
        if (zi17 != null)
        {
            rzi17.sizeDelta = v2;
            rzi17.position = v3;
        }
        if (zi18 != null)
        {
            rzi18.sizeDelta = v2;
            rzi18.position = v3;
        }
        if (zi19 != null)
        {
            rzi19.sizeDelta = v2;
            rzi19.position = v3;
        }
        if (zi20 != null)
        {
            rzi20.sizeDelta = v2;
            rzi20.position = v3;
        }
        if (zi21 != null)
        {
            rzi21.sizeDelta = v2;
            rzi21.position = v3;
        }
        if (zi22 != null)
        {
            rzi22.sizeDelta = v2;
            rzi22.position = v3;
        }
        if (zi23 != null)
        {
            rzi23.sizeDelta = v2;
            rzi23.position = v3;
        }
        if (zi24 != null)
        {
            rzi24.sizeDelta = v2;
            rzi24.position = v3;
        }
        if (zi25 != null)
        {
            rzi25.sizeDelta = v2;
            rzi25.position = v3;
        }
        if (zi26 != null)
        {
            rzi26.sizeDelta = v2;
            rzi26.position = v3;
        }
        if (zi27 != null)
        {
            rzi27.sizeDelta = v2;
            rzi27.position = v3;
        }
        if (zi28 != null)
        {
            rzi28.sizeDelta = v2;
            rzi28.position = v3;
        }
        if (zi29 != null)
        {
            rzi29.sizeDelta = v2;
            rzi29.position = v3;
        }
        if (zi30 != null)
        {
            rzi30.sizeDelta = v2;
            rzi30.position = v3;
        }

        // The stroke parents get the identical rectangle, which keeps the dots drawn under zizi N
        // aligned with box zi N.
        if (zizi1 != null)
        {
            rzizi1.sizeDelta = v2;
            rzizi1.position = v3;
        }
        if (zizi2 != null)
        {
            rzizi2.sizeDelta = v2;
            rzizi2.position = v3;
        }
        if (zizi3 != null)
        {
            rzizi3.sizeDelta = v2;
            rzizi3.position = v3;
        }
        if (zizi4 != null)
        {
            rzizi4.sizeDelta = v2;
            rzizi4.position = v3;
        }
        if (zizi5 != null)
        {
            rzizi5.sizeDelta = v2;
            rzizi5.position = v3;
        }
        if (zizi6 != null)
        {
            rzizi6.sizeDelta = v2;
            rzizi6.position = v3;
        }
        if (zizi7 != null)
        {
            rzizi7.sizeDelta = v2;
            rzizi7.position = v3;
        }
        if (zizi8 != null)
        {
            rzizi8.sizeDelta = v2;
            rzizi8.position = v3;
        }
        if (zizi9 != null)
        {
            rzizi9.sizeDelta = v2;
            rzizi9.position = v3;
        }
        if (zizi10 != null)
        {
            rzizi10.sizeDelta = v2;
            rzizi10.position = v3;
        }
        if (zizi11 != null)
        {
            rzizi11.sizeDelta = v2;
            rzizi11.position = v3;
        }
        if (zizi12 != null)
        {
            rzizi12.sizeDelta = v2;
            rzizi12.position = v3;
        }
        if (zizi13 != null)
        {
            rzizi13.sizeDelta = v2;
            rzizi13.position = v3;
        }
        if (zizi14 != null)
        {
            rzizi14.sizeDelta = v2;
            rzizi14.position = v3;
        }
        if (zizi15 != null)
        {
            rzizi15.sizeDelta = v2;
            rzizi15.position = v3;
        }
        if (zizi16 != null)
        {
            rzizi16.sizeDelta = v2;
            rzizi16.position = v3;
        }
        if (zizi17 != null)
        {
            rzizi17.sizeDelta = v2;
            rzizi17.position = v3;
        }
        if (zizi18 != null)
        {
            rzizi18.sizeDelta = v2;
            rzizi18.position = v3;
        }
        if (zizi19 != null)
        {
            rzizi19.sizeDelta = v2;
            rzizi19.position = v3;
        }
        if (zizi20 != null)
        {
            rzizi20.sizeDelta = v2;
            rzizi20.position = v3;
        }
        if (zizi21 != null)
        {
            rzizi21.sizeDelta = v2;
            rzizi21.position = v3;
        }
        if (zizi22 != null)
        {
            rzizi22.sizeDelta = v2;
            rzizi22.position = v3;
        }
        if (zizi23 != null)
        {
            rzizi23.sizeDelta = v2;
            rzizi23.position = v3;
        }
        if (zizi24 != null)
        {
            rzizi24.sizeDelta = v2;
            rzizi24.position = v3;
        }
        if (zizi25 != null)
        {
            rzizi25.sizeDelta = v2;
            rzizi25.position = v3;
        }
        if (zizi26 != null)
        {
            rzizi26.sizeDelta = v2;
            rzizi26.position = v3;
        }
        if (zizi27 != null)
        {
            rzizi27.sizeDelta = v2;
            rzizi27.position = v3;
        }
        if (zizi28 != null)
        {
            rzizi28.sizeDelta = v2;
            rzizi28.position = v3;
        }
        if (zizi29 != null)
        {
            rzizi29.sizeDelta = v2;
            rzizi29.position = v3;
        }
        if (zizi30 != null)
        {
            rzizi30.sizeDelta = v2;
            rzizi30.position = v3;
        }

        // Parsing runs last, after the layout. json must therefore already hold the stroke text
        // before this Start runs, for example from the Inspector, and a malformed string makes
        // Loadjson throw here.
        Loadjson();
    }
    /// <summary>
    /// 定时自增方法
    /// </summary>
    /// <param name="num"></param>
    void AutookFoo(int num)
    {
        // In write mode the call does nothing, so strokes advance there only through OnUpFoo.
        if (write_or_study == 1)
        {

        }
        else if (write_or_study == 2)
        {
            // Chains the demonstration by broadcasting the stroke after num until the last one.
            // With allbi = 5, num = 4 broadcasts 5, and num = 5 broadcasts nothing, which ends the
            // chain.
            if (num < XieziConfig.allbi)
            {
                gameObject.BroadcastMessage("ReceiveBroadcastMessage", num + 1);
            }
        }
    }

    /// <summary>
    /// 开始看按钮
    /// </summary>
    public void kanFoo()
    {
        // Runs the full write-mode reset first, which clears dots and counters and broadcasts
        // StopallFoo. The mode is set to 2 only afterwards, because xieFoo itself sets it to 1.
        xieFoo();
        write_or_study = 2;
        // Broadcasting 1 starts the demonstration at the first stroke; each later stroke is
        // broadcast by AutookFoo when it is called with the number of the stroke before it.
        gameObject.BroadcastMessage("ReceiveBroadcastMessage", 1);
    }

    /// <summary>
    ///开始写按钮
    /// </summary>
    public void xieFoo()
    {
        write_or_study = 1;
        // StopallFoo goes to this object and all its children with the argument "stopall" before
        // any dots are removed or counters reset.
        gameObject.BroadcastMessage("StopallFoo", "stopall");
        // Both counters go back to stroke 1, so the next accepted press must be on zi1.
        currbi = 1;
        Autocurrbi = 1;
        // Every assigned parent has all of its dot children destroyed. Destroy is deferred to the
        // end of the frame, so childCount and GetChild(i) stay stable while the loop walks the
        // indices, and every child is reached.
        if (zizi1 != null)
        {
            for (int i = 0; i < zizi1.transform.childCount; i++)
            {
                Destroy(zizi1.transform.GetChild(i).gameObject);
            }
        }
        if (zizi2 != null)
        {
            for (int i = 0; i < zizi2.transform.childCount; i++)
            {
                Destroy(zizi2.transform.GetChild(i).gameObject);
            }
        }
        if (zizi3 != null)
        {
            for (int i = 0; i < zizi3.transform.childCount; i++)
            {
                Destroy(zizi3.transform.GetChild(i).gameObject);
            }
        }
        if (zizi4 != null)
        {
            for (int i = 0; i < zizi4.transform.childCount; i++)
            {
                Destroy(zizi4.transform.GetChild(i).gameObject);
            }
        }
        if (zizi5 != null)
        {
            for (int i = 0; i < zizi5.transform.childCount; i++)
            {
                Destroy(zizi5.transform.GetChild(i).gameObject);
            }
        }
        if (zizi6 != null)
        {
            for (int i = 0; i < zizi6.transform.childCount; i++)
            {
                Destroy(zizi6.transform.GetChild(i).gameObject);
            }
        }
        if (zizi7 != null)
        {
            for (int i = 0; i < zizi7.transform.childCount; i++)
            {
                Destroy(zizi7.transform.GetChild(i).gameObject);
            }
        }
        if (zizi8 != null)
        {
            for (int i = 0; i < zizi8.transform.childCount; i++)
            {
                Destroy(zizi8.transform.GetChild(i).gameObject);
            }
        }
        if (zizi9 != null)
        {
            for (int i = 0; i < zizi9.transform.childCount; i++)
            {
                Destroy(zizi9.transform.GetChild(i).gameObject);
            }
        }
        if (zizi10 != null)
        {
            for (int i = 0; i < zizi10.transform.childCount; i++)
            {
                Destroy(zizi10.transform.GetChild(i).gameObject);
            }
        }
        if (zizi11 != null)
        {
            for (int i = 0; i < zizi11.transform.childCount; i++)
            {
                Destroy(zizi11.transform.GetChild(i).gameObject);
            }
        }
        if (zizi12 != null)
        {
            for (int i = 0; i < zizi12.transform.childCount; i++)
            {
                Destroy(zizi12.transform.GetChild(i).gameObject);
            }
        }
        if (zizi13 != null)
        {
            for (int i = 0; i < zizi13.transform.childCount; i++)
            {
                Destroy(zizi13.transform.GetChild(i).gameObject);
            }
        }
        if (zizi14 != null)
        {
            for (int i = 0; i < zizi14.transform.childCount; i++)
            {
                Destroy(zizi14.transform.GetChild(i).gameObject);
            }
        }
        if (zizi15 != null)
        {
            for (int i = 0; i < zizi15.transform.childCount; i++)
            {
                Destroy(zizi15.transform.GetChild(i).gameObject);
            }
        }
        if (zizi16 != null)
        {
            for (int i = 0; i < zizi16.transform.childCount; i++)
            {
                Destroy(zizi16.transform.GetChild(i).gameObject);
            }
        }
        if (zizi17 != null)
        {
            for (int i = 0; i < zizi17.transform.childCount; i++)
            {
                Destroy(zizi17.transform.GetChild(i).gameObject);
            }
        }
        if (zizi18 != null)
        {
            for (int i = 0; i < zizi18.transform.childCount; i++)
            {
                Destroy(zizi18.transform.GetChild(i).gameObject);
            }
        }
        if (zizi19 != null)
        {
            for (int i = 0; i < zizi19.transform.childCount; i++)
            {
                Destroy(zizi19.transform.GetChild(i).gameObject);
            }
        }
        if (zizi20 != null)
        {
            for (int i = 0; i < zizi20.transform.childCount; i++)
            {
                Destroy(zizi20.transform.GetChild(i).gameObject);
            }
        }
        if (zizi21 != null)
        {
            for (int i = 0; i < zizi21.transform.childCount; i++)
            {
                Destroy(zizi21.transform.GetChild(i).gameObject);
            }
        }
        if (zizi22 != null)
        {
            for (int i = 0; i < zizi22.transform.childCount; i++)
            {
                Destroy(zizi22.transform.GetChild(i).gameObject);
            }
        }
        if (zizi23 != null)
        {
            for (int i = 0; i < zizi23.transform.childCount; i++)
            {
                Destroy(zizi23.transform.GetChild(i).gameObject);
            }
        }
        if (zizi24 != null)
        {
            for (int i = 0; i < zizi24.transform.childCount; i++)
            {
                Destroy(zizi24.transform.GetChild(i).gameObject);
            }
        }
        if (zizi25 != null)
        {
            for (int i = 0; i < zizi25.transform.childCount; i++)
            {
                Destroy(zizi25.transform.GetChild(i).gameObject);
            }
        }
        if (zizi26 != null)
        {
            for (int i = 0; i < zizi26.transform.childCount; i++)
            {
                Destroy(zizi26.transform.GetChild(i).gameObject);
            }
        }
        if (zizi27 != null)
        {
            for (int i = 0; i < zizi27.transform.childCount; i++)
            {
                Destroy(zizi27.transform.GetChild(i).gameObject);
            }
        }
        if (zizi28 != null)
        {
            for (int i = 0; i < zizi28.transform.childCount; i++)
            {
                Destroy(zizi28.transform.GetChild(i).gameObject);
            }
        }

        if (zizi29 != null)
        {
            for (int i = 0; i < zizi29.transform.childCount; i++)
            {
                Destroy(zizi29.transform.GetChild(i).gameObject);
            }
        }
        if (zizi30 != null)
        {
            for (int i = 0; i < zizi30.transform.childCount; i++)
            {
                Destroy(zizi30.transform.GetChild(i).gameObject);
            }
        }

        // Activates each box numbered up to XieziConfig.allbi. Boxes above that count are left as
        // they are, and every box up to allbi must be assigned, or SetActive throws.
        if (XieziConfig.allbi >= 1)
        {
            zi1.SetActive(true);
        }
        if (XieziConfig.allbi >= 2)
        {
            zi2.SetActive(true);
        }
        if (XieziConfig.allbi >= 3)
        {
            zi3.SetActive(true);
        }
        if (XieziConfig.allbi >= 4)
        {
            zi4.SetActive(true);
        }
        if (XieziConfig.allbi >= 5)
        {
            zi5.SetActive(true);
        }
        if (XieziConfig.allbi >= 6)
        {
            zi6.SetActive(true);
        }
        if (XieziConfig.allbi >= 7)
        {
            zi7.SetActive(true);
        }
        if (XieziConfig.allbi >= 8)
        {
            zi8.SetActive(true);
        }
        if (XieziConfig.allbi >= 9)
        {
            zi9.SetActive(true);
        }
        if (XieziConfig.allbi >= 10)
        {
            zi10.SetActive(true);
        }
        if (XieziConfig.allbi >= 11)
        {
            zi11.SetActive(true);
        }
        if (XieziConfig.allbi >= 12)
        {
            zi12.SetActive(true);
        }
        if (XieziConfig.allbi >= 13)
        {
            zi13.SetActive(true);
        }
        if (XieziConfig.allbi >= 14)
        {
            zi14.SetActive(true);
        }
        if (XieziConfig.allbi >= 15)
        {
            zi15.SetActive(true);
        }
        if (XieziConfig.allbi >= 16)
        {
            zi16.SetActive(true);
        }
        if (XieziConfig.allbi >= 17)
        {
            zi17.SetActive(true);
        }
        if (XieziConfig.allbi >= 18)
        {
            zi18.SetActive(true);
        }
        if (XieziConfig.allbi >= 19)
        {
            zi19.SetActive(true);
        }
        if (XieziConfig.allbi >= 20)
        {
            zi20.SetActive(true);
        }
        if (XieziConfig.allbi >= 21)
        {
            zi21.SetActive(true);
        }
        if (XieziConfig.allbi >= 22)
        {
            zi22.SetActive(true);
        }
        if (XieziConfig.allbi >= 23)
        {
            zi23.SetActive(true);
        }
        if (XieziConfig.allbi >= 24)
        {
            zi24.SetActive(true);
        }
        if (XieziConfig.allbi >= 25)
        {
            zi25.SetActive(true);
        }
        if (XieziConfig.allbi >= 26)
        {
            zi26.SetActive(true);
        }
        if (XieziConfig.allbi >= 27)
        {
            zi27.SetActive(true);
        }
        if (XieziConfig.allbi >= 28)
        {
            zi28.SetActive(true);
        }
        if (XieziConfig.allbi >= 29)
        {
            zi29.SetActive(true);
        }

        if (XieziConfig.allbi >= 30)
        {
            zi30.SetActive(true);
        }


    }
    /// <summary>
    /// 帧更新
    /// </summary>
    void Update()
    {

    }
    /// <summary>
    /// 关闭练习页面
    /// </summary>
    public void closeZiFoo()
    {
        // Deactivating allziobj hides everything under it, but no dots are destroyed here; they
        // stay under their parents until xieFoo runs.
        allziobj.SetActive(false);
        Mo.Instance.closeTongyiModelFoo();
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4LiuFoo()
    {
        // Each openMp4 method first activates CamFoo.Instance.downbookimg and then passes one
        // fixed key string to Mo.Instance.ismp4. The methods differ only in that key, so a new
        // entry means a new method with a new key.
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-liu");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4QiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-qi");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4BaFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-ba");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4JiuFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-jiu");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4ShiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-shi");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4MeiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-mei");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4BaiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-bai");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4NaiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-nai");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4PiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-pi");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4JianFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-jian");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4YanhuaFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-yanhua");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4LishiFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-lishi");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4TonghuaFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-tonghua");
    }
    /// <summary>
    /// 历史故事展示按钮
    /// </summary>
    public void openMp4ChengyuFoo()
    {
        CamFoo.Instance.downbookimg.SetActive(true);
        Mo.Instance.ismp4("m-chengyu");
    }
    /// <summary>
    /// 打开内容展示页面
    /// </summary>
    public void openNeirongFoo()
    {
        // neirongobj is optional for Start's layout but required here, because SetActive on an
        // unassigned field throws.
        neirongobj.SetActive(true);
    }
    /// <summary>
    /// 关闭内容展示页面
    /// </summary>
    public void closeNeirongFoo()
    {
        neirongobj.SetActive(false);
    }

    /// <summary>
    /// 打开历史故事图片框
    /// </summary>
    public void openLishiFoo()
    {
        // The three story panels are only shown and hidden; Start gives them no size or position,
        // so their layout comes from how they are set up in the scene.
        lishiallobj.SetActive(true);
    }
    /// <summary>
    /// 关闭历史故事图片框
    /// </summary>
    public void closeLishiFoo()
    {
        lishiallobj.SetActive(false);
    }
    /// <summary>
    /// 打开同划故事图片框
    /// </summary>
    public void openTonghuaFoo()
    {
        tonghuaallobj.SetActive(true);
    }
    /// <summary>
    /// 关闭同划故事图片框
    /// </summary>
    public void closeTonghuaFoo()
    {
        tonghuaallobj.SetActive(false);
    }
    /// <summary>
    /// 打开成语故事图片框
    /// </summary>
    public void openChengyuFoo()
    {
        chengyuallobj.SetActive(true);
    }
    /// <summary>
    /// 关闭成语故事图片框
    /// </summary>
    public void closeChengyuFoo()
    {
        chengyuallobj.SetActive(false);
    }
}
