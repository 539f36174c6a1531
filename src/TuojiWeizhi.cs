/*
 * A component that stores only nine public floats, px through sz.
 */
using UnityEngine;

public class TuojiWeizhi : MonoBehaviour {
    public float px, py, pz, rx, ry, rz, sx, sy, sz;
}
