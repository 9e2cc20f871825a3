using UnityEngine;

public class player : MonoBehaviour {

	// Use this for initialization
	public GameObject nextPart,pos;
	void Start () {
		print ("hello");
	}
	
	// Update is called once per frame
	void Update () {
		pos = GameObject.FindGameObjectWithTag ("pos");
	
	
	}

	/// <summary>
	/// Entering an "env" trigger spawns nextPart at the tagged "pos" object's pose.
	/// </summary>
	void OnTriggerEnter(Collider col){
		if (col.tag == "env") {
		print ("level");

			Instantiate(nextPart,pos.transform.position,pos.transform.rotation);
		}
	
	}
}
