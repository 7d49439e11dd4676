/*
 * Checks the timing of motion driven by HOTween in a fresh scene: the coin shop dialog growing its
 * buttons and sliding out on close, an announcement that leaves after its showing time, and the
 * booster arrow bobbing and then jumping to a chosen element.
 */
using UnityEngine;
using Xunit;

// Dialogs, the announcement and the booster arrow, as HOTween moves them.
public class AnimatedTests : SceneTest
{
	[Fact]
	public void dialogOpensAndCloses ()
	{
		DialogsController.instance.showCoinsShopDialog ();
		BaseDialog dialog = DialogsController.instance.openedDialogs [0].GetComponent<BaseDialog> ();
		// After three frames (0.05 s), the button's scale still reads zero; a second later it has
		// reached full size.
		Engine.runFrames (0.05f);
		assertAt (0, 0, 0, dialog.buttonsToAnimate [0].transform.localScale);
		Engine.runFrames (1);
		assertAt (0, 0, DialogsController.instance.layerOrder, dialog.transform.localPosition);
		assertAt (1, 1, 1, dialog.buttonsToAnimate [0].transform.localScale);
		dialog.closeButton.click ();
		// Half a second after the close click, the dialog has slid to x = -10 and has left both
		// openedDialogs and the scene.
		Engine.runFrames (0.5f);
		assertAt (-10, 0, DialogsController.instance.layerOrder, dialog.transform.localPosition);
		Assert.Empty (DialogsController.instance.openedDialogs);
		Assert.DoesNotContain (dialog.gameObject, Engine.scene);
	}

	[Fact]
	public void announcementShowsForItsTimeThenLeaves ()
	{
		BaseAnnounce announce = new GameObject ("announce").AddComponent<BaseAnnounce> ();
		announce.showingTime = 2;
		// At 1.9 s, inside a showing time of 2, the announcement is still in place; by 2.8 s it
		// has moved to -10 and been destroyed.
		Engine.runFrames (1.9f);
		assertAt (0, 0, DialogsController.instance.layerOrder, announce.transform.localPosition);
		Assert.Contains (announce.gameObject, Engine.scene);
		Engine.runFrames (0.9f);
		assertAt (-10, 0, DialogsController.instance.layerOrder, announce.transform.localPosition);
		Assert.DoesNotContain (announce.gameObject, Engine.scene);
	}

	[Fact]
	public void boosterArrowBobsUntilMoved ()
	{
		BoostersController.instance.boosterSelected (2);
		Transform arrow = find<BoosterArrow> ().transform;
		// the arrow starts bobbing, and HOTween's updater is made, on the first frame
		Engine.runFrames (1 / 60f);
		Vector3 start = arrow.localPosition;
		// Every half second, the arrow is alternately 0.5 above its start and back at the start.
		foreach (float up in new[] { 0.5f, 0, 0.5f, 0 }) {
			Engine.runFrames (0.5f);
			assertAt (start.x, start.y + up, start.z, arrow.localPosition);
		}
		Engine.runFrames (0.25f);
		Element element = MatrixController.instance.elements [0];
		BoostersController.instance.newElementSelected (element);
		Engine.runFrames (0.5f);
		// Half a second after an element is chosen, the arrow stands 1.8 above the element, 0.5
		// higher than the 1.3 it takes right on selection in BoosterTests.
		assertAt (element.transform.localPosition.x + 0.3f, element.transform.localPosition.y + 1.8f, -5, arrow.localPosition);
	}
}
