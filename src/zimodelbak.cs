/*
 * Holds just one static string field, zhuan, whose starting value is "no".
 */
using UnityEngine;

public class zimodelbak : MonoBehaviour {
    public static string zhuan = "no";
}
