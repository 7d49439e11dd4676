using System;
using UnityEngine;

// The engine's part: builds the scene that the game runs in, runs a second of frames and prints what came up.
public static class Program
{
	public static void buildScene ()
	{
		// The object is live from the start, so each AddComponent runs that component's Awake at
		// once and sets its instance before the next one is added.
		GameObject game = new GameObject ("Game");
		game.AddComponent<GameDataController> ();
		game.AddComponent<BoostersParser> ();
		game.AddComponent<BoostersController> ();
		game.AddComponent<DialogsController> ();
		game.AddComponent<MatrixController> ();
		game.AddComponent<BillingManager> ();
		UnityEngine.Object.Instantiate (Resources.Load ("Prefabs/audioManager"));
		UnityEngine.Object.Instantiate (Resources.Load ("Prefabs/bottomPanel"));
	}

	public static void Main ()
	{
		buildScene ();
		// The board is filled in MatrixController.Start, which runs on the first frame, so
		// elements stays empty until runFrames.
		Engine.runFrames (1);
		Console.WriteLine ("Board: " + MatrixController.instance.rows + " x " + MatrixController.instance.columns + ", " + MatrixController.instance.elements.Count + " elements");
		Console.WriteLine ("Coins: " + GameDataController.instance.getCoinsCount ());
		Console.WriteLine ("Hearts: " + GameDataController.instance.hearts);
	}
}
