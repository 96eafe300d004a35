/*
 * Reparents itself to the UIParent-tagged object at its origin, then rotates the Icon child by -30
 * degrees about z every 0.15 seconds until destroyed.
 */
using UnityEngine;
using System.Collections;

public class LoadingRotate : MonoBehaviour {

	void Start () {
		
		transform.parent = GameObject.FindWithTag("UIParent").transform;
		transform.localPosition = Vector3.zero;
		
		StartCoroutine(YieldRotate());
	}
	
	private IEnumerator YieldRotate()
	{
		while(true)
		{
			transform.Find("Icon").Rotate(new Vector3(0f, 0f, -30f));
			yield return new WaitForSeconds(0.15f);
		}
	}
}
