/*
 * Fetches a list of apps to promote from a web service keyed by androidID and shows one app's
 * image per run. Start hides the sprite and sends the request. An error or an empty list destroys
 * InternalPart; otherwise the JSON fills robj and a saved index picks the image to load. robj and
 * tempCount stay public so the click handler can open the matching link.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Pathfinding.Serialization.JsonFx;
public class MoreApp : MonoBehaviour {
	public string WPID;
	public string androidID;
	public Sprite OverICON;
	string AppID;
	public RootObject robj = new RootObject();
	public static MoreApp instance;
	public int tempCount;
	public GameObject InternalPart;
	void Awake(){
		AppID = androidID;
		instance = this;
	}


	void Start(){
		GetComponent<UISprite>().alpha = 0;
		Debug.Log ("----------start");
		StartCoroutine (getMoreAppJSON ());


	}

	IEnumerator getMoreAppJSON(){
		string url = "http://dashboard.example/MoreApps/MoreApp/search?val=" + AppID;
		WWW www = new WWW (url);
		yield return www;
		Debug.Log ("--------sds"+www.text);
		if (www.error == null) {
			GetComponent<UISprite>().alpha=1;
			StartCoroutine(showMoreApp(www.text));
			Debug.Log ("----------Responded");


		} else {
			Destroy(InternalPart);
			Debug.Log ("----------Null Returned"+www.error);
		}
	}

	IEnumerator showMoreApp(string json){

		yield return 0;
		Debug.Log ("-------before parse");
		robj = JsonReader.Deserialize<RootObject>(json);
		Debug.Log ("--------after parse");
		// No app to promote: the promotion goes, as when the dashboard can't be reached.
		if (robj.AppData.Count == 0) {
			GetComponent<UISprite>().alpha = 0;
			Destroy(InternalPart);
			yield break;
		}
		StartCoroutine (showMoreApp ());

	}
	IEnumerator showMoreApp(){
		yield return 0;
		tempCount = PlayerPrefs.GetInt ("showCrossPromo");
		Debug.Log ("------finally showing");
		// The index saved under showCrossPromo wraps to 0 at the last entry, so with three apps a
		// stored 0, 1, 2 becomes 1, 2, 0. GetInt gives 0 when nothing is stored, so the first run
		// shows entry 1 unless the list holds only one app.
		if (tempCount >= robj.AppData.Count - 1) {
			PlayerPrefs.SetInt ("showCrossPromo", 0);
			tempCount = 0;
		} else {
			tempCount++;
			PlayerPrefs.SetInt ("showCrossPromo", tempCount);
		}
		Debug.Log ("-------Temp Count" + tempCount);
		string path =robj.AppData[tempCount].img_url;
		WWW www = new WWW (path);
		yield return www;
		Debug.Log ("------after return www");
		InternalPart.GetComponent<UITexture> ().mainTexture = www.texture;


	}
}



public class AppData
{
	public string app_name { get; set; }
	public string app_url { get; set; }
	public string img_url { get; set; }
	public string in_house { get; set; }
}
public class RootObject
{
	public List<AppData> AppData { get; set; }
}
