/*
 * Loads the hero mode light animation in Start and attaches a single copy of its movie to the root
 * movie; nothing here plays or removes it.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Holoville.HOTween;

public class HeromodeAnim : LWFObject
{
	string linkage_name = string.Empty;
	string fileName = string.Empty;
	private List<LWF.Movie> attached_movies = new List<LWF.Movie> ();

	// Use this for initialization
	void Start ()
	{
		linkage_name = "heromode_1";
		fileName = "heromodeLight";
		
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
		// Nothing is attached when lwf is still null after Load.
		if (lwf != null) {
			// With a count of 0, the first attach is named heromode_10.
			LWF.Movie movie = lwf.rootMovie.AttachMovie (linkage_name, linkage_name + attached_movies.Count.ToString (), -1, false, null, null, null, null, null, null);
			if (movie != null) {
				attached_movies.Add (movie);
			}
		}
	}
}
