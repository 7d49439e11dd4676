/*
 * Plays a one-shot firework. Start loads the firework animation data. Each attachMovie call adds
 * another copy under the root movie, restarts every copy at its action label and schedules the
 * object's destruction one second later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class FireworkAnim : LWFObject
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
		linkage_name = "firework";
		fileName = "firework";
		
		String assetsDirectory = String.Format ("Animations/{0}.swf/", fileName);
		String prefix = assetsDirectory + fileName;

		Load (prefix, 
		      assetsDirectory,
		      string.Empty, 0, 1, 0, null, null, 
		      true, false, null, null, null, null, null, null, "LWF");
	}
	
	public void attachMovie ()
	{
		if (lwf != null) {
			// The count is appended to the name, giving firework0 and then firework1, so each copy
			// gets a distinct name.
			LWF.Movie movie = lwf.rootMovie.AttachMovie (linkage_name, linkage_name + attached_movies.Count.ToString (), -1, false, null, null, null, null, null, null);
			if (movie != null) {
				attached_movies.Add (movie);
			}
		}
		playAction ();
	}

	private void playAction ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel("action");
			m.Play ();
		}
		Invoke("destroySelf", 1);
	}

	private void destroySelf ()
	{
		Destroy (gameObject);
	}
}
