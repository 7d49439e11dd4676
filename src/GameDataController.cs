/*
 * Holds the player's coins, hearts, level, heart price and booster counts in public fields, behind
 * small add, reduce and get methods. None of these methods check bounds, so coins and counts can
 * go below zero.
 */
using UnityEngine;

public class GameDataController : MonoBehaviour
{
	public int coins = 100;
	public int hearts = 5;
	public int curLevel = 1;
	public int heartCost = 50;
	// count of each booster type, by type
	public int[] boostersCount = { 0, 3, 3, 3, 3 };

	public static GameDataController instance { get; private set; }

	void Awake ()
	{
		instance = this;
	}

	public void addCoins (int count)
	{
		coins += count;
	}

	public void reduceCoins (int count)
	{
		coins -= count;
	}

	public int getCoinsCount ()
	{
		return coins;
	}

	public void addBoosterTypeCount (int type)
	{
		// type is used directly as the array index, so only 0 to 4 are valid; type 5 throws
		// IndexOutOfRangeException.
		boostersCount [type]++;
	}

	public void reduceBoosterType (int type)
	{
		boostersCount [type]--;
	}

	public int getBoosterTypeCount (int type)
	{
		return boostersCount [type];
	}

	public void addHeart (bool bought)
	{
		hearts++;
	}
}
