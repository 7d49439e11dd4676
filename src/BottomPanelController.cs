using UnityEngine;

public class BottomPanelController : MonoBehaviour
{
	// one label for each booster type, from type 1 on
	public tk2dTextMesh[] boosterLabels;

	public static BottomPanelController instance { get; private set; }

	void Awake ()
	{
		instance = this;
	}

	public void reloadBooster (int type)
	{
		// Type 1 uses label 0. Type 0 would index -1 and throw.
		boosterLabels [type - 1].text = GameDataController.instance.getBoosterTypeCount (type).ToString ();
	}
}
