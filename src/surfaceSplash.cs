using UnityEngine;

public class surfaceSplash : MonoBehaviour
{
	//used for instantiating a splash animation once the player is underwater
	public GameObject splash;
	
	private float surfaceLevel;
	
	//set per frame to store the player's current vertical position
	private float verticalPosition;
	
	//used to store the world space position of the splash
	private Vector3 splashPos;
	
	//set once the player has displayed a splash
	private bool didSplash;
	
	//rotation used when instantiating the splash
	private Quaternion splashRot = Quaternion.identity;
	
	//the player gameobject's rigidbody
	private Rigidbody rigidBodyScript;
	
	private float originalDrag;
	private float originalAngularDrag;
	
	//used to check if the player is under water
	public bool inWater;
	
	//used to create some distance between surface and where the player gets a splash
	public float distanceFromSurface = 2.0f;
	
	public endRig endRigScript;
	
	private GameObject distanceLabel;
	
	void Start()
	{
		rigidBodyScript = gameObject.GetComponent<Rigidbody> ();
		originalDrag = rigidBodyScript.drag;
		originalAngularDrag = rigidBodyScript.angularDrag;
	}
	
	void Update ()
	{
		verticalPosition = transform.position.y;
		
		//if the player has not yet displayed a splash but has crossed the water surface
		if (didSplash == false && verticalPosition <= surfaceLevel) 
		{
			//store the position of the player
			splashPos = new Vector3 (transform.position.x, surfaceLevel, transform.position.z);
			// DoSplash reads splashPos, so splashPos must be set first.
			DoSplash();	//play the splash animation
			didSplash = true;	//set flag that player has displayed a splash
			inWater = true; //set flag that player is under water
			
			//call the DestroyDistanceLabel function after 2 seconds
			vp_Timer.In(2f, DestroyDistanceLabel, null);
		}
		
		//when surfaced, set player state to outside of water
		if (verticalPosition > surfaceLevel)
		{
			inWater = false;
		}
		
		//perhaps an unnecessary fail safe
		if (verticalPosition >= distanceFromSurface) 
		{
			// This compares absolute height, not height above surfaceLevel; with the default 2.0
			// another splash needs the player to reach y 2 first.
			didSplash = false;
		}
		
	}
	
	//play splash animation
	void DoSplash()
	{
		Instantiate (splash, splashPos, splashRot);
	}
	
	private void DestroyDistanceLabel()
	{
		// This is read when the timer fires two seconds after the splash, so it gets whatever
		// label endRig holds then.
		distanceLabel = endRigScript.distanceLabelObject;
		if (distanceLabel != null)
		{
			Destroy (distanceLabel);
		}
	}
}
