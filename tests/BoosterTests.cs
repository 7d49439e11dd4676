using System.Collections.Generic;
using System.Linq;
using Unibill;
using UnityEngine;
using Xunit;

// Booster data, the buy dialogs, boosters used on the board and coin purchases.
public class BoosterTests : SceneTest
{
	private GameDataController data => GameDataController.instance;

	[Fact]
	public void boosterDataComesFromTheFile ()
	{
		// Types 1 to 4 must cost 30, 50, 40 and 80, and type 2 must unlock at level 3, not at
		// level 2.
		Assert.Equal (new[] { 30, 50, 40, 80 }, new[] { 1, 2, 3, 4 }.Select (BoostersParser.instance.getBoosterCost));
		data.curLevel = 2;
		Assert.False (BoostersParser.instance.isBoosterAvailable (2));
		data.curLevel = 3;
		Assert.True (BoostersParser.instance.isBoosterAvailable (2));
	}

	[Fact]
	public void buyBoosterTakesItsCostOrOpensTheShop ()
	{
		BuyBoosterDialog dialog = open<BuyBoosterDialog> ("buyBoosterDialog");
		dialog.setBoosterType (2);
		// A second of frames lets the dialog finish opening before its sprite and labels are read.
		Engine.runFrames (1);
		Assert.Equal ("booster_2", dialog.boosterSprite.spriteName);
		Assert.Equal ("Remove elements on a row", dialog.descriptionLabel.text);
		Assert.Equal ("50 coins", dialog.costLabel.text);
		int coins = data.getCoinsCount (), count = data.getBoosterTypeCount (2);
		// With the default 100 coins, the 50-coin booster is affordable: coins drop by 50, the
		// type 2 count rises by one, and the panel label at index 1 shows the new count at once.
		dialog.buyNowButton.click ();
		Assert.Equal (coins - 50, data.getCoinsCount ());
		Assert.Equal (count + 1, data.getBoosterTypeCount (2));
		Assert.Equal ((count + 1).ToString (), BottomPanelController.instance.boosterLabels [1].text);
		Engine.runFrames (0.5f);
		Assert.DoesNotContain (dialog.gameObject, Engine.scene);

		// 49 is one below the cost, so nothing is taken or added. The single entry in
		// openedDialogs is the coin shop, because dialogs opened through open do not join that
		// list.
		data.coins = 49;
		dialog = open<BuyBoosterDialog> ("buyBoosterDialog");
		dialog.setBoosterType (2);
		dialog.buyNowButton.click ();
		Assert.Equal (49, data.getCoinsCount ());
		Assert.Equal (count + 1, data.getBoosterTypeCount (2));
		Assert.Single (DialogsController.instance.openedDialogs);
	}

	[Fact]
	public void buyHeartTakesItsCostOrOpensTheShop ()
	{
		// Exactly heartCost coins leaves 0 after the buy; the second buy, at 0 coins, adds no
		// heart and opens the shop instead.
		data.coins = data.heartCost;
		int hearts = data.hearts;
		BuyHeartDialog dialog = open<BuyHeartDialog> ("buyHeartDialog");
		dialog.buyButton.click ();
		Assert.Equal (0, data.getCoinsCount ());
		Assert.Equal (hearts + 1, data.hearts);
		Engine.runFrames (0.5f);
		Assert.DoesNotContain (dialog.gameObject, Engine.scene);

		open<BuyHeartDialog> ("buyHeartDialog").buyButton.click ();
		Assert.Equal (hearts + 1, data.hearts);
		Assert.Single (DialogsController.instance.openedDialogs);
	}

	[Fact]
	public void aimBoosterMovesBracketsAndArrow ()
	{
		BoostersController.instance.boosterSelected (4);
		BoosterArrow arrow = find<BoosterArrow> ();
		// Selecting a booster brackets exactly one element and places the arrow at that element's
		// x + 0.3, y + 1.3 and z -5.
		Element first = MatrixController.instance.elements.Single (element => element.bracketsSprite.enabled);
		Assert.Equal ("booster_4", arrow.boosterSprite.spriteName);
		assertAt (first.transform.localPosition.x + 0.3f, first.transform.localPosition.y + 1.3f, -5, arrow.transform.localPosition);
		Engine.runFrames (0.1f);
		Element other = MatrixController.instance.elements.First (element => element != first);
		// Re-aiming moves the brackets and the arrow at once, with no frame run in between.
		BoostersController.instance.newElementSelected (other);
		Assert.Equal (new[] { other }, MatrixController.instance.elements.Where (element => element.bracketsSprite.enabled));
		assertAt (other.transform.localPosition.x + 0.3f, other.transform.localPosition.y + 1.3f, -5, arrow.transform.localPosition);
		// Cancelling clears the brackets and removes the arrow from the scene without any frames
		// being run.
		BoostersController.instance.cancelBooster ();
		Assert.False (other.bracketsSprite.enabled);
		Assert.DoesNotContain (arrow.gameObject, Engine.scene);
		Assert.False (BoostersController.instance.boosterActive);
	}

	// Aims the booster at an element, uses it, and gives the elements that must stay.
	private List<Element> useBoosterOn (int type, System.Func<Element, Element, bool> stays)
	{
		BoostersController.instance.boosterSelected (type);
		Engine.runFrames (0.1f);
		// Index 10 is row 1, column 2 on the 8-wide board built row by row, provided no element
		// has left the board yet.
		Element target = MatrixController.instance.elements [10];
		BoostersController.instance.newElementSelected (target);
		// The staying list is taken from elements before the booster is used, so the later
		// Assert.Equal also checks their order.
		List<Element> staying = MatrixController.instance.elements.FindAll (element => stays (element, target));
		int count = data.getBoosterTypeCount (type);
		BoostersController.instance.useBooster ();
		Assert.Equal (count - 1, data.getBoosterTypeCount (type));
		Assert.Equal ((count - 1).ToString (), BottomPanelController.instance.boosterLabels [type - 1].text);
		return staying;
	}

	[Fact]
	public void rowBoosterRemovesTheTargetsRow ()
	{
		// The row booster on row 1 of 8 by 8 takes the row's 8 elements out of elements at once
		// and leaves 56.
		List<Element> staying = useBoosterOn (2, (element, target) => element.rowId != target.rowId);
		Assert.True (AudioManager.instance.laserEffectSound.isPlaying);
		Assert.Equal (staying, MatrixController.instance.elements);
		Assert.False (BoostersController.instance.boosterActive);
		RollerAnim roller = find<RollerAnim> ();
		Engine.runFrames (0.1f);
		Assert.Equal ("startLaser", roller.lwf.rootMovie.attachedMovies [0].label);
		// After 1.6 s in total, the roller effect has removed itself from the scene.
		Engine.runFrames (1.5f);
		Assert.DoesNotContain (roller.gameObject, Engine.scene);
	}

	[Fact]
	public void colourBoosterRemovesTheTargetsType ()
	{
		// The colour booster works with a delay: 0.1 s after use, the target's kind is still
		// listed and two SuperBeeAnim objects are in the scene; by 0.35 s, only the staying
		// elements remain.
		List<Element> staying = useBoosterOn (4, (element, target) => element.type != target.type);
		Engine.runFrames (0.1f);
		Assert.Equal (2, Engine.scene.Count (gameObject => gameObject.GetComponent<SuperBeeAnim> () != null));
		Assert.NotEqual (staying, MatrixController.instance.elements);
		Engine.runFrames (0.25f);
		Assert.Equal (staying, MatrixController.instance.elements);
		Assert.False (BoostersController.instance.boosterActive);
	}

	[Fact]
	public void coinPurchasesAddTheirCoins ()
	{
		// Initialised is a static flag that clearScene does not reset.
		Assert.True (Unibiller.Initialised);
		int coins = data.getCoinsCount ();
		string[] products = { BillingManager.coins_10, BillingManager.coins_50, BillingManager.coins_100, BillingManager.coins_500, BillingManager.coins_1200 };
		int[] amounts = { 10, 50, 100, 500, 1200 };
		for (int i = 0; i < products.Length; i++) {
			Unibiller.completeTestPurchase (products [i]);
			// Each coin product adds its own amount, so after all five the total is 10 + 50 + 100
			// + 500 + 1200 = 1860 above the start.
			Assert.Equal (coins += amounts [i], data.getCoinsCount ());
		}
		// A product id that matches none of the coin ids leaves the coins unchanged.
		Unibiller.completeTestPurchase ("com.welratro.hearts5");
		Assert.Equal (coins, data.getCoinsCount ());
	}
}
