/*
 * Opens the coin shop dialog from its prefab and keeps a list of the open dialogs. Entries leave
 * this list only through removeOpenedDialog. Whichever controller woke last is the shared
 * instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class DialogsController : MonoBehaviour
{
	// the z at which dialogs stand
	public float layerOrder = -5;
	public List<GameObject> openedDialogs = new List<GameObject> ();

	public static DialogsController instance { get; private set; }

	void Awake ()
	{
		instance = this;
	}

	public void showCoinsShopDialog ()
	{
		openedDialogs.Add ((GameObject)Instantiate (Resources.Load ("Prefabs/coinsShopDialog")));
	}

	public void removeOpenedDialog (GameObject dialog)
	{
		openedDialogs.Remove (dialog);
	}
}
