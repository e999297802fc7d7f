/*
 * On Awake, swaps this object for a copy of replaceObj at the same position, rotation and parent.
 */
using UnityEngine;

public class Replace : MonoBehaviour {

    public GameObject replaceObj;

	// Use this for initialization
	void Awake () {
        Debug.Log("xdcfds");
        GameObject copy = Instantiate(replaceObj, transform.position,transform.rotation)as GameObject;
        copy.transform.parent = transform.parent;
        Destroy(gameObject);
	
	}
}
