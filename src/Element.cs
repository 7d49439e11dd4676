/*
 * A board tile that holds its kind, its row and a multiplier that only grows. Its brackets sprite
 * is hidden on wake and can be shown while a booster aims at it.
 */
using UnityEngine;

public class Element : MonoBehaviour
{
	public tk2dSprite bracketsSprite;
	public int type;
	public int rowId;
	public int multiplier = 1;

	void Awake ()
	{
		showBracketsForBooster (false);
	}

	public void showBracketsForBooster (bool show)
	{
		bracketsSprite.enabled = show;
	}

	// leaves the board at once, and the scene after delay
	public void deleteElement (float delay)
	{
		MatrixController.instance.elements.Remove (this);
		// destroySelf is looked up by its name, so renaming it makes Invoke log an error and
		// leaves the object in the scene.
		Invoke ("destroySelf", delay);
	}

	public void addMultiplier ()
	{
		multiplier++;
	}

	private void destroySelf ()
	{
		Destroy (gameObject);
	}
}
