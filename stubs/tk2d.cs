// Stand-in for 2D Toolkit (tk2d), a renderer and input kit: nothing is drawn; only the members that the game calls.
using System;
using UnityEngine;

public class tk2dUIItem : MonoBehaviour
{
	public event Action OnClick;

	// The host delivers a click.
	public void click ()
	{
		if (OnClick != null)
			OnClick ();
	}
}

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;

	public void SetSprite (string name)
	{
		spriteName = name;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}
