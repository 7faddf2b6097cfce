/*
 * Runs the shop panel and the five-digit money counter. Start finds the ExHelper, the Shop panel
 * and its text, and five digit sprites by fixed scene paths, then shows the text held in
 * ExHelper.sdkData. Buying goes through ExHelper.showSDKPay; ExHelper's callbacks and this class's
 * own onSdkPayCB then call UpdateMoneyDisplay, which reads PlayerPrefs "money" and sets one sprite
 * frame per digit.
 */
using UnityEngine;
using System;

public class shop : MonoBehaviour
{
	private ExHelper helper;
	private GameObject shopObject;
	private GUIText shopText;

	private PackedSprite digit1 = null;
	private PackedSprite digit2 = null;
	private PackedSprite digit3 = null;
	private PackedSprite digit4 = null;
	private PackedSprite digit5 = null;
	// Use this for initialization
	void Start ()
	{
		helper = GameObject.Find("ExJniHelper").GetComponent<ExHelper>();
		shopObject = GameObject.Find ("Main Camera").transform.Find("Shop").gameObject;
		shopText = GameObject.Find ("Main Camera").transform.Find ("Shop/shop_text").GetComponent<GUIText>();
		digit1 = GameObject.Find("Main Camera/WeaponsUI/PlayTab_jnt/d1").GetComponent<PackedSprite> ();
		digit2 = GameObject.Find("Main Camera/WeaponsUI/PlayTab_jnt/d2").GetComponent<PackedSprite> ();
		digit3 = GameObject.Find("Main Camera/WeaponsUI/PlayTab_jnt/d3").GetComponent<PackedSprite> ();
		digit4 = GameObject.Find("Main Camera/WeaponsUI/PlayTab_jnt/d4").GetComponent<PackedSprite> ();
		digit5 = GameObject.Find("Main Camera/WeaponsUI/PlayTab_jnt/d5").GetComponent<PackedSprite> ();
		// Picks up text stored before this Start ran; later text arrives through setSdkData.
		shopText.text = ExHelper.sdkData;
	}
	
	//关闭
	public void ShopReturn()
	{
		shopObject.SetActive (false);
	}
	
	//购买
	public void ShopOK()
	{
		helper.showSDKPay(0, 0);
	}
	
	public void UpdateMoneyDisplay()
	{
		// A value of -1 marks a digit with no value, which is reverted to its static look, so
		// leading zeros stay blank. digit5 holds the highest digit and digit1 the ones.
		int digit5Frame = -1;
		int digit4Frame = -1;
		int digit3Frame = -1;
		int digit2Frame = -1;
		int digit1Frame = -1;
		
		
		int money = PlayerPrefs.GetInt("money");
		// Digits are taken from the ones place upward: for 12345, digit1=5, digit2=4, digit3=3,
		// digit4=2, digit5=1. Shorter values fill from digit5 downward, so 42 gives digit5=4 and
		// digit4=2.
		if (money >= 10000 && money <= 99999)
		{
			digit1Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit2Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit3Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit4Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit5Frame = money;
		}
		else if (money >= 1000 && money <= 9999)
		{
			digit2Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit3Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit4Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit5Frame = money;
		}
		else if (money >= 100 && money <= 999)
		{
			digit3Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit4Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit5Frame = money;
		}
		else if (money >= 10 && money <= 99)
		{
			digit4Frame = money - Mathf.FloorToInt(money/10)*10;
			money = Mathf.FloorToInt(money/10);
			digit5Frame = money;
		}
		else if (money >= 0 && money <= 9)
		{
			digit5Frame = money;
		}
		else if (money > 99999)
		{
			digit1Frame = 9;
			digit2Frame = 9;
			digit3Frame = 9;
			digit4Frame = 9;
			digit5Frame = 9;
		}
		
		// Before Start has run, the sprites are still null, so the method returns after computing
		// the frames.
		if (digit1 == null)
		{
			return;
		}
		if (digit1Frame >= 0)
		{
			digit1.PlayAnim(digit1Frame);
		} else {
			digit1.RevertToStatic();
		}
		
		if (digit2Frame >= 0)
		{
			digit2.PlayAnim(digit2Frame);
		} else {
			digit2.RevertToStatic();
		}
		
		if (digit3Frame >= 0)
		{
			digit3.PlayAnim(digit3Frame);
		} else {
			digit3.RevertToStatic();
		}
		
		
		if (digit4Frame >= 0)
		{
			digit4.PlayAnim(digit4Frame);
		} else {
			digit4.RevertToStatic();
		}
		
		if (digit5Frame >= 0)
		{
			digit5.PlayAnim(digit5Frame);
		} else {
			digit5.RevertToStatic();
		}
	}
	
	public void onSdkPayCB(string d)
	{
		string[] splitData = d.Trim().Split(';');
		// Here a first field of "1" closes the shop panel and adds 5000 to the stored money.
		if(splitData[0] == "1")
		{
			shopObject.SetActive(false);
			PlayerPrefs.SetInt("money", PlayerPrefs.GetInt("money") + 5000);
			UpdateMoneyDisplay();
		}
	}
	
	public void setSdkData(string d)
	{
		shopText.text = d;
	}
}
