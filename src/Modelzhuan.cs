/*
 * Holds one static string, zhuan, which starts as "no".
 */
using UnityEngine;

public class Modelzhuan : MonoBehaviour {
    public static string zhuan = "no";
}
