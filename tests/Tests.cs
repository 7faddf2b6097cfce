using System;
using System.IO;
using UnityEngine;
using Xunit;

//one class: the engine stand-in and ExHelper keep static state
public class Tests {
	StringWriter output = new StringWriter();
	GameObject helper;

	public Tests()
	{
		// Set before Scene so that the Start output is captured too; AdsShowInEachPlace reads it
		// before any Send.
		Console.SetOut(output);
		// PlayerPrefs is static, so without this reset coins from an earlier fact would leak in.
		PlayerPrefs.SetInt("money", 0);
		helper = Program.Scene();
	}

	//sends a tap or an SDK answer to the ExJniHelper object and returns what it printed
	string Send(string method, object value = null)
	{
		// Clearing the builder empties the writer, so the result holds only this message's output.
		output.GetStringBuilder().Clear();
		helper.SendMessage(method, value);
		return output.ToString();
	}

	static string Lines(params string[] lines)
	{
		// Ends with a newline, as Console.WriteLine does after every line.
		return string.Join(Environment.NewLine, lines) + Environment.NewLine;
	}

	[Fact]
	public void ShopGivesCoinsOnlyWhenPaid()
	{
		Assert.Equal(Lines("com.u3d.ex.ExJniHelper.showSDKPay(0, 0)"), Send("ShopOK"));
		Assert.Equal(0, PlayerPrefs.GetInt("money"));
		Assert.Equal(Lines("d1 -", "d2 0", "d3 0", "d4 0", "d5 5"), Send("onSdkPayCB", "2;1"));
		Assert.Equal(Lines("Shop hidden", "d1 0", "d2 0", "d3 0", "d4 0", "d5 1"), Send("onSdkPayCB", "1;1"));
		Assert.Equal(Lines("Shop hidden"), Send("ShopReturn"));
	}

	[Fact]
	public void MoneyShowsOneDigitEachPlace()
	{
		PlayerPrefs.SetInt("money", 12345);
		Assert.Equal(Lines("d1 5", "d2 4", "d3 3", "d4 2", "d5 1"), Send("UpdateMoneyDisplay"));
		PlayerPrefs.SetInt("money", 7);
		Assert.Equal(Lines("d1 -", "d2 -", "d3 -", "d4 -", "d5 7"), Send("UpdateMoneyDisplay"));
		PlayerPrefs.SetInt("money", 100000);
		// A value past five digits shows 9 in every place.
		Assert.Equal(Lines("d1 9", "d2 9", "d3 9", "d4 9", "d5 9"), Send("UpdateMoneyDisplay"));
	}

	[Fact]
	public void FreeVideoGivesCoinsWhenWatched()
	{
		Send("showMessCB", "freeHide");
		Assert.Equal("", Send("freeClick"));
		Send("EndGame");
		Assert.Equal(Lines("free_video shown"), Send("freeClick"));
		Assert.Equal(Lines("com.u3d.ex.ExJniHelper.showSDKAd(20)", "d1 -", "d2 -", "d3 0", "d4 0", "d5 5", "free_video hidden", "free_cb shown"), Send("freeYesClick"));
		// The 21 answer adds no coins: money stays at the 500 from the earlier 20.
		Assert.Equal(Lines("free_video hidden"), Send("showSDKAdCB", "21"));
		Assert.Equal(500, PlayerPrefs.GetInt("money"));
		Assert.Equal(Lines("free_video hidden"), Send("freeNoClick"));
	}

	[Fact]
	public void EscapeQuitsWhenTheSdkSaysYes()
	{
		Input.pressed = KeyCode.Escape;
		// The exit stub answers "1" at once, so Quit prints within this same Update.
		Assert.Equal(Lines("com.u3d.ex.ExJniHelper.showSdkExit(Exit Game, Are you sure exit?)", "Quit", "com.u3d.ex.ExJniHelper.showSDKAd(1)"), Send("Update"));
		Input.pressed = null;
		Assert.Equal("", Send("onSdkExitCB", "0"));
	}

	[Fact]
	public void SdkDataShowsInTheShop()
	{
		Send("setSdkData", "5000 coins");
		Assert.Equal("5000 coins", GameObject.Find("Main Camera/Shop/shop_text").GetComponent<GUIText>().text);
		// The rebuilt shop_text is newer, and Find returns it through FindLast, so this checks
		// that the text survives a rebuild.
		Program.Scene();
		Assert.Equal("5000 coins", GameObject.Find("Main Camera/Shop/shop_text").GetComponent<GUIText>().text);
	}

	[Fact]
	public void AdsShowInEachPlace()
	{
		Assert.EndsWith("showSDKAd(0)" + Environment.NewLine, output.ToString());
		foreach (var (method, type) in new[] { ("loading", 0), ("EndGame", 2), ("PauseGame", 3), ("Option", 4), ("showBanner", 11), ("hideBanner", 12) }) {
			Assert.EndsWith("showSDKAd(" + type + ")" + Environment.NewLine, Send(method));
		}
	}
}
