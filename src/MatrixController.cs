/*
 * When the scene starts, fills a rows-by-columns board (8 by 8 by default) with elements of random
 * kind. It removes elements by row or by kind; each removed element leaves elements at once and
 * leaves the scene 0.3 s later.
 */
using UnityEngine;
using System.Collections.Generic;

public class MatrixController : MonoBehaviour
{
	public int rows = 8;
	public int columns = 8;
	public int elementKinds = 5;
	public List<Element> elements = new List<Element> ();
	public List<Element> selectedElements = new List<Element> ();

	public static MatrixController instance { get; private set; }

	void Awake ()
	{
		instance = this;
	}

	void Start ()
	{
		for (int row = 0; row < rows; row++) {
			for (int column = 0; column < columns; column++) {
				Element el = ((GameObject)Instantiate (Resources.Load ("Prefabs/element"))).GetComponent<Element> ();
				// The int Range excludes its upper bound, so with elementKinds 5 the types run
				// from 1 to 5.
				el.type = Random.Range (1, elementKinds + 1);
				el.rowId = row;
				el.transform.localPosition = new Vector3 (column, row, 0);
				// Elements are added row by row, so index = row × columns + column; for example,
				// index 10 is row 1, column 2.
				elements.Add (el);
			}
		}
	}

	public Element getRandomElement ()
	{
		return elements [Random.Range (0, elements.Count)];
	}

	public void removeElementsOnRow (int rowId)
	{
		// FindAll returns a new list, so deleteElement can remove from elements while this loop
		// runs.
		foreach (Element el in elements.FindAll (x => x.rowId == rowId)) {
			el.deleteElement (0.3f);
		}
	}

	public void removeElementsWithType (int type)
	{
		foreach (Element el in elements.FindAll (x => x.type == type)) {
			el.deleteElement (0.3f);
		}
	}

	public void removeSelectedElements ()
	{
		selectedElements.Clear ();
	}
}
