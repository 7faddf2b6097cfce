/*
 * On Android only, asks the ExHelper on the object named "ExJniHelper" to show ad type 0 when this
 * object starts.
 */
using UnityEngine;

public class ShowAd : MonoBehaviour {
	// Use this for initialization
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			ExHelper helper = GameObject.Find ("ExJniHelper").GetComponent<ExHelper> ();
			helper.showSDKAd(0);
		}
	}
}
