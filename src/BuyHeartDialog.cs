/*
 * Buys one heart for GameDataController's heartCost when the balance is at least that cost, then
 * closes through the attached BaseDialog; otherwise it opens the coin shop.
 */
using UnityEngine;

public class BuyHeartDialog : MonoBehaviour
{
		public tk2dUIItem buyButton;

		void OnEnable ()
		{
				buyButton.OnClick += buyButtonClicked;
		}

		void OnDisable ()
		{
				buyButton.OnClick -= buyButtonClicked;
		}

		private void buyButtonClicked ()
		{
				if (GameDataController.instance.getCoinsCount () >= GameDataController.instance.heartCost) {
						GameDataController.instance.reduceCoins (GameDataController.instance.heartCost);
						GameDataController.instance.addHeart (true);
						this.gameObject.GetComponent<BaseDialog> ().playCloseAnim ();
				} else {
						DialogsController.instance.showCoinsShopDialog ();
				}
		}

		void Start ()
		{
	
		}

		void Update ()
		{

		}
}
