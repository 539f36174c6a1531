/*
 * Plays back one stroke of a guide character by dropping one prefab per frame at successive stored
 * points until the stroke's point list runs out. Start derives the stroke number from the object
 * name, ReceiveBroadcastMessage arms playback when a received number matches it, and Update then
 * calls Foo every frame while isupdata is set. Foo reads the matching XieziConfig list pair at
 * autonum and hands the point to writeFoo for placement. On the last point it clears isupdata,
 * hides an object obtained from Xiezimain and reports completion upward with AutookFoo, while
 * StopallFoo can halt playback at any point.
 */
using UnityEngine;
using System;

public class Xieziauto : MonoBehaviour {
	/// <summary>
	/// 笔画索引
	/// </summary>
	int numbi;
	/// <summary>
	/// 指引画索引
	/// </summary>
	int autonum;
	/// <summary>
	/// Holds the last prefab created by writeFoo; each call overwrites it, while earlier copies
	/// remain as children of this object.
	/// </summary>
	GameObject go;
	float x;
	float y;
	string tempstrx;
	/// <summary>
	/// Gates Update: true only between a matching broadcast and either the last point or a
	/// StopallFoo call.
	/// </summary>
	bool isupdata=false;
    /// <summary>
    /// 创造指引画
    /// </summary>
    /// <param name="xx"></param>
    /// <param name="yy"></param>
    void writeFoo(float xx,float yy)
    {
        //根据中心坐标在动态分辨率下显示临摹笔画
        xx = xx * Xiezimain.Instance.cc + (Xiezimain.Instance.chang - Xiezimain.Instance.v2.x) / 2;
        // The y value is flipped by subtracting it from duan, so larger stored y values sit lower.
        // Example with cc 2, chang 1000, v2.x 800, duan 600, v2.y 500 and a point (100, 100): x
        // becomes 100*2 + 100 = 300 and y becomes 600 - 200 - 50 = 350.
        yy = Xiezimain.Instance.duan - yy * Xiezimain.Instance.cc - (Xiezimain.Instance.duan - Xiezimain.Instance.v2.y) / 2;
        // Loads the prefab named "1" from a Resources folder on every call; the as-cast gives null
        // if the loaded asset is not a GameObject.
        go = Instantiate(Resources.Load("1")) as GameObject;
		// Scale uses the same cc as the position, multiplied by the shared scaleyuan, so the marks
		// grow with the coordinates; z stays 1.
		go.transform.localScale = new Vector3 (Xiezimain.Instance.cc * XieziConfig.scaleyuan, Xiezimain.Instance.cc * XieziConfig.scaleyuan, 1);
		// SetParent keeps the world transform by default, so the scale just set stays the world
		// scale. The position is assigned afterwards in world space, so the parent's placement
		// does not change where the mark lands.
		go.transform.SetParent (gameObject.transform);
		go.transform.position = new Vector3(xx,yy,0);
    }
    //指引方式临摹
	public void Foo()
    {
		// numbi picks which of the thirty list pairs to read, and every case does the same work on
		// its own pair. A number outside 1 to 30 falls to default and does nothing, so isupdata
		// stays true and nothing is drawn.
		switch (numbi) {
		case 1:
			// Both lists are read with the same autonum, so a stroke needs at least one point and
			// its y list needs at least as many entries as its x list.
			x=Convert.ToInt32(XieziConfig.zix1[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy1[autonum]);
			writeFoo (x,y);
			// Because autonum advances before the check, the check sees how many points are
			// already drawn: with 3 points, successive frames draw indices 0, 1 and 2, and on the
			// third frame autonum is 3 and the stroke ends.
			autonum++;
			if (autonum >= XieziConfig.zix1.Count) {
				// Clearing isupdata first stops Update from calling Foo again on the next frame
				// with an index past the end.
				isupdata=false;
				// Hides whatever object zizi_zi returns for this object once the stroke is
				// complete.
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				// Reports the finished stroke number by method name to this object and its
				// ancestors. With the default options, Unity logs an error if none of them has an
				// AutookFoo method.
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 2:
			x=Convert.ToInt32(XieziConfig.zix2[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy2[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix2.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 3:
			x=Convert.ToInt32(XieziConfig.zix3[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy3[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix3.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 4:
			x=Convert.ToInt32(XieziConfig.zix4[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy4[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix4.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 5:
			x=Convert.ToInt32(XieziConfig.zix5[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy5[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix5.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 6:
			x=Convert.ToInt32(XieziConfig.zix6[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy6[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix6.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 7:
			x=Convert.ToInt32(XieziConfig.zix7[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy7[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix7.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 8:
			x=Convert.ToInt32(XieziConfig.zix8[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy8[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix8.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 9:
			x=Convert.ToInt32(XieziConfig.zix9[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy9[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix9.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 10:
			x=Convert.ToInt32(XieziConfig.zix10[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy10[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix10.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 11:
			x=Convert.ToInt32(XieziConfig.zix11[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy11[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix11.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 12:
			x=Convert.ToInt32(XieziConfig.zix12[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy12[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix12.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 13:
			x=Convert.ToInt32(XieziConfig.zix13[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy13[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix13.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 14:
			x=Convert.ToInt32(XieziConfig.zix14[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy14[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix14.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 15:
			x=Convert.ToInt32(XieziConfig.zix15[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy15[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix15.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 16:
			x=Convert.ToInt32(XieziConfig.zix16[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy16[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix16.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 17:
			x=Convert.ToInt32(XieziConfig.zix17[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy17[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix17.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 18:
			x=Convert.ToInt32(XieziConfig.zix18[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy18[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix18.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 19:
			x=Convert.ToInt32(XieziConfig.zix19[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy19[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix19.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 20:
			x=Convert.ToInt32(XieziConfig.zix20[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy20[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix20.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 21:
			x=Convert.ToInt32(XieziConfig.zix21[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy21[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix21.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 22:
			x=Convert.ToInt32(XieziConfig.zix22[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy22[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix22.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 23:
			x=Convert.ToInt32(XieziConfig.zix23[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy23[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix23.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 24:
			x=Convert.ToInt32(XieziConfig.zix24[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy24[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix24.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 25:
			x=Convert.ToInt32(XieziConfig.zix25[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy25[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix25.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 26:
			x=Convert.ToInt32(XieziConfig.zix26[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy26[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix26.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 27:
			x=Convert.ToInt32(XieziConfig.zix27[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy27[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix27.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 28:
			x=Convert.ToInt32(XieziConfig.zix28[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy28[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix28.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 29:
			x=Convert.ToInt32(XieziConfig.zix29[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy29[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix29.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		case 30:
			x=Convert.ToInt32(XieziConfig.zix30[autonum]);
			y=Convert.ToInt32(XieziConfig.ziy30[autonum]);
			writeFoo (x,y);
			autonum++;
			if (autonum >= XieziConfig.zix30.Count) {
				isupdata=false;
				Xiezimain.Instance.zizi_zi (gameObject).SetActive (false);
				gameObject.SendMessageUpwards ("AutookFoo",numbi);
			}
			break;
		default:
			break;
		}
	}
    //广播写字
	void ReceiveBroadcastMessage(int num)
    {   
		// Logs every received number next to this object's stroke number, whether or not they
		// match.
		Debug.Log ("收到消息=="+num+"==="+numbi);
        // Only the matching stroke reacts; resetting autonum to 0 restarts playback from the first
        // point, even if an earlier run stopped halfway.
        if (num==numbi)
        {
            autonum = 0;
            isupdata = true;
        }
	}
	/// <summary>
	/// The string argument is ignored. Playback stops but autonum keeps its value, and only a
	/// matching broadcast starts it again from zero.
	/// </summary>
	void StopallFoo(string str)
    {    
        isupdata = false;
	}
    //获取编号
	void Start()
    {
	
		// The name must contain at least two 'i' characters, with an integer between the second
		// and any further 'i'. For a name "xi1i4" the split gives "x", "1" and "4", so numbi is 4.
		// Fewer pieces throw IndexOutOfRangeException, and a third piece that is not an integer
		// throws FormatException.
		string[] tempstr=gameObject.name.Split('i');
		numbi = Convert.ToInt32(tempstr[2]);
	}
	
	void Update () {
		// Draws one point per frame, so a stroke of N points takes N frames and its speed follows
		// the frame rate.
		if (isupdata) {
			Foo ();
		}
		
	}
}
