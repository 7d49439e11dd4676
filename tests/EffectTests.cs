/*
 * Checks the LWF effect components. One-shot effects attach a movie, go to their label, play it
 * and destroy themselves after their lifetime. Lasting effects switch labels on request and stay
 * in the scene.
 */
using System;
using UnityEngine;
using Xunit;

// The LWF effect animations.
public class EffectTests : SceneTest
{
	[Theory]
	[InlineData (typeof (ShovelAnim), "action", 1f)]
	[InlineData (typeof (RollerAnim), "startLaser", 1.5f)]
	[InlineData (typeof (SuperBeeAnim), "startHummer", 1.5f)]
	[InlineData (typeof (FireworkAnim), "action", 1f)]
	public void oneShotEffectPlaysThenRemovesItself (Type type, string label, float lifetime)
	{
		// The type comes from the test data, so AddComponent is called through reflection; adding
		// to a live object wakes the effect at once.
		LWFObject anim = (LWFObject)typeof (GameObject).GetMethod ("AddComponent").MakeGenericMethod (type).Invoke (new GameObject ("effect"), null);
		Engine.runFrames (0.1f);
		// FireworkAnim gets its movie through an explicit attachMovie call before the movie is
		// read.
		if (anim is FireworkAnim firework)
			firework.attachMovie ();
		LWF.Movie movie = anim.lwf.rootMovie.attachedMovies [0];
		Assert.Equal (label, movie.label);
		Assert.True (movie.playing);
		// The effect must still be present at lifetime - 0.1 s and be gone by lifetime + 0.2 s;
		// for the roller, that means present at 1.4 s and gone by 1.7 s.
		Engine.runFrames (lifetime - 0.2f);
		Assert.Contains (anim.gameObject, Engine.scene);
		Engine.runFrames (0.3f);
		Assert.DoesNotContain (anim.gameObject, Engine.scene);
	}

	[Fact]
	public void lastingEffectsPlayTheirLabelsAndStay ()
	{
		GameObject effects = new GameObject ("effects");
		KingStage king = effects.AddComponent<KingStage> ();
		LightAnim light = effects.AddComponent<LightAnim> ();
		HeromodeAnim heromode = effects.AddComponent<HeromodeAnim> ();
		Engine.runFrames (0.05f);
		LWF.Movie crown = king.lwf.rootMovie.attachedMovies [0];
		// The crown's label is still unset 0.05 s after waking and is "startCrown" by 0.15 s.
		Assert.Null (crown.label);
		Engine.runFrames (0.1f);
		Assert.Equal ("startCrown", crown.label);
		LWF.Movie lightMovie = light.lwf.rootMovie.attachedMovies [0];
		light.playLight ();
		Assert.Equal ("startLight", lightMovie.label);
		light.playLightVertical ();
		Assert.Equal ("startVerticalLight", lightMovie.label);
		light.playCrown ();
		Assert.Equal ("startCrown", lightMovie.label);
		Assert.Equal ("heromode_1", heromode.lwf.rootMovie.attachedMovies [0].linkageName);
		Engine.runFrames (2);
		Assert.Contains (effects, Engine.scene);
	}
}
