/*
 * Loads the king stage animation in Start, attaches one copy of its movie and, 0.1s later, sends
 * every attached copy to the startCrown label and plays it. The object is not destroyed here.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class KingStage : LWFObject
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
		linkage_name = "kingStage";
		fileName = "kingStage";
		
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
		// The crown starts after a short delay instead of right after attaching, and playCrown
		// must keep its name for this string lookup.
		Invoke ("playCrown", 0.1f);
	}
	
	private void playCrown ()
	{		
		foreach (LWF.Movie m in attached_movies) {
			m.GotoLabel ("startCrown");
			m.Play ();
		}
	}
}
