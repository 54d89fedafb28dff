using UnityEngine;

public class FollowShadow : MonoBehaviour {
	
	public Transform player;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Fixed height and yaw-only rotation keep the shadow flat on the ground.
		transform.position = new Vector3(player.position.x,-5.13f,player.position.z);
		transform.eulerAngles = new Vector3(0,player.eulerAngles.y,0);
	}
}
