using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test runs in a new scene, built by the start as the game runs it, a second of frames in.
public abstract class SceneTest
{
	protected SceneTest ()
	{
		// The scene is static and shared by every test, which is also why parallel runs are turned
		// off.
		Engine.clearScene ();
		Program.buildScene ();
		Engine.runFrames (1);
	}

	protected static T find<T> () where T : Component
	{
		// Throws if no object in the scene has a T.
		return Engine.scene.Find (gameObject => gameObject.GetComponent<T> () != null).GetComponent<T> ();
	}

	protected static T open<T> (string prefab)
	{
		return ((GameObject)Object.Instantiate (Resources.Load ("Prefabs/" + prefab))).GetComponent<T> ();
	}

	protected static void assertAt (float x, float y, float z, Vector3 actual)
	{
		// Positions match within 0.01, so eased float results still pass.
		Assert.Equal (new[] { x, y, z }, new[] { actual.x, actual.y, actual.z }, (a, b) => System.Math.Abs (a - b) < 0.01f);
	}
}
