using UnityEngine;

/// <summary>
/// Spins the item around its Y angle with the X angle locked at 270.
/// </summary>
public class RotateItem : MonoBehaviour
{
    public float rotateSpeed=10; 
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
        // The angles are set directly, turning Y by rotateSpeed and holding X at 270 and Z at 0.
        transform.localEulerAngles=new Vector3(270,transform.localEulerAngles.y + rotateSpeed * Time.deltaTime,0);
	}
}
