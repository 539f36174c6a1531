/*
 * Holds static state that the writing scripts share without needing a reference to this component:
 * a vertical offset, a scale factor, a counter, and thirty pairs of coordinate lists. Xieziauto
 * reads the list pair whose number matches its own stroke number and multiplies its prefab scale
 * by scaleyuan, so the points of a stroke must be in the lists before that stroke is started.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Start and Update are empty and every field is static, so all instances and all scenes see the
/// same values for as long as the process runs.
/// </summary>
public class XieziConfig : MonoBehaviour {
	//坐标集合
	//文字中心坐标
	public static float zi_y = 200f;
	//文字缩放
	public static float scaleyuan=0.8f;
	//每次点击临摹笔画索引
	public static int allbi=0;
	/// <summary>
	/// zixN holds the x values of stroke N in drawing order, and index i pairs with ziyN[i].
	/// Entries go through Convert.ToInt32 when read, so they must be numeric, and a fractional
	/// double is rounded to even (2.5 becomes 2, 3.5 becomes 4).
	/// </summary>
	public static ArrayList zix1=new ArrayList();
	public static ArrayList zix2=new ArrayList();
	public static ArrayList zix3=new ArrayList();
	public static ArrayList zix4=new ArrayList();
	public static ArrayList zix5=new ArrayList();
	public static ArrayList zix6=new ArrayList();
	public static ArrayList zix7=new ArrayList();
	public static ArrayList zix8=new ArrayList();
	public static ArrayList zix9=new ArrayList();
	public static ArrayList zix10=new ArrayList();   
	public static ArrayList zix11=new ArrayList();
	public static ArrayList zix12=new ArrayList(); 
	public static ArrayList zix13=new ArrayList();
	public static ArrayList zix14=new ArrayList();
	public static ArrayList zix15=new ArrayList();
	public static ArrayList zix16=new ArrayList();
	public static ArrayList zix17=new ArrayList();
	public static ArrayList zix18=new ArrayList();   
	public static ArrayList zix19=new ArrayList();
	public static ArrayList zix20=new ArrayList();
	public static ArrayList zix21=new ArrayList();
	public static ArrayList zix22=new ArrayList();
	public static ArrayList zix23=new ArrayList();
	public static ArrayList zix24=new ArrayList();   
	public static ArrayList zix25=new ArrayList();
	public static ArrayList zix26=new ArrayList();
	public static ArrayList zix27=new ArrayList();
	public static ArrayList zix28=new ArrayList();
	public static ArrayList zix29=new ArrayList();
	public static ArrayList zix30=new ArrayList();

	/// <summary>
	/// ziyN holds the y values matching zixN. Its count must be at least that of zixN, because the
	/// reader decides when to stop from the x list's count alone.
	/// </summary>
	public static ArrayList ziy1=new ArrayList();
	public static ArrayList ziy2=new ArrayList();
	public static ArrayList ziy3=new ArrayList();
	public static ArrayList ziy4=new ArrayList();
	public static ArrayList ziy5=new ArrayList();
	public static ArrayList ziy6=new ArrayList();
	public static ArrayList ziy7=new ArrayList();
	public static ArrayList ziy8=new ArrayList();
	public static ArrayList ziy9=new ArrayList();
	public static ArrayList ziy10=new ArrayList();    
	public static ArrayList ziy11=new ArrayList();
	public static ArrayList ziy12=new ArrayList(); 
	public static ArrayList ziy13=new ArrayList();
	public static ArrayList ziy14=new ArrayList();
	public static ArrayList ziy15=new ArrayList();
	public static ArrayList ziy16=new ArrayList();
	public static ArrayList ziy17=new ArrayList();
	public static ArrayList ziy18=new ArrayList();    
	public static ArrayList ziy19=new ArrayList();
	public static ArrayList ziy20=new ArrayList();
	public static ArrayList ziy21=new ArrayList();
	public static ArrayList ziy22=new ArrayList();
	public static ArrayList ziy23=new ArrayList();
	public static ArrayList ziy24=new ArrayList();    
	public static ArrayList ziy25=new ArrayList();
	public static ArrayList ziy26=new ArrayList();
	public static ArrayList ziy27=new ArrayList();
	public static ArrayList ziy28=new ArrayList();
	public static ArrayList ziy29=new ArrayList();
	public static ArrayList ziy30=new ArrayList();

    // Use this for initialization
    void Start()
    {
    }
	
    // Update is called once per frame
    void Update()
    {
	
	}
}
