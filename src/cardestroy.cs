using UnityEngine;

public class cardestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Destroys only objects tagged "traffic" that enter this trigger.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		if (col.tag=="traffic") {

			Destroy (col.gameObject);
		}
	}
}
