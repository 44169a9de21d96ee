using SIS;
using UnityEngine;

public class BBoat : MonoBehaviour {

	public float HorizontalInput;
	public float VerticalInput;
	public float Speed = 2f;
	public float smoothTime = 0.3f;
	 public float Acceleration;
	float accelerationVelocity;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Eases Acceleration toward VerticalInput times Speed over roughly smoothTime;
		// accelerationVelocity holds the damping state between frames.
		Acceleration = Mathf.SmoothDamp(Acceleration, VerticalInput * Speed, ref accelerationVelocity, smoothTime);
		transform.Translate(Vector3.forward * Acceleration * Time.deltaTime);
	}
}
