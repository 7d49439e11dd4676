/*
 * Runs the active booster. boosterSelected clears the current selection and marks a booster
 * active. For types 2 and 4 it also highlights a random element and puts an arrow over it. Tapping
 * another element moves the highlight and arrow, useBooster spends one booster and applies its
 * effect, and cancelBooster removes the highlight and arrow. The chosen type is kept after cancel.
 */
using UnityEngine;

public class BoostersController : MonoBehaviour
{
		private Element selectedElement;
		private BoosterArrow bArrow;

		/// <summary>
		/// The singleton is set in Awake, so the last instance to wake wins.
		/// </summary>
		private static BoostersController _instance;
		public static BoostersController instance {
				get{ return _instance;}
		}

		void Awake ()
		{
				_instance = this;
		}

		void Start ()
		{

		}

		/// <summary>
		/// This stays -1 until a booster is chosen, so newElementSelected and cancelBooster do
		/// nothing before the first selection.
		/// </summary>
		private int selectedBoosterType = -1;

		public bool boosterActive {
				get;
				set;
		}

		public void boosterSelected (int type)
		{
				MatrixController.instance.removeSelectedElements ();
				boosterActive = true;
				selectedBoosterType = type;
				// Only types 2 and 4 target an element; other types just set boosterActive.
				if (type == 2 || type == 4) {
						GameObject arrowObj = (GameObject)Instantiate (Resources.Load ("Prefabs/boosterArrow"));
						selectedElement = MatrixController.instance.getRandomElement ();
						selectedElement.showBracketsForBooster (true);
						bArrow = arrowObj.GetComponent<BoosterArrow> ();
						bArrow.setBoosterSprite (type);
						setArrowPosition ();
				}
		}

		public void newElementSelected (Element el)
		{
				if (selectedBoosterType == 2 || selectedBoosterType == 4) {
						selectedElement.showBracketsForBooster (false);
						selectedElement = el;
						selectedElement.showBracketsForBooster (true);
						setArrowPosition ();
						bArrow.setNewPosition ();
				}
		}

		private void setArrowPosition ()
		{
				// Places the arrow 0.3 right of and 1.3 above the element at z = -5; for example,
				// an element at (2, 1) gives (2.3, 2.3, -5).
				bArrow.transform.localPosition = new Vector3 (selectedElement.transform.localPosition.x + 0.3f,
				                                              selectedElement.transform.localPosition.y + 1.3f, -5);
		}

		public void cancelBooster ()
		{
				boosterActive = false;
				if (selectedBoosterType == 2 || selectedBoosterType == 4) {
						selectedElement.showBracketsForBooster (false);
						selectedElement = null;
						Destroy (bArrow.gameObject);
				}
		}

		public void useBooster ()
		{
				if (selectedBoosterType == 2 || selectedBoosterType == 4) {
						// The count is reduced and the panel refreshed before the effect runs.
						GameDataController.instance.reduceBoosterType (selectedBoosterType);
						BottomPanelController.instance.reloadBooster (selectedBoosterType);

						switch (selectedBoosterType) {
						case 1:
								if (selectedElement.type < 100) {
										selectedElement.deleteElement (0.5f);
								} else {
										selectedElement.addMultiplier ();
								}
								AudioManager.instance.playShovel ();
								GameObject shovelAnimObj = (GameObject)Instantiate (Resources.Load ("Prefabs/shovelAnim"));
								shovelAnimObj.transform.localPosition = new Vector3 (selectedElement.transform.localPosition.x, selectedElement.transform.localPosition.y, -5);
								cancelBooster ();
								break;
						case 2:
								AudioManager.instance.playLaserEffect ();
								MatrixController.instance.removeElementsOnRow (selectedElement.rowId);

								GameObject rollerObj = (GameObject)Instantiate (Resources.Load ("Prefabs/roller"));
								rollerObj.transform.localPosition = new Vector3 (0, selectedElement.transform.localPosition.y + 0.5f, -5);
								cancelBooster ();
								break;
						case 4:

								// Type-wide removal waits 0.3s while the bee animations start at
								// once, so selectedElement must stay set until useHummerBooster
								// runs.
								Invoke ("useHummerBooster", 0.3f);
				
								float posY = 1.8f;
								for (int i = 0; i < 2; i++) {
										GameObject beeObj = (GameObject)Instantiate (Resources.Load ("Prefabs/superBee"));
										beeObj.transform.localPosition = new Vector3 (0, 2, -5);
										posY = -1.8f;
								}
								break;
						}
				}
		}

		private void useHummerBooster ()
		{
				// Removes every element of the selected element's type, then clears the highlight
				// and arrow.
				MatrixController.instance.removeElementsWithType (selectedElement.type);
				cancelBooster ();
		}
}
