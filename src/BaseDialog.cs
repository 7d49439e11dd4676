/*
 * Base behaviour for dialogs. Start slides the dialog to the origin at the controller's layer
 * depth, shrinks the listed buttons to zero scale and, 0.1s later, bounces them back to full size.
 * The close button, or an outside call to playCloseAnim, slides the dialog off to x = -10. It then
 * removes the dialog from the controller's open list and destroys it.
 */
using UnityEngine;
using Holoville.HOTween;


/*
 * base class for all dialogs with scaling animation
 * 
*/

public class BaseDialog : MonoBehaviour
{
		public tk2dUIItem closeButton;
		public tk2dUIItem[] buttonsToAnimate;

		void OnEnable ()
		{
				closeButton.OnClick += closeButtonClicked;
		}

		void OnDisable ()
		{
				closeButton.OnClick -= closeButtonClicked;
		}

		private void closeButtonClicked ()
		{
				playCloseAnim ();
		}

		void Start ()
		{
				playShowAnim ();
				for (int i = 0; i < buttonsToAnimate.Length; i++) {
						// Buttons start at zero scale so the bounce can grow them from nothing,
						// and they stay hidden for the 0.1s delay.
						buttonsToAnimate [i].transform.localScale = new Vector3 (0, 0, 0);
				}
		
				Invoke ("animateButtons", 0.1f);
		}

		private void playShowAnim ()
		{
				AudioManager.instance.playShowWindow ();
				TweenParms tw = new TweenParms ();
				tw.Prop ("localPosition", new Vector3 (0, 0, DialogsController.instance.layerOrder));
				tw.Ease (EaseType.EaseOutBack);
				tw.Delay (0.3f);
				HOTween.To (this.gameObject.transform, 0.5f, tw);
		}

		public void playCloseAnim ()
		{
				AudioManager.instance.playShowWindow ();
				TweenParms tw = new TweenParms ();
				tw.Prop ("localPosition", new Vector3 (-10, 0, DialogsController.instance.layerOrder));
				tw.Ease (EaseType.EaseInBack);
				tw.OnComplete (deleteSelf);
				tw.Delay (0.1f);
				HOTween.To (this.gameObject.transform, 0.3f, tw);
		}
	
		private void animateButtons ()
		{
				// One TweenParms serves every button, and each button gets its own 0.7s scale
				// tween.
				TweenParms tw = new TweenParms ();
				tw.Prop ("localScale", new Vector3 (1, 1, 1));
				tw.Ease (EaseType.EaseOutBounce);
		
				for (int i = 0; i < buttonsToAnimate.Length; i++) {
						HOTween.To (buttonsToAnimate [i].transform, 0.7f, tw);
				}
		}

		private void deleteSelf ()
		{
				DialogsController.instance.removeOpenedDialog (this.gameObject);
				Destroy (this.gameObject);
		}
}
