// Stand-in for LWF, an animation player: no animation data is read; movies keep the label they were sent to and that they play.
using System.Collections.Generic;
using UnityEngine;

public class LWFObject : MonoBehaviour
{
	public LWF.LWF lwf;

	public void Load (string path, string texturePrefix, string fontPrefix, float zOffset, float zRate, int renderQueueOffset, object camera, object callback,
	                  bool autoUpdate, bool useAdditionalColor, object a, object b, object c, object d, object e, object f, string shaderName)
	{
		lwf = new LWF.LWF ();
	}
}

namespace LWF
{
	public class LWF
	{
		public Movie rootMovie = new Movie ();
	}

	public class Movie
	{
		public string linkageName;
		public string label;
		public bool playing;
		public List<Movie> attachedMovies = new List<Movie> ();

		public Movie AttachMovie (string linkageName, string attachName, int depth, bool reorder, object a, object b, object c, object d, object e, object f)
		{
			Movie movie = new Movie { linkageName = linkageName };
			attachedMovies.Add (movie);
			return movie;
		}

		public void GotoLabel (string label)
		{
			this.label = label;
		}

		public void Play ()
		{
			playing = true;
		}
	}
}
