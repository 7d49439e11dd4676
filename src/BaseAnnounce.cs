/*
 * Shows a short-lived announcement. On Start it slides the object to the origin at the dialog
 * controller's layer depth with an overshoot. After showingTime seconds it slides it out to x =
 * -10, removes it from the controller's open list and destroys it. Both moves play the window
 * sound and take 0.6s after a 0.1s delay.
 */
using UnityEngine;
using Holoville.HOTween;

public class BaseAnnounce : MonoBehaviour
{
		[Range (1f, 10f)]
		public float showingTime;

		void Start ()
		{
				playShowAnim ();

				// The string must match playCloseAnim exactly, or the announcement never closes.
				Invoke ("playCloseAnim", showingTime);
		}

		private void playShowAnim ()
		{
				AudioManager.instance.playShowWindow ();
				TweenParms tw = new TweenParms ();

				tw.Prop ("localPosition", new Vector3 (0, 0, DialogsController.instance.layerOrder));
				tw.Ease (EaseType.EaseOutBack);
				tw.Delay (0.1f);
				HOTween.To (this.gameObject.transform, 0.6f, tw);
		}

		private void playCloseAnim ()
		{
				AudioManager.instance.playShowWindow ();
				TweenParms tw = new TweenParms ();

				tw.Prop ("localPosition", new Vector3 (-10, 0, DialogsController.instance.layerOrder));
				tw.Ease (EaseType.EaseInBack);
				tw.OnComplete (deleteSelf);
				tw.Delay (0.1f);
				HOTween.To (this.gameObject.transform, 0.6f, tw);
		}

		private void deleteSelf ()
		{
				DialogsController.instance.removeOpenedDialog (this.gameObject);
				Destroy (this.gameObject);
		}
}
