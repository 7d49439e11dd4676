/*
 * Loads the light animation and attaches one copy in Start, then waits for callers. playLight,
 * playLightVertical and playCrown each send every attached copy to their own label and play it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class LightAnim : LWFObject
{
	string linkage_name = string.Empty;
	string fileName = string.Empty;
	private List<LWF.Movie> attached_movies = new List<LWF.Movie> ();

	void Start ()
	{
		setAnimation ();
	}

	private void setAnimation ()
	{
		linkage_name = "light";
		fileName = "light";
		
		String assetsDirectory = String.Format ("Animations/{0}.swf/", fileName);
		String prefix = assetsDirectory + fileName;
		
		Load (prefix, 
		      assetsDirectory,
		      string.Empty, 0, 1, 0, null, null, 
		      true, false, null, null, null, null, null, null, "LWF");
		attachMovie ();

	}
	
	private void attachMovie ()
	{
		if (lwf != null) {
			LWF.Movie movie = lwf.rootMovie.AttachMovie (linkage_name, linkage_name + attached_movies.Count.ToString (), -1, false, null, null, null, null, null, null);
			if (movie != null) {
				attached_movies.Add (movie);
			}
		}
	}

	/// <summary>
	/// A call made before Start has attached the movie does nothing, because the list is still
	/// empty.
	/// </summary>
	public void playLight ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel ("startLight");
			m.Play ();
		}
	}

	/// <summary>
	/// Works like playLight but starts from the startVerticalLight label.
	/// </summary>
	public void playLightVertical ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel ("startVerticalLight");
			m.Play ();
		}
	}

	public void playCrown ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel ("startCrown");
			m.Play ();
		}
	}

	private void destroySelf ()
	{
		Destroy (gameObject);
	}
}
