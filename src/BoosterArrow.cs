/*
 * Bobs the booster pointer up and down without end: a yoyo-looping sequence moves it 0.5 units up
 * and back in 0.5s steps. setNewPosition kills the sequence and rebuilds it from the current
 * position, and setBoosterSprite picks the sprite by booster type.
 */
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class BoosterArrow : MonoBehaviour
{
		public tk2dSprite boosterSprite;

		private Sequence seq;

		void Start ()
		{
				moveArrow ();
		}
	
		private void moveArrow ()
		{
				seq = new Sequence (new SequenceParms ().Loops (-1, LoopType.Yoyo));
				seq.Append (HOTween.To (gameObject.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 0.5f, gameObject.transform.position.z)).Ease (EaseType.Linear)));
				seq.Append (HOTween.To (gameObject.transform, 0.5f, new TweenParms ().Prop ("localPosition", new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y, gameObject.transform.position.z)).Ease (EaseType.Linear)));
				seq.Play ();
		}

		public void setNewPosition ()
		{
				seq.Kill ();
				moveArrow ();
		}

		public void setBoosterSprite (int type)
		{
				// Type 4, for example, shows the sprite booster_4.
				boosterSprite.SetSprite ("booster_" + type.ToString ());
		}
}
