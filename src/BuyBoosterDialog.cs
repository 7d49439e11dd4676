/*
 * Sells one booster for coins. setBoosterType sets the type, sprite, cost and description. Buy Now
 * either spends the parsed cost, adds one booster and closes through the attached BaseDialog, or
 * opens the coin shop when the balance is too low.
 */
using UnityEngine;

public class BuyBoosterDialog : MonoBehaviour
{
		public tk2dUIItem buyNowButton;
		public tk2dSprite boosterSprite;
		public tk2dTextMesh descriptionLabel;
		public tk2dTextMesh costLabel;
	
		private int boosterType;
	
		void OnEnable ()
		{
				buyNowButton.OnClick += buyNowButtonClicked;
		}

		void OnDisable ()
		{
				buyNowButton.OnClick -= buyNowButtonClicked;
		}
	
		private void buyNowButtonClicked ()
		{
				// The check uses >=, so a balance equal to the cost is enough: 30 coins buy a
				// 30-coin booster and leave 0.
				if (GameDataController.instance.getCoinsCount () >= BoostersParser.instance.getBoosterCost (boosterType)) {
						GameDataController.instance.reduceCoins (BoostersParser.instance.getBoosterCost (boosterType));
						GameDataController.instance.addBoosterTypeCount (boosterType);
						// The bottom panel may not exist, so it is refreshed only when present.
						if (BottomPanelController.instance != null) {
								BottomPanelController.instance.reloadBooster (boosterType);
						}
						this.gameObject.GetComponent<BaseDialog> ().playCloseAnim ();
				} else {
						DialogsController.instance.showCoinsShopDialog ();
				}
		}
	
		public void setBoosterType (int type)
		{
				boosterType = type;
				boosterSprite.SetSprite ("booster_" + boosterType.ToString ());
				costLabel.text = BoostersParser.instance.getBoosterCost (type).ToString ();
		
				setDescription ();
		}
	
		private void setDescription ()
		{
				switch (boosterType) {
				case 1:
						descriptionLabel.text = "Shuffle all elements";
						break;
				case 2:
						descriptionLabel.text = "Remove elements on a row";
						break;
				case 4:
						descriptionLabel.text = "Removes all elements of a single color.";
						break;
				case 3:
						descriptionLabel.text = "Add +1 for all elements";
						break;
				}
		}
	
		void Start ()
		{
				// When setBoosterType is called in the same frame the dialog is created, this runs
				// afterwards and rewrites the label with the coins suffix.
				costLabel.text = BoostersParser.instance.getBoosterCost (boosterType).ToString () + " coins";
		}
}
