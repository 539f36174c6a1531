using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class Xiezitest : MonoBehaviour {


	// Use this for initialization

	void Start () {

		StartCoroutine(LoadMainGameObject(Config.url114 + "shanghaixianjianbook0088/music_caomei.assetBundle"));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator LoadMainGameObject(string path)
	{
		// AssetBundle content will be cached using your file system
		WWW bundle = WWW.LoadFromCacheOrDownload(path,1);

		yield return bundle;

		if (string.IsNullOrEmpty (bundle.error)) {
			GameObject obj=Instantiate(bundle.assetBundle.mainAsset) as GameObject ;
			// false keeps the object's local layout instead of its world position under soundimg.
			obj.transform.SetParent(GameObject.Find("Canvas/soundimg").transform,false);
			obj.SetActive(true);	

			// Unload(false) frees only the compressed bundle data; the instantiated object keeps
			// its loaded assets, so the music stays usable.
			bundle.assetBundle.Unload(false);
		}
		bundle.Dispose();

	}
}
