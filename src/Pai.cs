/*
 * Pulses this object's own material color without end between its start color and white scaled by
 * 0.5, 0.8 seconds each way, and draws a red gizmo sphere while the static show flag is set.
 */
using UnityEngine;
using DG.Tweening;
public class Pai : MonoBehaviour
{

    static bool show = true;
    public Material mat;
	// Use this for initialization
	void Start ()
	{
	    mat = GetComponent<Renderer>().material;
        mat.DOColor(Color.white*0.5f, 0.8f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InOutSine);

	}

	// Update is called once per frame
	void Update ()
	{
	    
	}
    void OnDrawGizmos()
    {
        if (show)
        {
            Gizmos.color = Color.red;
            Gizmos.DrawSphere(transform.position, 5);
        }
        

    }
}
