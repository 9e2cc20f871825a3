/*
 * Carries a single public flag and no behaviour of its own.
 */
using UnityEngine;

public class UltimateRopeLink : MonoBehaviour {

	public bool ExtensibleKinematic;	
}
