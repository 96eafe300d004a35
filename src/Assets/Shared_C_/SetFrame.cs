using UnityEngine;

public class SetFrame : MonoBehaviour {
	public float frame = 30;
	// Use this for initialization
	void Awake () {
		// Sets the physics step, not the render rate: frame 30 gives 1/30 ≈ 0.0333 s per
		// FixedUpdate.
		Time.fixedDeltaTime = 1 / frame;
	}

}
