// Stand-in for SpriteManager 2's PackedSprite: prints the frame it shows.
using System;
using UnityEngine;

public class PackedSprite : MonoBehaviour {
	public void PlayAnim(int index)
	{
		Console.WriteLine(gameObject.name + " " + index);
	}

	public void RevertToStatic()
	{
		Console.WriteLine(gameObject.name + " -");
	}
}
