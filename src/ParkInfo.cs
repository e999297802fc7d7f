using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// On-screen fill bar that shows parking progress.
/// </summary>
public class ParkInfo : MonoBehaviour
{
	public Image bar;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	public void SetBar(float t)
	{
		// Image fillAmount expects a value from 0 to 1.
		bar.fillAmount = t; 
	}
		
}
