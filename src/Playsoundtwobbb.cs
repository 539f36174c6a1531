/*
 * Swaps between three model objects and plays clips through Modelsound. model1 shows at start and
 * model2 replaces it after time1. A tap shows model3 for time2 seconds before model2 returns. Each
 * frame, the static zhuan and dx strings turn the model one degree per frame about y, or change
 * every scale axis by 0.01 per frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Playsoundtwobbb : MonoBehaviour
{
    public GameObject model;


    public GameObject model1;
    public GameObject model2;
    public GameObject model3;

    public AudioClip music0;
    public AudioClip music;
    public AudioClip music1;
    public AudioClip musicc;
    public AudioClip musicc1;
    public AudioClip music9;




    public float time1;
    public float time2;


    private bool boo;
    public static string zhuan = "no";
    public static string dx = "no";
    public float zz;
    public float xxx;
    public float yyy;
    public float zzz;


    // Use this for initialization
    void Start()
    {
        boo = false;
        zhuan = "no";
        dx = "no";

        // Seeding zz with the Euler y angle in degrees lets the turning go on from the current
        // heading.
        zz = model.transform.eulerAngles.y;
        xxx = model.transform.localScale.x;
        yyy = model.transform.localScale.y;
        zzz = model.transform.localScale.z;

        model1.SetActive(true);

        if (model2 != null)
        {
            model2.SetActive(false);
        }
        if (model3 != null)
        {
            model3.SetActive(false);

        }

        // After time1 this swaps model1 out for model2, unless a tap cancels it first.
        StartCoroutine(WaitFoo2());
        Modelsound.Instance.PlayFoo(music);
    }

    IEnumerator WaitFoo2()
    {
        yield return new WaitForSeconds(time1);
        Debug.Log("===========555");

        model1.SetActive(false);
        model2.SetActive(true);
        model3.SetActive(false);
    }
    /// <summary>
    /// This does the same swap as WaitFoo2 but waits time2, the length of time model3 stays shown
    /// after a tap.
    /// </summary>
    IEnumerator WaitFoo22()
    {
        yield return new WaitForSeconds(time2);
        Debug.Log("===========555");

        model1.SetActive(false);
        model2.SetActive(true);
        model3.SetActive(false);
    }

    void WaitFoo3()
    {
        model1.SetActive(false);
        model2.SetActive(false);
        model3.SetActive(true);
    }
    void Update()
    {
        RaycastHit hit = new RaycastHit();

        if (Input.GetMouseButtonDown(0))
        {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit))
            {
                Debug.Log(model.name + "====================" + hit.transform.name);
                if (model.name.Equals(hit.transform.name))
                {
                    {
                        Modelsound.Instance.PlayFoo(musicc);
                        // model3 shows at once, and model2 comes back time2 seconds after the
                        // last tap: a swap still pending from before is dropped.
                        WaitFoo3();
                        StopAllCoroutines();
                        StartCoroutine(WaitFoo22());
                    }
                }
                else
                {
                    // Tapping an object named "m" gives the same response, but only when this
                    // component's model is named m1, m2 or m3.
                    if (hit.transform.name.Equals("m"))
                    {
                        if (model.name.Equals("m1") || model.name.Equals("m2") || model.name.Equals("m3"))
                        {
                            Modelsound.Instance.PlayFoo(musicc);
                            WaitFoo3();
                            StopAllCoroutines();
                            StartCoroutine(WaitFoo22());
                        }
                    }
                }
            }
        }

        if (zhuan.Equals("left"))
        {
            // The step is one degree per frame, so the speed follows the frame rate. Euler(0, zz,
            // 0) also clears any x or z tilt.
            zz--;
            model.transform.rotation = Quaternion.Euler(0, zz, 0);
        }
        else if (zhuan.Equals("right"))
        {
            zz++;
            model.transform.rotation = Quaternion.Euler(0, zz, 0);
        }




        if (dx.Equals("da"))
        {
            // Growth is additive and has no upper limit, so unequal axes drift in proportion: a
            // scale of (1, 2, 1) becomes (1.01, 2.01, 1.01).
            xxx += 0.01f;
            yyy += 0.01f;
            zzz += 0.01f;
            model.transform.localScale = new Vector3(xxx, yyy, zzz);
        }

        else if (dx.Equals("xiao") && xxx > 0.01f && yyy > 0.01f && zzz > 0.01f)
        {
            // Stops short of zero, so the model never turns inside out.
            xxx -= 0.01f;
            yyy -= 0.01f;
            zzz -= 0.01f;
            model.transform.localScale = new Vector3(xxx, yyy, zzz);

        }
    }
}
