/*
 * Drives the free-reward dialog: a free click opens free_video and pauses through pause_menu, Yes
 * asks ExHelper for ad type 20, and ExHelper's ad callback calls freeCB, which shows free_cb on
 * success. willPause records which button opened the dialog, and ResumeGame is sent on closing
 * only when it is true.
 */
using UnityEngine;

public class FreeAd : MonoBehaviour {
	public GameObject pause_menu;
	public GameObject free_video;
	public GameObject free_cb;
	private ExHelper helper;
	private bool willPause;
	// Use this for initialization
	void Start () {
		// ExHelper must sit on this same GameObject, as it also looks up FreeAd there.
		helper = transform.GetComponent<ExHelper>();
		willPause = false;
	}
	
	public void freeClick()
	{
		if (ExHelper.m_isShowfreeBtn == false)
			return;
		willPause = false;
		free_video.SetActive (true);
		if (pause_menu) {
			pause_menu.SendMessage("PauseGame1");
		}
	}

	public void freeClick1()
	{
		if (ExHelper.m_isShowfreeBtn == false)
			return;
		willPause = true;
		free_video.SetActive (true);
		if (pause_menu) {
			pause_menu.SendMessage("PauseGame1");
		}
	}
	
	public void freeYesClick()
	{
		helper.showSDKAd(20);
	}
	
	public void freeNoClick()
	{
		free_video.SetActive (false);
		if (pause_menu && willPause) {
			pause_menu.SendMessage("ResumeGame");
		}
	}
	
	//回调
	public void freeCB(bool succ){
		free_video.SetActive (false);
		if (succ) {
			free_cb.SetActive (true);
		} 
		else if (pause_menu && willPause) {
			pause_menu.SendMessage("ResumeGame");
		}
	}
	
	public void freeOkClick()
	{
		free_cb.SetActive (false);
		if (pause_menu && willPause) {
			pause_menu.SendMessage("ResumeGame");
		}
	}
}
