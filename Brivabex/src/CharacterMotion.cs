using UnityEngine;

public class CharacterMotion : MonoBehaviour {

	Animator animator;

	// Use this for initialization
	void Start () {
		animator = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		//Move
		float v = Input.GetAxis ("Horizontal");
		Vector3 localAngle = transform.localEulerAngles;
		// Zero input keeps the last facing; negative input turns the model 180 degrees about Y.
		if (v < 0.0f) {
			localAngle.y = 180;
		} else if (v > 0.0f) {
			localAngle.y = 0;
		}
		transform.localRotation = Quaternion.Euler (localAngle);

		// Abs, so moving left drives the same forward animation.
		animator.SetFloat("Forward", Mathf.Abs(v));
	}
}
