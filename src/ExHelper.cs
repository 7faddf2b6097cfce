/*
 * Bridges the game to a native Android SDK class through static JNI calls for payments, ads, exit
 * prompts and a free-reward button, and receives the SDK's results in public string callbacks. On
 * other platforms, pay and ad requests are answered at once by calling the matching callback
 * directly, so the reward paths also run in the editor. A reward adds to the PlayerPrefs key
 * "money", and then the shop on the same object and the money GameObject are told to redraw. The
 * static m_isShowfreeBtn flag is shared with FreeAd, which ignores free clicks while the flag is
 * false.
 */
using UnityEngine;

public class ExHelper : MonoBehaviour {
	public GameObject free_btn;
	public GameObject free_btn1;
	public GameObject money;
	/// <summary>
	/// Static, so each new ExHelper applies the last value to its buttons in Start.
	/// </summary>
	public static bool m_isShowfreeBtn = false;
	private AndroidJavaClass m_android;
	public static string sdkData = string.Empty;
	// Use this for initialization
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			// Created only on Android, and every use below checks the platform first, so elsewhere
			// it stays null.
			m_android = new AndroidJavaClass("com.u3d.ex.ExJniHelper"); 
		}
		if (free_btn) {
			free_btn.SetActive(m_isShowfreeBtn);
		}
		if (free_btn1) {
			free_btn1.SetActive(m_isShowfreeBtn);
		}
	}

	//发起支付
	public void showSDKPay(int money, int index)
	{
		if (Application.platform == RuntimePlatform.Android) {
			m_android.CallStatic("showSDKPay", money, index);
		} else {
			// Off Android the payment succeeds at once: "2;1" splits to a first field of "2",
			// which onSdkPayCB rewards.
			onSdkPayCB("2;1");
		}
	}
	
	//退出游戏
	//[titlle] 标题
	//[mess] 内容
	public void showSdkExit(string titlle, string mess)
	{
		if (Application.platform == RuntimePlatform.Android) {
			m_android.CallStatic("showSdkExit", titlle, mess);
		}
		// Runs on every platform after the exit request, so off Android type 1 goes to
		// showSDKAdCB, which ignores it.
		showSDKAd (1);
	}

	//支付的回调
	//[d] 支付结果数据，2 为支付成功
	public void onSdkPayCB(string d)
	{
		// Only the first semicolon-separated field is checked; for example, "2;1" adds 5000 to the
		// stored money.
		string[] splitData = d.Trim().Split(';');
		if(splitData[0] == "2")
		{
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 5000);
			shop shopComp = transform.GetComponent<shop>();
			if (shopComp != null)
			{
				shopComp.UpdateMoneyDisplay();
			}
			if (money)
			{
				money.SendMessage("UpdateMoneyDisplay");
			}
		}
	}


	//显示广告管理类
	//参数1 类型　0, 导出，１退出，２结束，３暂停，４主页
	public void showSDKAd(int type)
	{
		if (Application.platform == RuntimePlatform.Android) {
			m_android.CallStatic("showSDKAd", type);
		} else {
			// Echoes the type as the result, so showSDKAd(20) in the editor grants the 500 reward
			// and reports success to FreeAd.
			showSDKAdCB(type.ToString());
		}
	}

	//广告的回调
	//[flag] 获取的数据
	public void showSDKAdCB(string d)
	{
		string[] splitData = d.Trim().Split(';');
		if(splitData[0] == "20")
		{
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 500);
			shop shopComp = transform.GetComponent<shop>();
			if (shopComp != null)
			{
				shopComp.UpdateMoneyDisplay();
			}
			if (money)
			{
				money.SendMessage("UpdateMoneyDisplay");
			}
		}
		// 20 (success) and 21 (failure) both close the reward dialog in FreeAd; other results end
		// here.
		if(splitData[0] == "20" || splitData[0] == "21")
		{
			FreeAd freeAdComp = transform.GetComponent<FreeAd>();
			if (freeAdComp != null)
			{
				freeAdComp.freeCB(splitData[0] == "20");
			}
		}
	}

	// 消息更新回调
	public void setSdkData(string d)
	{
		sdkData = d;
	}

	//强制请求右下方按钮
	//   d　＝ "freeShow" //显示右下方按钮
	//   d  ＝"freeHide" //强制隐藏右下方按钮
	public void showMessCB(string d)
	{ 
		// Any other string leaves the flag as it is but still reapplies it to both buttons.
		if(d == "freeShow")
		{
			m_isShowfreeBtn = true;
		}
		else if(d == "freeHide")
		{
			m_isShowfreeBtn = false;
		}
		if (free_btn) {
			free_btn.SetActive(m_isShowfreeBtn);
		}
		if (free_btn1) {
			free_btn1.SetActive(m_isShowfreeBtn);
		}
	}
	
	//退出回调
	//d 是否退出
	public void onSdkExitCB(string d)
	{
		if(d == "1")
		{
			Application.Quit();
		}
	}
	
	public void EndGame()
	{
		if (Application.platform == RuntimePlatform.Android) {
			m_android.CallStatic("showMess", 0);
		}
		showSDKAd(2);
	}
	
	public void PauseGame()
	{
		showSDKAd (3);
	}

	public void Option()
	{
		showSDKAd (4);
	}

	public void loading()
	{
		showSDKAd (0);
	}
	
	public void showBanner()
	{
		showSDKAd(11);
	}
	
	public void hideBanner()
	{
		showSDKAd(12);
	}
}
