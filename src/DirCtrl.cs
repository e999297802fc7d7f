/*
 * Works as a two-state direction switch: OnUp sets the touch axis to 1 and highlights dButton,
 * OnDown sets it to -1 and highlights rButton, and Start selects up.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;
public class DirCtrl : MonoBehaviour
{
    public AxisTouchButton button;
    public Image dButton;
    public Image rButton;
	// Use this for initialization
	void Start ()
	{
        OnUp();
	}

    public void OnUp()
    {
        dButton.color = Color.white;
        rButton.color = Color.gray;
        button.axisValue = 1;
    }
    public void OnDown()
    {
        button.axisValue = -1; 
        rButton.color = Color.white;
        dButton.color = Color.gray;
    }
}
