/*
 * Loads booster definitions from the Levels/boosters resource in Start and answers lookups by
 * type. Each booster entry gives a type, cost, unlock level and name. isBoosterAvailable compares
 * the unlock level with the current level, and getBoosterCost returns the cost. A lookup made
 * before Start sees an empty list.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// One parsed booster; availableOn is the first level at which it can be used.
/// </summary>
public class BoosterData
{
		public int boosterType;
		public int boosterCost;
		public int availableOn;
		public string boosterName;
}

public class BoostersParser : MonoBehaviour
{
		private List<BoosterData> boostersDataList = new List<BoosterData> ();

		private static BoostersParser _instance;
		public static BoostersParser instance {
				get{ return _instance;}
		}

		void Awake ()
		{
				_instance = this;
		}

		void Start ()
		{
				parseBoostersXml ();
		}

		private void parseBoostersXml ()
		{
				TextAsset textAsset = (TextAsset)Resources.Load ("Levels/boosters");

				XmlDocument xmldoc = new XmlDocument ();
				// A null resolver stops the parser from fetching external entities or DTDs.
				xmldoc.XmlResolver = null;

				if (textAsset != null) {
						xmldoc.LoadXml (textAsset.text);
			
						XmlNodeList boosters_list = xmldoc.GetElementsByTagName ("booster");
						foreach (XmlNode boosterInfo in boosters_list) {
								BoosterData boosterData = new BoosterData ();

								// Each attribute is read and parsed directly, so a missing
								// attribute or a value that is not a number throws and ends the
								// loop.
								string boosterType = boosterInfo.Attributes ["type"].Value;
								boosterData.boosterType = int.Parse (boosterType);

								string boosterCost = boosterInfo.Attributes ["cost"].Value;
								boosterData.boosterCost = int.Parse (boosterCost);

								string availableOn = boosterInfo.Attributes ["availableOn"].Value;
								boosterData.availableOn = int.Parse (availableOn);

								string boosterName = boosterInfo.Attributes ["name"].Value;
								boosterData.boosterName = boosterName;

								boostersDataList.Add (boosterData);
						}

				} else {
						Debug.LogError ("error while reading boosters.xml");
				}
		}

		public bool isBoosterAvailable (int type)
		{
				bool isAvailable = true;
				BoosterData bData = boostersDataList.Find (delegate(BoosterData x) {
						return x.boosterType == type;
				});

				// With availableOn set to 5, level 4 gives false and level 5 gives true.
				if (bData.availableOn > GameDataController.instance.curLevel) {
						isAvailable = false;
				}

				return isAvailable;
		}

		public int getBoosterCost (int type)
		{
				BoosterData bData = boostersDataList.Find (delegate(BoosterData x) {
						return x.boosterType == type;
				});

				return bData.boosterCost;
		}
}
