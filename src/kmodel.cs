/*
 * Declares a single static string, zhuan, initialised to "no" and nothing else.
 */
using UnityEngine;

public class kmodel : MonoBehaviour {
    public static string zhuan = "no";
}
