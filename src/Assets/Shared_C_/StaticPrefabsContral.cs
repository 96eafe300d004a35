/*
 * On Start, clones each prefab in staticPrefabs unless an object with its name already exists, and
 * keeps the clones across scene loads.
 */
using System;
using UnityEngine;

public class StaticPrefabsContral : MonoBehaviour
{
	public GameObject[] staticPrefabs;
	private void Start()
	{
		GameObject[] array = this.staticPrefabs;
		for (int i = 0; i < array.Length; i++)
		{
			GameObject gameObject = array[i];
			if (GameObject.Find(gameObject.name) == null)
			{
				GameObject gameObject2 = (GameObject)UnityEngine.Object.Instantiate(gameObject);
				// Drops Unity's (Clone) suffix so the name check finds this object on later
				// Starts.
				gameObject2.name = gameObject.name;
				UnityEngine.Object.DontDestroyOnLoad(gameObject2);
			}
		}
	}
}
