/*
 * Plays the hummer animation once. Start loads the hummer data, attaches one copy and starts it at
 * startHummer, and the object destroys itself 1.5 seconds later.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class SuperBeeAnim : LWFObject
{
	string linkage_name = string.Empty;
	string fileName = "hummer";
	private List<LWF.Movie> attached_movies = new List<LWF.Movie> ();

	void Start ()
	{
		linkage_name = "hummer";
		
		String assetsDirectory = String.Format ("Animations/{0}.swf/", fileName);
		String prefix = assetsDirectory + fileName;

		Load (prefix, 
		      assetsDirectory,
		      string.Empty, 0, 1, 0, null, null, 
		      true, false, null, null, null, null, null, null, "LWF");
		attachMovie ();
		playAction ();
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
	/// Because this is public, another call replays from startHummer and schedules another
	/// deleteSelf, but the earlier scheduled call still fires first.
	/// </summary>
	public void playAction ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel("startHummer");
			m.Play ();
		}
		Invoke("deleteSelf", 1.5f);
	}

	private void deleteSelf ()
	{
		Destroy (gameObject);
	}

}
