/*
 * Each frame, checks for the Escape key, which Unity also raises for the Android back button, and
 * asks the ExHelper on "ExJniHelper" to show the exit prompt.
 */
using UnityEngine;

public class ShowReturn : MonoBehaviour {
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			ExHelper helper=GameObject.Find("ExJniHelper").GetComponent<ExHelper>();
			if (helper!=null)
			{
				helper.showSdkExit("Exit Game", "Are you sure exit?");
			}
		}
	}
}
