/*
 * Loads a book's image-target data into the camera tracker and reports each book choice to
 * statistics endpoints. bookFoo records the chosen book in downbook and starts xmldataFoo, which
 * reads the catalog. dataRead then sets downbooktime from that book's entry and calls bookFooo.
 * bookFooo either loads the files already saved in persistentDataPath or has downdataFoo fetch the
 * .xml, .dat and .txt first; loaddataFoo then swaps the tracker's dataset. In parallel,
 * tongjitoFoo reads a remote reply, stores ip, mmsheng and mmshi in PlayerPrefs, and sends them
 * with the book and date to up to three endpoints under Config.url116. Catalog and book-file
 * failures end in Mo.Instance.neterrorFoot, while statistics failures are dropped.
 */
using System;
using System.Security;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Mono.Xml;
using LandeVelDataType;
using PKFxTools;
using Throwbox;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vuforia;

public partial class CamFoo : MonoBehaviour {
	/// <summary>
	/// Waits two seconds, then asks the camera for continuous autofocus.
	/// </summary>
	IEnumerator duijiaoFoo(){
		yield return new WaitForSeconds(2f);
		CameraDevice.Instance.SetFocusMode(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO);
	}
	/// <summary>
	/// firstFoo runs only while Config.firststartboo is true, and the flag is cleared after the
	/// first run, so later calls do nothing until it is set again.
	/// </summary>
	public void startFoo(){
		if (Config.firststartboo) {
			firstFoo ();
			Config.firststartboo = false;
		}
	}
	/// <summary>
	/// Nothing happens when no ObjectTracker is available.
	/// </summary>
	void firstFoo(){
		ObjectTracker tracker = TrackerManager.Instance.GetTracker<ObjectTracker >() ;
		if (tracker != null) {
			tracker.Stop ();//必须把追踪器关闭关闭关闭，不然的话VuforiaUnityPlayer.pause(false);将会报错，不能播放视频，而且安卓底层apk将跳出一个错误窗口
			// Each call yields a new empty dataset held in its own field; none is loaded or
			// activated here, and the tracker is left stopped until loaddataFoo starts it.
			Dataset01d = tracker.CreateDataSet ();
			Dataset02d = tracker.CreateDataSet ();
			Dataset03d = tracker.CreateDataSet ();
			Dataset04d = tracker.CreateDataSet ();
			Dataset05d = tracker.CreateDataSet ();
			Dataset06d = tracker.CreateDataSet ();
			Dataset07d = tracker.CreateDataSet ();
			Dataset08d = tracker.CreateDataSet ();
			Dataset09d = tracker.CreateDataSet ();
			Dataset01 = tracker.CreateDataSet ();
			Dataset02 = tracker.CreateDataSet ();
			Dataset03 = tracker.CreateDataSet ();
			Dataset04 = tracker.CreateDataSet ();
			Dataset05 = tracker.CreateDataSet ();
			Dataset06 = tracker.CreateDataSet ();
			Dataset07 = tracker.CreateDataSet ();
			Dataset08 = tracker.CreateDataSet ();
			Dataset09 = tracker.CreateDataSet ();
			Dataset1 = tracker.CreateDataSet ();
			Dataset2 = tracker.CreateDataSet ();
			Dataset3 = tracker.CreateDataSet ();
			Dataset4 = tracker.CreateDataSet ();
			Dataset5 = tracker.CreateDataSet ();
			Dataset6 = tracker.CreateDataSet ();
			Dataset7 = tracker.CreateDataSet ();
			Dataset8 = tracker.CreateDataSet ();
			Dataset9 = tracker.CreateDataSet ();
			Dataset10 = tracker.CreateDataSet ();
			Dataset11 = tracker.CreateDataSet ();
			Dataset12 = tracker.CreateDataSet ();
			Dataset13 = tracker.CreateDataSet ();
			Dataset14 = tracker.CreateDataSet ();
			Dataset15 = tracker.CreateDataSet ();
			Dataset16 = tracker.CreateDataSet ();
			Dataset17 = tracker.CreateDataSet ();
			Dataset18 = tracker.CreateDataSet ();
			Dataset19 = tracker.CreateDataSet ();
			Dataset20 = tracker.CreateDataSet ();
			Dataset21 = tracker.CreateDataSet ();
			Dataset22 = tracker.CreateDataSet ();
			Dataset23 = tracker.CreateDataSet ();
			Dataset24 = tracker.CreateDataSet ();
			Dataset25 = tracker.CreateDataSet ();
			Dataset26 = tracker.CreateDataSet ();
			Dataset27 = tracker.CreateDataSet ();
			Dataset28 = tracker.CreateDataSet ();
			Dataset29 = tracker.CreateDataSet ();
			Dataset30 = tracker.CreateDataSet ();
			Dataset31 = tracker.CreateDataSet ();
			Dataset32 = tracker.CreateDataSet ();
			Dataset33 = tracker.CreateDataSet ();
			Dataset34 = tracker.CreateDataSet ();
			Dataset35 = tracker.CreateDataSet ();
			Dataset36 = tracker.CreateDataSet ();
			Dataset37 = tracker.CreateDataSet ();
			Dataset38 = tracker.CreateDataSet ();
			Dataset39 = tracker.CreateDataSet ();
			Dataset40 = tracker.CreateDataSet ();
			Dataset41 = tracker.CreateDataSet ();
			Dataset42 = tracker.CreateDataSet ();
			Dataset43 = tracker.CreateDataSet ();
			Dataset44 = tracker.CreateDataSet ();
			Dataset45 = tracker.CreateDataSet ();
			Dataset46 = tracker.CreateDataSet ();
			Dataset47 = tracker.CreateDataSet ();
			Dataset48 = tracker.CreateDataSet ();
			Dataset49 = tracker.CreateDataSet ();
			Dataset50 = tracker.CreateDataSet ();
			Dataset51 = tracker.CreateDataSet ();
			Dataset52 = tracker.CreateDataSet ();
			Dataset53 = tracker.CreateDataSet ();
			Dataset54 = tracker.CreateDataSet ();
			Dataset55 = tracker.CreateDataSet ();
			Dataset56 = tracker.CreateDataSet ();
			Dataset57 = tracker.CreateDataSet ();
			Dataset58 = tracker.CreateDataSet ();
			Dataset59 = tracker.CreateDataSet ();
			Dataset60 = tracker.CreateDataSet ();
			Dataset61 = tracker.CreateDataSet ();
			Dataset62 = tracker.CreateDataSet ();
			Dataset63 = tracker.CreateDataSet ();
			Dataset64 = tracker.CreateDataSet ();
			Dataset65 = tracker.CreateDataSet ();
			Dataset66 = tracker.CreateDataSet ();
			Dataset67 = tracker.CreateDataSet ();
			Dataset68 = tracker.CreateDataSet ();
			Dataset69 = tracker.CreateDataSet ();
			Dataset70 = tracker.CreateDataSet ();
			Dataset71 = tracker.CreateDataSet ();
			Dataset72 = tracker.CreateDataSet ();
			Dataset73 = tracker.CreateDataSet ();
			Dataset74 = tracker.CreateDataSet ();
			Dataset75 = tracker.CreateDataSet ();
			Dataset76 = tracker.CreateDataSet ();
			Dataset77 = tracker.CreateDataSet ();
			Dataset78 = tracker.CreateDataSet ();
			Dataset79 = tracker.CreateDataSet ();
			Dataset80 = tracker.CreateDataSet ();
			Dataset81 = tracker.CreateDataSet ();
			Dataset82 = tracker.CreateDataSet ();
			Dataset83 = tracker.CreateDataSet ();
			Dataset84 = tracker.CreateDataSet ();
			Dataset85 = tracker.CreateDataSet ();
			Dataset86 = tracker.CreateDataSet ();
			Dataset87 = tracker.CreateDataSet ();
			Dataset88 = tracker.CreateDataSet ();
			Dataset89 = tracker.CreateDataSet ();
			Dataset90 = tracker.CreateDataSet ();
			Dataset91 = tracker.CreateDataSet ();
			Dataset92 = tracker.CreateDataSet ();
			Dataset93 = tracker.CreateDataSet ();
			Dataset94 = tracker.CreateDataSet ();
			Dataset95 = tracker.CreateDataSet ();
			Dataset96 = tracker.CreateDataSet ();
			Dataset97 = tracker.CreateDataSet ();
			Dataset98 = tracker.CreateDataSet ();
			Dataset99 = tracker.CreateDataSet ();
			Dataset100 = tracker.CreateDataSet ();
			Dataset101 = tracker.CreateDataSet ();
			Dataset102 = tracker.CreateDataSet ();
			Dataset103 = tracker.CreateDataSet ();
			Dataset104 = tracker.CreateDataSet ();
			Dataset105 = tracker.CreateDataSet ();
			Dataset106 = tracker.CreateDataSet ();
			Dataset107 = tracker.CreateDataSet ();
			Dataset108 = tracker.CreateDataSet ();
			Dataset109 = tracker.CreateDataSet ();
			Dataset110 = tracker.CreateDataSet ();
			Dataset111 = tracker.CreateDataSet ();
			Dataset112 = tracker.CreateDataSet ();
			Dataset113 = tracker.CreateDataSet ();
			Dataset114 = tracker.CreateDataSet ();
			Dataset115 = tracker.CreateDataSet ();
			Dataset116 = tracker.CreateDataSet ();
			Dataset117 = tracker.CreateDataSet ();
			Dataset118 = tracker.CreateDataSet ();
			Dataset119 = tracker.CreateDataSet ();
			Dataset120 = tracker.CreateDataSet ();
			Dataset121 = tracker.CreateDataSet ();
			Dataset122 = tracker.CreateDataSet ();
			Dataset123 = tracker.CreateDataSet ();
			Dataset124 = tracker.CreateDataSet ();
			Dataset125 = tracker.CreateDataSet ();
			Dataset126 = tracker.CreateDataSet ();
			Dataset127 = tracker.CreateDataSet ();
			Dataset128 = tracker.CreateDataSet ();
			Dataset129 = tracker.CreateDataSet ();
			Dataset130 = tracker.CreateDataSet ();
			Dataset131 = tracker.CreateDataSet ();
			Dataset132 = tracker.CreateDataSet ();
			Dataset133 = tracker.CreateDataSet ();
			Dataset134 = tracker.CreateDataSet ();
			Dataset135 = tracker.CreateDataSet ();
			Dataset136 = tracker.CreateDataSet ();
			Dataset137 = tracker.CreateDataSet ();
			Dataset138 = tracker.CreateDataSet ();
			Dataset139 = tracker.CreateDataSet ();
			Dataset140 = tracker.CreateDataSet ();
			Dataset141 = tracker.CreateDataSet ();
			Dataset142 = tracker.CreateDataSet ();
			Dataset143 = tracker.CreateDataSet ();
			Dataset144 = tracker.CreateDataSet ();
			Dataset145 = tracker.CreateDataSet ();
			Dataset146 = tracker.CreateDataSet ();
			Dataset147 = tracker.CreateDataSet ();
			Dataset148 = tracker.CreateDataSet ();
			Dataset149 = tracker.CreateDataSet ();
			Dataset150 = tracker.CreateDataSet ();
			Dataset151 = tracker.CreateDataSet ();
			Dataset152 = tracker.CreateDataSet ();
			Dataset153 = tracker.CreateDataSet ();
			Dataset154 = tracker.CreateDataSet ();
			Dataset155 = tracker.CreateDataSet ();
			Dataset156 = tracker.CreateDataSet ();
			Dataset157 = tracker.CreateDataSet ();
			Dataset158 = tracker.CreateDataSet ();
			Dataset159 = tracker.CreateDataSet ();
			Dataset160 = tracker.CreateDataSet ();
			Dataset161 = tracker.CreateDataSet ();
			Dataset162 = tracker.CreateDataSet ();
			Dataset163 = tracker.CreateDataSet ();
			Dataset164 = tracker.CreateDataSet ();
			Dataset165 = tracker.CreateDataSet ();
			Dataset166 = tracker.CreateDataSet ();
			Dataset167 = tracker.CreateDataSet ();
			Dataset168 = tracker.CreateDataSet ();
			Dataset169 = tracker.CreateDataSet ();
			Dataset170 = tracker.CreateDataSet ();
			Dataset171 = tracker.CreateDataSet ();
			Dataset172 = tracker.CreateDataSet ();
			Dataset173 = tracker.CreateDataSet ();
			Dataset174 = tracker.CreateDataSet ();
			Dataset175 = tracker.CreateDataSet ();
			Dataset176 = tracker.CreateDataSet ();
			Dataset177 = tracker.CreateDataSet ();
			Dataset178 = tracker.CreateDataSet ();
			Dataset179 = tracker.CreateDataSet ();
			Dataset180 = tracker.CreateDataSet ();
			Dataset181 = tracker.CreateDataSet ();
			Dataset182 = tracker.CreateDataSet ();
			Dataset183 = tracker.CreateDataSet ();
			Dataset184 = tracker.CreateDataSet ();
			Dataset185 = tracker.CreateDataSet ();
			Dataset186 = tracker.CreateDataSet ();
			Dataset187 = tracker.CreateDataSet ();
			Dataset188 = tracker.CreateDataSet ();
			Dataset189 = tracker.CreateDataSet ();
			Dataset190 = tracker.CreateDataSet ();
			Dataset191 = tracker.CreateDataSet ();
			Dataset192 = tracker.CreateDataSet ();
			Dataset193 = tracker.CreateDataSet ();
			Dataset194 = tracker.CreateDataSet ();
			Dataset195 = tracker.CreateDataSet ();
			Dataset196 = tracker.CreateDataSet ();
			Dataset197 = tracker.CreateDataSet ();
			Dataset198 = tracker.CreateDataSet ();
			Dataset199 = tracker.CreateDataSet ();
			Dataset200 = tracker.CreateDataSet ();
			Dataset201 = tracker.CreateDataSet ();
			Dataset202 = tracker.CreateDataSet ();
			Dataset203 = tracker.CreateDataSet ();
			Dataset204 = tracker.CreateDataSet ();
			Dataset205 = tracker.CreateDataSet ();
			Dataset206 = tracker.CreateDataSet ();
			Dataset207 = tracker.CreateDataSet ();
			Dataset208 = tracker.CreateDataSet ();
			Dataset209 = tracker.CreateDataSet ();
			Dataset210 = tracker.CreateDataSet ();
			Dataset211 = tracker.CreateDataSet ();
			Dataset212 = tracker.CreateDataSet ();
			Dataset213 = tracker.CreateDataSet ();
			Dataset214 = tracker.CreateDataSet ();
			Dataset215 = tracker.CreateDataSet ();
			Dataset216 = tracker.CreateDataSet ();
			Dataset217 = tracker.CreateDataSet ();
			Dataset218 = tracker.CreateDataSet ();
			Dataset219 = tracker.CreateDataSet ();
			Dataset220 = tracker.CreateDataSet ();
			Dataset221 = tracker.CreateDataSet ();
			Dataset222 = tracker.CreateDataSet ();
			Dataset223 = tracker.CreateDataSet ();
			Dataset224 = tracker.CreateDataSet ();
			Dataset225 = tracker.CreateDataSet ();
			Dataset226 = tracker.CreateDataSet ();
			Dataset227 = tracker.CreateDataSet ();
			Dataset228 = tracker.CreateDataSet ();
			Dataset229 = tracker.CreateDataSet ();
			Dataset230 = tracker.CreateDataSet ();
			Dataset231 = tracker.CreateDataSet ();
			Dataset232 = tracker.CreateDataSet ();
			Dataset233 = tracker.CreateDataSet ();
			Dataset234 = tracker.CreateDataSet ();
			Dataset235 = tracker.CreateDataSet ();
			Dataset236 = tracker.CreateDataSet ();
			Dataset237 = tracker.CreateDataSet ();
			Dataset238 = tracker.CreateDataSet ();
			Dataset239 = tracker.CreateDataSet ();
			Dataset240 = tracker.CreateDataSet ();
			Dataset241 = tracker.CreateDataSet ();
			Dataset242 = tracker.CreateDataSet ();
			Dataset243 = tracker.CreateDataSet ();
			Dataset244 = tracker.CreateDataSet ();
			Dataset245 = tracker.CreateDataSet ();
			Dataset246 = tracker.CreateDataSet ();
			Dataset247 = tracker.CreateDataSet ();
			Dataset248 = tracker.CreateDataSet ();
			Dataset249 = tracker.CreateDataSet ();
			Dataset250 = tracker.CreateDataSet ();
			Dataset251 = tracker.CreateDataSet ();
			Dataset252 = tracker.CreateDataSet ();
			Dataset253 = tracker.CreateDataSet ();
			Dataset254 = tracker.CreateDataSet ();
			Dataset255 = tracker.CreateDataSet ();
			Dataset256 = tracker.CreateDataSet ();
			Dataset257 = tracker.CreateDataSet ();
			Dataset258 = tracker.CreateDataSet ();
			Dataset259 = tracker.CreateDataSet ();
			Dataset260 = tracker.CreateDataSet ();
			Dataset261 = tracker.CreateDataSet ();
			Dataset262 = tracker.CreateDataSet ();
			Dataset263 = tracker.CreateDataSet ();
			Dataset264 = tracker.CreateDataSet ();
			Dataset265 = tracker.CreateDataSet ();
			Dataset266 = tracker.CreateDataSet ();
			Dataset267 = tracker.CreateDataSet ();
			Dataset268 = tracker.CreateDataSet ();
			Dataset269 = tracker.CreateDataSet ();
			Dataset270 = tracker.CreateDataSet ();
			Dataset271 = tracker.CreateDataSet ();
			Dataset272 = tracker.CreateDataSet ();
			Dataset273 = tracker.CreateDataSet ();
			Dataset274 = tracker.CreateDataSet ();
			Dataset275 = tracker.CreateDataSet ();
			Dataset276 = tracker.CreateDataSet ();
			Dataset277 = tracker.CreateDataSet ();
			Dataset278 = tracker.CreateDataSet ();
			Dataset279 = tracker.CreateDataSet ();
			Dataset280 = tracker.CreateDataSet ();
			Dataset281 = tracker.CreateDataSet ();
			Dataset282 = tracker.CreateDataSet ();
			Dataset283 = tracker.CreateDataSet ();
			Dataset284 = tracker.CreateDataSet ();
			Dataset285 = tracker.CreateDataSet ();
			Dataset286 = tracker.CreateDataSet ();
			Dataset287 = tracker.CreateDataSet ();
			Dataset288 = tracker.CreateDataSet ();
			Dataset289 = tracker.CreateDataSet ();
			Dataset290 = tracker.CreateDataSet ();
			Dataset291 = tracker.CreateDataSet ();
			Dataset292 = tracker.CreateDataSet ();
			Dataset293 = tracker.CreateDataSet ();
			Dataset294 = tracker.CreateDataSet ();
			Dataset295 = tracker.CreateDataSet ();
			Dataset296 = tracker.CreateDataSet ();
			Dataset297 = tracker.CreateDataSet ();
			Dataset298 = tracker.CreateDataSet ();
			Dataset299 = tracker.CreateDataSet ();
			Dataset300 = tracker.CreateDataSet ();
			Dataset301 = tracker.CreateDataSet ();
			Dataset302 = tracker.CreateDataSet ();
			Dataset303 = tracker.CreateDataSet ();
			Dataset304 = tracker.CreateDataSet ();
			Dataset305 = tracker.CreateDataSet ();
			Dataset306 = tracker.CreateDataSet ();
			Dataset307 = tracker.CreateDataSet ();
			Dataset308 = tracker.CreateDataSet ();
			Dataset309 = tracker.CreateDataSet ();
			Dataset310 = tracker.CreateDataSet ();
			Dataset311 = tracker.CreateDataSet ();
			Dataset312 = tracker.CreateDataSet ();
			Dataset313 = tracker.CreateDataSet ();
			Dataset314 = tracker.CreateDataSet ();
			Dataset315 = tracker.CreateDataSet ();
			Dataset316 = tracker.CreateDataSet ();
			Dataset317 = tracker.CreateDataSet ();
			Dataset318 = tracker.CreateDataSet ();
			Dataset319 = tracker.CreateDataSet ();
			Dataset320 = tracker.CreateDataSet ();
			Dataset321 = tracker.CreateDataSet ();
			Dataset322 = tracker.CreateDataSet ();
			Dataset323 = tracker.CreateDataSet ();
			Dataset324 = tracker.CreateDataSet ();
			Dataset325 = tracker.CreateDataSet ();
			Dataset326 = tracker.CreateDataSet ();
			Dataset327 = tracker.CreateDataSet ();
			Dataset328 = tracker.CreateDataSet ();
			Dataset329 = tracker.CreateDataSet ();
			Dataset330 = tracker.CreateDataSet ();
			Dataset331 = tracker.CreateDataSet ();
			Dataset332 = tracker.CreateDataSet ();
			Dataset333 = tracker.CreateDataSet ();
			Dataset334 = tracker.CreateDataSet ();
			Dataset335 = tracker.CreateDataSet ();
			Dataset336 = tracker.CreateDataSet ();
			Dataset337 = tracker.CreateDataSet ();
			Dataset338 = tracker.CreateDataSet ();
			Dataset339 = tracker.CreateDataSet ();
			Dataset340 = tracker.CreateDataSet ();
			Dataset341 = tracker.CreateDataSet ();
			Dataset342 = tracker.CreateDataSet ();
			Dataset343 = tracker.CreateDataSet ();
			Dataset344 = tracker.CreateDataSet ();
			Dataset345 = tracker.CreateDataSet ();
			Dataset346 = tracker.CreateDataSet ();
			Dataset347 = tracker.CreateDataSet ();
			Dataset348 = tracker.CreateDataSet ();
			Dataset349 = tracker.CreateDataSet ();
			Dataset350 = tracker.CreateDataSet ();
			Dataset351 = tracker.CreateDataSet ();
			Dataset352 = tracker.CreateDataSet ();
			Dataset353 = tracker.CreateDataSet ();
			Dataset354 = tracker.CreateDataSet ();
			Dataset355 = tracker.CreateDataSet ();
			Dataset356 = tracker.CreateDataSet ();
			Dataset357 = tracker.CreateDataSet ();
			Dataset358 = tracker.CreateDataSet ();
			Dataset359 = tracker.CreateDataSet ();
			Dataset360 = tracker.CreateDataSet ();
			Dataset361 = tracker.CreateDataSet ();
			Dataset362 = tracker.CreateDataSet ();
			Dataset363 = tracker.CreateDataSet ();
			Dataset364 = tracker.CreateDataSet ();
			Dataset365 = tracker.CreateDataSet ();
			Dataset366 = tracker.CreateDataSet ();
			Dataset367 = tracker.CreateDataSet ();
			Dataset368 = tracker.CreateDataSet ();
			Dataset369 = tracker.CreateDataSet ();
			Dataset370 = tracker.CreateDataSet ();
			Dataset371 = tracker.CreateDataSet ();
			Dataset372 = tracker.CreateDataSet ();
			Dataset373 = tracker.CreateDataSet ();
			Dataset374 = tracker.CreateDataSet ();
			Dataset375 = tracker.CreateDataSet ();
			Dataset376 = tracker.CreateDataSet ();
			Dataset377 = tracker.CreateDataSet ();
			Dataset378 = tracker.CreateDataSet ();
			Dataset379 = tracker.CreateDataSet ();
			Dataset380 = tracker.CreateDataSet ();
			Dataset381 = tracker.CreateDataSet ();
			Dataset382 = tracker.CreateDataSet ();
			Dataset383 = tracker.CreateDataSet ();
			Dataset384 = tracker.CreateDataSet ();
			Dataset385 = tracker.CreateDataSet ();
			Dataset386 = tracker.CreateDataSet ();
			Dataset387 = tracker.CreateDataSet ();
			Dataset388 = tracker.CreateDataSet ();
			Dataset389 = tracker.CreateDataSet ();
			Dataset390 = tracker.CreateDataSet ();
			Dataset391 = tracker.CreateDataSet ();
			Dataset392 = tracker.CreateDataSet ();
			Dataset393 = tracker.CreateDataSet ();
			Dataset394 = tracker.CreateDataSet ();
			Dataset395 = tracker.CreateDataSet ();
			Dataset396 = tracker.CreateDataSet ();
			Dataset397 = tracker.CreateDataSet ();
			Dataset398 = tracker.CreateDataSet ();
			Dataset399 = tracker.CreateDataSet ();
			Dataset400 = tracker.CreateDataSet ();
			Dataset401 = tracker.CreateDataSet ();
			Dataset402 = tracker.CreateDataSet ();
			Dataset403 = tracker.CreateDataSet ();
			Dataset404 = tracker.CreateDataSet ();
			Dataset405 = tracker.CreateDataSet ();
			Dataset406 = tracker.CreateDataSet ();
			Dataset407 = tracker.CreateDataSet ();
			Dataset408 = tracker.CreateDataSet ();
			Dataset409 = tracker.CreateDataSet ();
			Dataset410 = tracker.CreateDataSet ();
			Dataset411 = tracker.CreateDataSet ();
			Dataset412 = tracker.CreateDataSet ();
			Dataset413 = tracker.CreateDataSet ();
			Dataset414 = tracker.CreateDataSet ();
			Dataset415 = tracker.CreateDataSet ();
			Dataset416 = tracker.CreateDataSet ();
			Dataset417 = tracker.CreateDataSet ();
			Dataset418 = tracker.CreateDataSet ();
			Dataset419 = tracker.CreateDataSet ();
			Dataset420 = tracker.CreateDataSet ();
			Dataset421 = tracker.CreateDataSet ();
			Dataset422 = tracker.CreateDataSet ();
			Dataset423 = tracker.CreateDataSet ();
			Dataset424 = tracker.CreateDataSet ();
			Dataset425 = tracker.CreateDataSet ();
			Dataset426 = tracker.CreateDataSet ();
			Dataset427 = tracker.CreateDataSet ();
			Dataset428 = tracker.CreateDataSet ();
			Dataset429 = tracker.CreateDataSet ();
			Dataset430 = tracker.CreateDataSet ();
			Dataset431 = tracker.CreateDataSet ();
			Dataset432 = tracker.CreateDataSet ();
			Dataset433 = tracker.CreateDataSet ();
			Dataset434 = tracker.CreateDataSet ();
			Dataset435 = tracker.CreateDataSet ();
			Dataset436 = tracker.CreateDataSet ();
			Dataset437 = tracker.CreateDataSet ();
			Dataset438 = tracker.CreateDataSet ();
			Dataset439 = tracker.CreateDataSet ();
			Dataset440 = tracker.CreateDataSet ();
			Dataset441 = tracker.CreateDataSet ();
			Dataset442 = tracker.CreateDataSet ();
			Dataset443 = tracker.CreateDataSet ();
			Dataset444 = tracker.CreateDataSet ();
			Dataset445 = tracker.CreateDataSet ();
			Dataset446 = tracker.CreateDataSet ();
			Dataset447 = tracker.CreateDataSet ();
			Dataset448 = tracker.CreateDataSet ();
			Dataset449 = tracker.CreateDataSet ();
			Dataset450 = tracker.CreateDataSet ();
			Dataset451 = tracker.CreateDataSet ();
			Dataset452 = tracker.CreateDataSet ();
			Dataset453 = tracker.CreateDataSet ();
			Dataset454 = tracker.CreateDataSet ();
			Dataset455 = tracker.CreateDataSet ();
			Dataset456 = tracker.CreateDataSet ();
			Dataset457 = tracker.CreateDataSet ();
			Dataset458 = tracker.CreateDataSet ();
			Dataset459 = tracker.CreateDataSet ();
			Dataset460 = tracker.CreateDataSet ();
			Dataset461 = tracker.CreateDataSet ();
			Dataset462 = tracker.CreateDataSet ();
			Dataset463 = tracker.CreateDataSet ();
			Dataset464 = tracker.CreateDataSet ();
			Dataset465 = tracker.CreateDataSet ();
			Dataset466 = tracker.CreateDataSet ();
			Dataset467 = tracker.CreateDataSet ();
			Dataset468 = tracker.CreateDataSet ();
			Dataset469 = tracker.CreateDataSet ();
			Dataset470 = tracker.CreateDataSet ();
			Dataset471 = tracker.CreateDataSet ();
			Dataset472 = tracker.CreateDataSet ();
			Dataset473 = tracker.CreateDataSet ();
			Dataset474 = tracker.CreateDataSet ();
			Dataset475 = tracker.CreateDataSet ();
			Dataset476 = tracker.CreateDataSet ();
			Dataset477 = tracker.CreateDataSet ();
			Dataset478 = tracker.CreateDataSet ();
			Dataset479 = tracker.CreateDataSet ();
			Dataset480 = tracker.CreateDataSet ();
			Dataset481 = tracker.CreateDataSet ();
			Dataset482 = tracker.CreateDataSet ();
			Dataset483 = tracker.CreateDataSet ();
			Dataset484 = tracker.CreateDataSet ();
			Dataset485 = tracker.CreateDataSet ();
			Dataset486 = tracker.CreateDataSet ();
			Dataset487 = tracker.CreateDataSet ();
			Dataset488 = tracker.CreateDataSet ();
			Dataset489 = tracker.CreateDataSet ();
			Dataset490 = tracker.CreateDataSet ();
			Dataset491 = tracker.CreateDataSet ();
			Dataset492 = tracker.CreateDataSet ();
			Dataset493 = tracker.CreateDataSet ();
			Dataset494 = tracker.CreateDataSet ();
			Dataset495 = tracker.CreateDataSet ();
			Dataset496 = tracker.CreateDataSet ();
			Dataset497 = tracker.CreateDataSet ();
			Dataset498 = tracker.CreateDataSet ();
			Dataset499 = tracker.CreateDataSet ();
			Dataset500 = tracker.CreateDataSet ();
		}
	}
	/// <summary>
	/// str is the book name passed through to the reports; a failed request ends the coroutine, so
	/// nothing is stored or sent for that choice.
	/// </summary>
	IEnumerator tongjitoFoo(string str){
		WWW www=new WWW("http://api.ip138.com/query/?token=YOUR_IP138_TOKEN");
		yield return www;
		if (www.isDone && www.error == null){
			tongjidataRead(www,str);
		}
	}
	/// <summary>
	/// Splits the reply on commas and uses pieces 1, 3 and 4, each split again on double quotes.
	/// </summary>
	public void tongjidataRead(WWW www,string str){
		string[] temp = www.text.Split(',');
		// An error reply has fewer pieces: nothing is stored or sent, as when the lookup fails.
		if (temp.Length < 5) {
			return;
		}
		string mip = temp[1];
		string mmsheng=temp[3];
		string mmshi=temp[4];
		// The date is local time as yyyy-MM-dd and is passed on unchanged to every report started
		// here.
		string mmtime=System.DateTime.Now.ToString("yyyy-MM-dd");
		string[] words1 = mip.Split('\"');
		mip = words1[3];
		string[] words2 = mmsheng.Split('\"');
		mip = words1[3];
		string[] words3 = mmshi.Split('\"');
		mip = words1[3];
		mmsheng=words2[1];
		mmshi=words3[1];
		// The same three values are stored under both the mm-prefixed keys and the plain keys, and
		// every successful reply overwrites both sets.
		PlayerPrefs.SetString ("mmsheng",mmsheng);
		PlayerPrefs.SetString ("mmshi",mmshi);
		PlayerPrefs.SetString ("mmip",mip);

		PlayerPrefs.SetString ("sheng",mmsheng);
		PlayerPrefs.SetString ("shi",mmshi);
		PlayerPrefs.SetString ("ip",mip);
		// This first report goes out on every successful reply, whether or not a uuid is stored.
		StartCoroutine (tongjiinFoo (str,mip,mmsheng,mmshi,mmtime));
		string muuid=PlayerPrefs.GetString("uuid");
		string mphonenum=PlayerPrefs.GetString("phonenum");
		// With a uuid stored, both reports that carry it are sent now. Otherwise erweima on
		// androide is asked to sendPhoneNum, and ctongjiFoo sends them 15 seconds later.
		if (muuid!=null && muuid!=string.Empty) {
			StartCoroutine (tongjiinxxxFoo(str,mip,mmsheng,mmshi,mmtime,muuid,mphonenum));
			StartCoroutine (tongjiinuuidFoo(muuid,mphonenum,str,mip,mmsheng,mmshi,mmtime));
		} else {
			androide.GetComponent<erweima> ().sendPhoneNum();
			StartCoroutine(ctongjiFoo(str,mip,mmsheng,mmshi,mmtime));
		}

	}
	IEnumerator ctongjiFoo(string book,string ip,string sheng,string shi,string mtime){
		// After 15 seconds uuid and phonenum are read again, and both reports are sent with
		// whatever is stored then, empty values included.
		yield return new WaitForSeconds (15);
		string muuid=PlayerPrefs.GetString("uuid");
		string mphonenum=PlayerPrefs.GetString("phonenum");
		StartCoroutine (tongjiinxxxFoo(book,ip,sheng,shi,mtime,muuid,mphonenum));
		StartCoroutine (tongjiinuuidFoo(muuid,mphonenum,book,ip,sheng,shi,mtime));
	}
	IEnumerator tongjiinFoo(string book,string ip,string sheng,string shi,string mtime){
		// Only mmsheng and mmshi are escaped; book, ip and date go into the query as they are,
		// msys is always android, and the response is not read.
		WWW www=new WWW(Config.url116+"tongjiin.php?mbook="+book+"&mip="+ip+"&msheng="+Uri.EscapeDataString(sheng)+"&mshi="+Uri.EscapeDataString(shi)+"&msys=android&mtime="+mtime);
		yield return www;
		if (www.isDone && www.error == null){
		}
	}
	IEnumerator tongjiinxxxFoo(string book,string ip,string sheng,string shi,string mtime,string muuid,string mphonenum){
		// Same fields as tongjiinFoo plus muuid and mphonenum, which are appended unescaped; the
		// result is not used.
		WWW www=new WWW(Config.url116+"tongjiinxxx.php?mbook="+book+"&mip="+ip+"&msheng="+Uri.EscapeDataString(sheng)+"&mshi="+Uri.EscapeDataString(shi)+"&msys=android&mtime="+mtime+
		"&muuid="+muuid+"&mphonenum="+mphonenum);
		yield return www;
		if (www.isDone && www.error == null){
		}
	}
	IEnumerator tongjiinuuidFoo(string uuid,string phonenum,string book,string ip,string sheng,string shi,string mtime){
		// The extra fields come from PlayerPrefs and are empty strings when never set; mbooknum is
		// always 1 and babydate is the only one of them not escaped.
		string babyname=PlayerPrefs.GetString("babyname");
		string babydate=PlayerPrefs.GetString("babydate");
		string phonename=PlayerPrefs.GetString("phonename");
		string sysname=PlayerPrefs.GetString("sysname");
		WWW www=new WWW(Config.url116+"tongjiinuuid.php?muuid="+uuid+"&mphonenum="+phonenum+"&mbooknum=1&mbooks="+book+"&mip="+ip+"&msheng="+Uri.EscapeDataString(sheng)+"&mshi="+Uri.EscapeDataString(shi)+"&msys=android&mtime="+mtime+
			"&babyname="+Uri.EscapeDataString(babyname)+"&babydate="+babydate+"&phonename="+Uri.EscapeDataString(phonename)+"&sysname="+Uri.EscapeDataString(sysname));
		yield return www;
		if (www.isDone && www.error == null){
		}
	}
	/// <summary>
	/// A failed download of the list calls Mo.Instance.neterrorFoot and stores nothing.
	/// </summary>
	IEnumerator bookdataFoo(){
		WWW www=new WWW(Config.url114+"book.txt");
		yield return www;
		if (www.isDone && www.error == null){
			bookdataRead(www);
		}else{
			Mo.Instance.neterrorFoot();
		}
	}
	/// <summary>
	/// Parses the reply as XML and looks only at direct children of the root. Each table child
	/// stores msg under "tiaoma" plus its book attribute and type under "tiaomatype" plus it; for
	/// example book="b1" msg="m" sets tiaomab1 to m. Other tags are skipped, and a repeated book
	/// overwrites the earlier entry.
	/// </summary>
	public void bookdataRead(WWW www){
		var nummb = www.text;
		SecurityParser securityParser = new SecurityParser ();
		securityParser.LoadXml (nummb);
		SecurityElement securityElement = securityParser.ToXml ();
		foreach (SecurityElement se in securityElement.Children) {
			if (se.Tag == "table") {
				PlayerPrefs.SetString("tiaoma"+se.Attribute ("book"),se.Attribute ("msg"));
				PlayerPrefs.SetString("tiaomatype"+se.Attribute ("book"),se.Attribute ("type"));
			}
		}
	}
	/// <summary>
	/// Shows Mo.Instance.titleobj and puts str into txt.
	/// </summary>
	public void tempFoo(string str){
		Mo.Instance.titleobj.SetActive (true);
		txt.text = str;
	}
	/// <summary>
	/// Fetches the catalog of books; on failure neterrorFoot is called and the chosen book is not
	/// loaded.
	/// </summary>
	IEnumerator xmldataFoo(){
		WWW www=new WWW(Config.url114+"xml.txt");
		yield return www;
		if (www.isDone && www.error == null){
			dataRead(www);
		}else{
			Mo.Instance.neterrorFoot();
		}
	}
	/// <summary>
	/// Only the first table entry whose book equals downbook is used, and the loop stops there.
	/// </summary>
	public void dataRead(WWW www){
		var nummb = www.text;
		SecurityParser securityParser = new SecurityParser ();
		securityParser.LoadXml (nummb);
		SecurityElement securityElement = securityParser.ToXml ();
		foreach (SecurityElement se in securityElement.Children) {
			if (se.Tag == "table" && se.Attribute ("book").Equals (downbook)) {
				// downbooktime must be set before bookFooo, because bookFooo compares it with the
				// saved version and downdataFoo stores it.
				downbooktime = se.Attribute ("timever");
				datamp4=se.Attribute ("mp4");
				// At most one of _pintu and _hudong becomes yes; any other kind stores no for
				// both. loaddataFoo later turns them into Config.ispintu and Config.ishudong.
				PlayerPrefs.SetString (downbook + "_pintu", se.Attribute ("kind").Equals ("pintu") ? "yes" : "no");
				PlayerPrefs.SetString (downbook + "_hudong", se.Attribute ("kind").Equals ("hudong") ? "yes" : "no");
				bookFooo (downbook);
				break;
			}
		}
	}
	/// <summary>
	/// Shows downbookimg and records the book in downbook. line is hidden now and shown again half
	/// a second later by lineoFoo.
	/// </summary>
	public void bookFoo(string str){
		downbookimg.SetActive (true);
		downbook = str;
		linecFoo ();
		StartCoroutine (lineoFoo ());

		// Choosing the book already loaded only hides downbookimg; nothing is fetched or reloaded,
		// and no statistics are sent.
		if (str.Equals (Config.currentbook)) {
			downbookimg.SetActive (false);
		} else {
			StartCoroutine (xmldataFoo ());
		}
		// qiebookFoo runs in both cases, right away, before the catalog request finishes.
		Mo.Instance.qiebookFoo ();
	}
	public void linecFoo(){
		line.SetActive (false);
	}
	/// <summary>
	/// After half a second line is shown again, is1 is set, is10 goes up by one for each call, and
	/// is10Foo is started.
	/// </summary>
	IEnumerator lineoFoo(){
		yield return new WaitForSeconds (0.5f);
		line.SetActive (true);
		is1 = true;
		is10++;
		StartCoroutine (is10Foo ());
	}
	/// <summary>
	/// Statistics are started for every load, whether or not files are downloaded.
	/// </summary>
	public void bookFooo(string book){
		StartCoroutine (tongjitoFoo (book));
		// A book never downloaded has an empty stored timever, so it differs from the catalog
		// value and is downloaded; a matching version loads the saved files at once.
		if (PlayerPrefs.GetString (book + "timever").Equals (downbooktime)) {
			loaddataFoo (book);
		} else {
			StartCoroutine (downdataFoo (book));
		}
	}
	/// <summary>
	/// The three files are requested one after another. wwwxml and www are kept in fields, while
	/// the text file stays local.
	/// </summary>
	IEnumerator downdataFoo(string book){
		wwwxml = new WWW (Config.url114 + book + "/" + book + ".xml");
		yield return wwwxml;
		www = new WWW (Config.url114 + book + "/" + book + ".dat");
		yield return www;
		WWW wwwtxt = new WWW (Config.url114 + book + "/" + book + ".txt");
		yield return wwwtxt;
		// Nothing is written unless all three succeeded, so a failure leaves the saved files and
		// version unchanged. timever is stored only after the .xml, .dat and text are saved, so a
		// matching version later means all of them were written.
		if (wwwxml.isDone && wwwxml.error == null && www.isDone && www.error == null && wwwtxt.isDone && wwwtxt.error == null) {
			File.WriteAllBytes (Application.persistentDataPath + "/" + book + ".xml", wwwxml.bytes);
			File.WriteAllBytes (Application.persistentDataPath + "/" + book + ".dat", www.bytes);
			PlayerPrefs.SetString (book + "txt", wwwtxt.text);
			PlayerPrefs.SetString (book + "timever", downbooktime);
			loaddataFoo (book);
		} else {
			Mo.Instance.neterrorFoot ();
		}
	}
	/// <summary>
	/// Stops the tracker, deactivates every active dataset and destroys the GameObjects of the
	/// existing trackables before the new data is loaded.
	/// </summary>
	void loaddataFoo(string book){
		tracker = TrackerManager.Instance.GetTracker<ObjectTracker> ();
		tracker.Stop ();
		IEnumerable<TrackableBehaviour> oldtbs = TrackerManager.Instance.GetStateManager ().GetTrackableBehaviours ();
		foreach (DataSet ds in tracker.GetActiveDataSets ()) {
			tracker.DeactivateDataSet (ds);
		}
		foreach (TrackableBehaviour tb in oldtbs) {
			Destroy (tb.gameObject);
		}
		DataSet dataSet = tracker.CreateDataSet ();
		// The .xml saved in persistentDataPath is loaded together with the .dat saved beside it.
		// The new dataset is activated only if loading succeeded, and the tracker is started again
		// either way, with mLoaded recording the result.
		mLoaded = dataSet.Load (Application.persistentDataPath + "/" + book + ".xml");
		if (mLoaded) {
			tracker.ActivateDataSet (dataSet);
		}
		tracker.Start ();

		// Every trackable now known gets its GameObject named after its target, gets a Mycs
		// component, and has its name put into Mo.Instance.garrs in order.
		int i = 0;
		foreach (TrackableBehaviour tb in TrackerManager.Instance.GetStateManager ().GetTrackableBehaviours ()) {
			tb.gameObject.name = tb.TrackableName;
			tb.gameObject.AddComponent<Mycs> ();
			Mo.Instance.garrs.SetValue (tb.TrackableName, i);
			i++;
		}
		// The remaining slots are filled with "no"; for example, three targets and a garrs of
		// length 5 give the three names followed by "no", "no".
		for (; i < Mo.Instance.garrs.Length; i++) {
			Mo.Instance.garrs.SetValue ("no", i);
		}
		// The book becomes the current one only here, after loading, so a later bookFoo with the
		// same name will skip fetching.
		Config.currentbook = book;
		Config.bookpath = book;
		Config.ispintu = PlayerPrefs.GetString (book + "_pintu").Equals ("yes");
		Config.ishudong = PlayerPrefs.GetString (book + "_hudong").Equals ("yes");
		downbookimg.SetActive (false);
	}
}
