/*
 * Each frame picks the driver animation from the horizontal axis: positive turns right, negative
 * turns left and zero idles, each cross-fading over 0.1 seconds.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
public class DriverMan : MonoBehaviour
{

    Animator animator;
    float oldAxis;
    // Use this for initialization
    void Start()
    {
        animator = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        if (CrossPlatformInputManager.GetAxis("Horizontal") > 0) { 
            // The state check keeps CrossFade from restarting the same clip every frame while the
            // input is held.
            if (!animator.GetCurrentAnimatorStateInfo(0).IsName("DriveTurnRight"))
            {
                animator.CrossFade("DriveTurnRight",0.1f);
            }

        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") < 0)
        {
            if (!animator.GetCurrentAnimatorStateInfo(0).IsName("DriveTurnLeft"))
            {
                animator.CrossFade("DriveTurnLeft", 0.1f);
            }
        }
        if (CrossPlatformInputManager.GetAxis("Horizontal") == 0)
        {
            if (!animator.GetCurrentAnimatorStateInfo(0).IsName("IdleDrive"))
            {
                animator.CrossFade("IdleDrive", 0.1f);
            }
        }
        oldAxis = CrossPlatformInputManager.GetAxis("Horizontal");
    }
}
