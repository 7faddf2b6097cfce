// The start: does Unity's part for the scripts in src/.
using System;
using UnityEngine;

public class Program {
	//builds the scene that the scripts look up, starts it and returns the ExJniHelper object
	public static GameObject Scene()
	{
		GameObject camera = new GameObject("Main Camera");
		Child(Child(camera, "Shop"), "shop_text").AddComponent<GUIText>();
		GameObject tab = Child(Child(camera, "WeaponsUI"), "PlayTab_jnt");
		for (int i = 1; i <= 5; i++) {
			Child(tab, "d" + i).AddComponent<PackedSprite>();
		}
		GameObject helper = new GameObject("ExJniHelper");
		ExHelper exHelper = helper.AddComponent<ExHelper>();
		exHelper.free_btn = Child(camera, "free_btn");
		exHelper.free_btn1 = Child(camera, "free_btn1");
		FreeAd freeAd = helper.AddComponent<FreeAd>();
		freeAd.free_video = Child(camera, "free_video");
		freeAd.free_cb = Child(camera, "free_cb");
		helper.AddComponent<shop>();
		helper.AddComponent<ShowAd>();
		helper.AddComponent<ShowReturn>();
		helper.SendMessage("Start");
		return helper;
	}

	static GameObject Child(GameObject parent, string name)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	//each line is a key press (Escape) or a button's tap (ShopOK, freeClick, ...), then a frame
	static void Main()
	{
		GameObject helper = Scene();
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null) {
			KeyCode key;
			Input.pressed = Enum.TryParse(line, out key) ? key : null;
			if (Input.pressed == null) {
				helper.SendMessage(line);
			}
			helper.SendMessage("Update");
		}
	}
}
