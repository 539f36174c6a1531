// The start: builds the app's main scene in code, as Unity would load it from the scene file.
// Every inspector reference that needs nothing special is a blank placeholder named after its
// field.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scene
{
    public static GameObject Canvas, ARCamera, App;

    public static void Build()
    {
        var roots = new List<GameObject>();
        Canvas = Root("Canvas", roots);
        Canvas.AddComponent<Canvas>();
        Ui("soundimg", Canvas);

        ARCamera = Root("ARCamera", roots);
        ARCamera.tag = "MainCamera";
        ARCamera.AddComponent<Camera>();
        ARCamera.transform.position = new Vector3(0, 0, -10);

        App = Root("App", roots);
        Mo mo = App.AddComponent<Mo>();
        App.AddComponent<Playmp4>();
        App.AddComponent<ModelsManager>();
        App.AddComponent<TuokaFoo>();
        TimerManager timer = App.AddComponent<TimerManager>();
        App.AddComponent<LogManager>();
        App.AddComponent<Myindex>();
        App.AddComponent<Config>();

        GameObject sound = Root("Modelsound", roots);
        sound.AddComponent<AudioSource>();
        sound.AddComponent<Modelsound>();
        GameObject soundt = Root("Modelsoundt", roots);
        soundt.AddComponent<AudioSource>();
        soundt.AddComponent<Modelsoundt>();

        CamFoo cf = Root("CamFoo", roots).AddComponent<CamFoo>();
        cf.cam = ARCamera.GetComponent<Camera>();
        GameObject androide = Root("erweima", roots);
        androide.AddComponent<erweima>();
        cf.androide = androide;
        mo.erweimaobj = androide;
        mo.defaultc = ARCamera;

        mo.iphone = Ui("iphone", Canvas);
        mo.iphone.AddComponent<Appiphone>();
        mo.inputsc = Ui("inputsc", Canvas);
        mo.inputsc.AddComponent<Inputwei>();
        mo.webobj = Ui("webobj", Canvas);
        mo.webobj.AddComponent<Webg>();
        Uicode form = Ui("form", Canvas).AddComponent<Uicode>();
        Zimu zimu = Ui("zimu", Canvas).AddComponent<Zimu>();
        // each letter tile is its slot's own object: Zimu places the slot and shows the tile
        for (int i = 1; i <= 13; i++)
        {
            string n = i == 13 ? "x" : i.ToString();
            GameObject slot = Ui("zi" + n, zimu.gameObject);
            slot.AddComponent<Image>();
            typeof(Zimu).GetField("zi" + n).SetValue(zimu, slot.transform);
            typeof(Zimu).GetField("zio" + n).SetValue(zimu, slot);
        }

        mo.tongyiobj = Ui("tongyi", Canvas);
        Tongyi ty = mo.tongyiobj.AddComponent<Tongyi>();
        ty.p1 = Ui("p1", mo.tongyiobj);
        ty.p1.AddComponent<Tongyi23>();
        ty.p2 = Ui("p2", mo.tongyiobj);
        ty.p2.AddComponent<Tongyi34>();
        ty.p3 = Ui("p3", mo.tongyiobj);
        ty.p3.AddComponent<Tongyi55>();
        ty.gushi = Ui("gushi", mo.tongyiobj);
        ty.gushi.AddComponent<Tongyigushi>();
        ty.shiti = Ui("shiti", mo.tongyiobj);
        ty.shiti.AddComponent<Tongyishiti>();

        GameObject closebtn = Ui("closebtn", mo.webobj);
        Closebtn close = closebtn.AddComponent<Closebtn>();
        close.pl = mo.webobj;
        close.closebtn = (RectTransform)closebtn.transform;
        timer.pl = mo.webobj;

        // the turn and zoom buttons, in a row along the bottom of the screen
        GameObject turn = Ui("turnbuttons", Canvas);
        Mousedownupright m = turn.AddComponent<Mousedownupright>();
        string[] names = { "btn", "btnleft", "btnda", "btnxiao", "btnsda", "btnsxiao", "btnsleft", "btnsright", "btnsup", "btnsdown" };
        for (int i = 0; i < names.Length; i++)
        {
            GameObject b = Ui(names[i], turn);
            b.AddComponent<Image>();
            b.transform.position = new Vector3(100 + 120 * i, 60, 0);
            typeof(Mousedownupright).GetField(names[i]).SetValue(m, b);
        }

        Wire(roots);
        mo.obj = null; // the model on show: Mo sets it, and it is empty at start
        // the web view shows when a page opens; the form's images lie on the form; the send-code button shows
        mo.webobj.SetActive(false);
        foreach (GameObject g in new[] { form.bgo, form.btno, form.closeo }) g.transform.SetParent(form.formo.transform, false);
        mo.iphone.GetComponent<Appiphone>().yangzhengbtn.SetActive(true);
        foreach (GameObject r in roots) r.SetActive(true);
    }

    static GameObject Root(string name, List<GameObject> roots)
    {
        var g = new GameObject(name);
        g.SetActive(false);
        roots.Add(g);
        return g;
    }

    static GameObject Ui(string name, GameObject parent)
    {
        var g = new GameObject(name);
        g.AddComponent<RectTransform>();
        g.transform.SetParent(parent.transform, false);
        return g;
    }

    /// <summary>Fills each empty inspector field of the project's scripts as Unity's serializer
    /// leaves it: a blank placeholder named after the field for an object, a component or an
    /// asset; "" for a string; an empty array or list.</summary>
    static void Wire(List<GameObject> roots)
    {
        var done = new HashSet<Component>();
        bool more = true;
        while (more)
        {
            more = false;
            foreach (GameObject r in roots)
                foreach (MonoBehaviour b in r.GetComponentsInChildren<MonoBehaviour>(true))
                {
                    if (!done.Add(b) || b.GetType().Assembly != typeof(Mo).Assembly) continue;
                    more = true;
                    foreach (FieldInfo f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                        if (f.GetValue(b) == null || (f.GetValue(b) is UnityEngine.Object o && o == null))
                            f.SetValue(b, Placeholder(f.FieldType, f.Name, b.gameObject));
                }
        }
    }

    static object Placeholder(Type type, string name, GameObject owner)
    {
        if (type == typeof(string)) return "";
        if (type.IsArray) return Array.CreateInstance(type.GetElementType(), 0);
        if (typeof(IList).IsAssignableFrom(type)) return Activator.CreateInstance(type);
        if (type == typeof(AudioClip)) return new AudioClip(name, 2f);
        if (type == typeof(Sprite)) return new Sprite(name);
        if (type == typeof(Material)) return new Material(name);
        if (type == typeof(Texture2D)) return new Texture2D(1, 1) { name = name };
        if (type == typeof(Camera)) return ARCamera.GetComponent<Camera>();
        GameObject g = Ui(name, owner);
        if (name == "tishi" || name == "tishiriqi" || name == "tishittt" || name == "error2") g.AddComponent<tishi>();
        if (type == typeof(GameObject))
        {
            g.AddComponent<Image>();
            g.SetActive(false);
            return g;
        }
        if (typeof(Component).IsAssignableFrom(type)) return g.GetComponent(type) ?? g.AddComponent(type);
        return null;
    }
}
