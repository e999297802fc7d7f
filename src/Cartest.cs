using UnityEngine;

/// <summary>
/// Scrolls the material's main texture horizontally, wrapping the offset from above 1 back to 0.
/// </summary>
public class Cartest : MonoBehaviour {

    public Material material;
    public float speed=1;
    public Vector2 nowoffset=Vector2.zero;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    
        nowoffset.x+=speed*Time.deltaTime;
        // The overshoot is dropped, so the loop restarts at exactly 0.
        if (nowoffset.x > 1)
        {
            nowoffset.x = 0;
        }
        material.SetTextureOffset("_MainTex",nowoffset);
	}

    void FixedUpdate()
    {
        
    }
}
