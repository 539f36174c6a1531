/*
 * Starts a timed chain of clips through Modelsound and plays a clip and an animation when the
 * model is clicked. Each frame it also rotates and scales the model from static flags and strings
 * that other code sets. While zhuan is "left" or "right" the model turns at 40 degrees per second.
 * While dx is "da" or "xiao" it grows or shrinks by 3% per frame, between half and double its
 * starting x scale, but only while Mo.Instance.tuojiboo is false. The s* booleans are pulses that
 * coroutines clear after a fixed delay.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class Playsoundtwo : MonoBehaviour
{

    /// <summary>
    /// These statics belong to this class alone, so other components can set them without a
    /// reference, and Start resets them to false.
    /// </summary>
    public static bool sda;
    public static bool sxiao;
    public static bool sleft;
    public static bool sright;
    public static bool sup;
    public static bool sdown;



    public GameObject model;


    public GameObject model1;


    public string modelAnimName1;
    public string modelAnimName2;
    public string modelAnimName3;

    public AudioClip music0;
    public AudioClip music;
    public AudioClip music1;
    public AudioClip musicc;
    public AudioClip musich;

    public float time1;
    public float time2;


    private bool boo;
    public static string zhuan = "no";
    public static string dx = "no";
    public float zz;
    public float xx;
    public float xxx;
    public float xxxx;
    public float yyy;
    public float zzz;


    // Use this for initialization
    void Start()
    {
        sda = false;
        sxiao = false;
        sleft = false;
        sright = false;
        sup = false;
        sdown = false;

        boo = false;
        zhuan = "no";
        dx = "no";

        zz = model.transform.rotation.y;
        xx = model.transform.rotation.x;
        // xxx, yyy and zzz track the current scale, while xxxx keeps the starting x scale as the
        // fixed reference for the growth and shrink limits.
        xxx = model.transform.localScale.x;
        xxxx = model.transform.localScale.x;
        yyy = model.transform.localScale.y;
        zzz = model.transform.localScale.z;


        // music0 plays at once, the clip picked by Config.zhong plays after time1, and musicc
        // plays after time1 plus time2.
        StartCoroutine(WaitFoo1());
        Modelsound.Instance.PlayFoo(music0);
    }

    IEnumerator WaitFoo1()
    {
        yield return new WaitForSeconds(time1);
        if (Config.zhong)
        {
            Modelsound.Instance.PlayFoo(music);
        }
        else
        {
            Modelsound.Instance.PlayFoo(music1);
        }
        StartCoroutine(WaitFoo2());
    }
    IEnumerator WaitFoo2()
    {
        yield return new WaitForSeconds(time2);
        Modelsound.Instance.PlayFoo(musicc);
    }
    public void Playying()
    {
        Modelsound.Instance.PlayFoo(music1);
    }

    public void Playzhong()
    {
        Modelsound.Instance.PlayFoo(music);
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
                // The hit is matched by name, not by reference, so any collider whose object
                // shares the model's name triggers it.
                if (model.name.Equals(hit.transform.name))
                {
                    {
                        Modelsound.Instance.PlayFoo(musich);
                        model1.GetComponent<Animation>().Play(modelAnimName2);
                    }
                }
            }
        }

        if (zhuan.Equals("left"))
        {
            // Scaling by Time.deltaTime keeps the speed at 40 degrees per second whatever the
            // frame rate.
            model.transform.Rotate(Vector3.up * Time.deltaTime * 40);
        }
        else if (zhuan.Equals("right"))
        {
            model.transform.Rotate(Vector3.down * Time.deltaTime * 40);
        }


        if (!Mo.Instance.tuojiboo)
        {
            if (dx.Equals("da"))
            {
                // Only x is checked. y and z take the same factor, so proportions hold. Example:
                // from 1, x goes 1.03, 1.0609 and so on; because the check comes before the step,
                // the last step can pass 2 slightly.
                if (xxx < xxxx * 2)
                {
                    xxx += xxx * 0.03f;
                    yyy += yyy * 0.03f;
                    zzz += zzz * 0.03f;
                    model.transform.localScale = new Vector3(xxx, yyy, zzz);
                }
            }

            else if (dx.Equals("xiao"))
            {
                if (xxx > xxxx / 2)
                {
                    xxx -= xxx * 0.03f;
                    yyy -= yyy * 0.03f;
                    zzz -= zzz * 0.03f;
                    model.transform.localScale = new Vector3(xxx, yyy, zzz);
                }

            }



            // A new coroutine starts on every frame the flag is set. The earliest one clears it
            // after 0.4 seconds, so a pulse grows the model for about that long, on top of any dx
            // growth in the same frame.
            if (sda)
            {
                StartCoroutine(sdaFoo());
                if (xxx < xxxx * 2)
                {
                    xxx += xxx * 0.03f;
                    yyy += yyy * 0.03f;
                    zzz += zzz * 0.03f;
                    model.transform.localScale = new Vector3(xxx, yyy, zzz);
                }
            }
            if (sxiao)
            {
                StartCoroutine(sxiaoFoo());
                if (xxx > xxxx / 2)
                {
                    xxx -= xxx * 0.03f;
                    yyy -= yyy * 0.03f;
                    zzz -= zzz * 0.03f;
                    model.transform.localScale = new Vector3(xxx, yyy, zzz);
                }
            }
        }


        // The rotation pulses sit outside the tuojiboo check, so they act even while scaling is
        // blocked.
        if (sleft)
        {
            StartCoroutine(sleftFoo());
            model.transform.Rotate(Vector3.up * Time.deltaTime * 40);
        }
        if (sright)
        {
            StartCoroutine(srightFoo());
            model.transform.Rotate(Vector3.down * Time.deltaTime * 40);
        }
        if (sup)
        {
            StartCoroutine(supFoo());
            model.transform.Rotate(Vector3.right * Time.deltaTime * 40);
        }
        if (sdown)
        {
            StartCoroutine(sdownFoo());
            model.transform.Rotate(Vector3.left * Time.deltaTime * 40);
        }
    }

    IEnumerator sdaFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sda = false;
    }
    IEnumerator sxiaoFoo()
    {
        yield return new WaitForSeconds(0.4f);
        sxiao = false;
    }
    /// <summary>
    /// Each rotation pulse lasts about one second, which at 40 degrees per second turns the model
    /// roughly 40 degrees.
    /// </summary>
    IEnumerator sleftFoo()
    {
        yield return new WaitForSeconds(1f);
        sleft = false;
    }
    IEnumerator srightFoo()
    {
        yield return new WaitForSeconds(1f);
        sright = false;
    }
    IEnumerator supFoo()
    {
        yield return new WaitForSeconds(1f);
        sup = false;
    }
    IEnumerator sdownFoo()
    {
        yield return new WaitForSeconds(1f);
        sdown = false;
    }

}
