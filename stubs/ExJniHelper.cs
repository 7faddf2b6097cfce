// Stand-in for the ad and payment SDK's Java class com.u3d.ex.ExJniHelper.
// It answers as the SDK does, by a message to the object "ExJniHelper"; it takes no payment.
using UnityEngine;

namespace com.u3d.ex {
	public class ExJniHelper {
		static void UnitySendMessage(string method, string text)
		{
			GameObject.Find("ExJniHelper").SendMessage(method, text);
		}

		public static void showSDKPay(int money, int index)
		{
			UnitySendMessage("onSdkPayCB", "0");
		}

		//20 is the rewarded video, watched to the end
		public static void showSDKAd(int type)
		{
			if (type == 20) {
				UnitySendMessage("showSDKAdCB", "20");
			}
		}

		public static void showSdkExit(string title, string mess)
		{
			UnitySendMessage("onSdkExitCB", "1");
		}

		public static void showMess(int type)
		{
			UnitySendMessage("showMessCB", "freeShow");
		}
	}
}
