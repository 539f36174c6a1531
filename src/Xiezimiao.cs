using UnityEngine;

/// <summary>
/// On each stroke frame ziN of the practice page: hands the pointer's press, moves and release to
/// Xiezimain (OnDwonFoo, OnMoveFoo, OnUpFoo) with the frame's name and object and the pointer's
/// screen position. The frames are stacked on one rect, so one pointer goes to one frame: the
/// first active frame that sees the press inside its rect keeps the pointer until its release.
/// </summary>
public class Xiezimiao : MonoBehaviour {

    public static GameObject anobj;
    private Vector3 lastpo;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (anobj == null)
            {
                // Bounds assume the frame's pivot is centered, its scale is 1, and its position
                // is in screen pixels, as with an overlay canvas.
                float width = gameObject.GetComponent<RectTransform>().rect.width / 2;
                float height = gameObject.GetComponent<RectTransform>().rect.height / 2;
                float screenx1 = transform.position.x - width;
                float screenx2 = transform.position.x + width;
                float screeny1 = transform.position.y - height;
                float screeny2 = transform.position.y + height;

                if (Input.mousePosition.x > screenx1) {
                    if (Input.mousePosition.x < screenx2) {
                        if (Input.mousePosition.y > screeny1) {
                            if (Input.mousePosition.y < screeny2) {
                                anobj = gameObject;
                                lastpo = Input.mousePosition;
                                Xiezimain.Instance.OnDwonFoo(gameObject.name, gameObject, Input.mousePosition.x, Input.mousePosition.y);
                            }
                        }
                    }
                }
            }
        }
        if (anobj == gameObject)
        {
            if (Input.GetMouseButtonUp(0))
            {
                anobj = null;
                Xiezimain.Instance.OnUpFoo();
            }
            else if (Input.GetMouseButton(0))
            {
                if (Input.mousePosition != lastpo)
                {
                    lastpo = Input.mousePosition;
                    Xiezimain.Instance.OnMoveFoo(gameObject.name, gameObject, Input.mousePosition.x, Input.mousePosition.y);
                }
            }
        }
    }

    void OnDisable()
    {
        if (anobj == gameObject)
        {
            anobj = null;
        }
    }
}
