/*
 * Shows a tip that sets TimeManager.scale to 0 and accepts a click only after one second. The
 * click destroys the tip and sets the scale back to 1.
 */
using UnityEngine;
using DarkTonic.MasterAudio;
using DG.Tweening;
public class Tip : MonoBehaviour
{
    public bool readOver;
    // Use this for initialization
    void Start()
    {
        DOVirtual.DelayedCall(1, ReadOver);
        TimeManager.scale = 0;
    }
    void ReadOver()
    {
        readOver = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (readOver)
        {
            
            if (Input.GetMouseButtonDown(0))
            {
                Destroy(gameObject);
                TimeManager.scale = 1;
            }
        }
        

    }
}
