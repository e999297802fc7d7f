/*
 * After a random 0.1 to 0.2 second delay, puts a random texture from list on the renderer's
 * material and plays a random animation index from 0 to 4.
 */
using System;
using UnityEngine;
public class Audience : MonoBehaviour
{
    public MeshAnimator animator;
    public Texture[] list;
    // Use this for initialization
    void Start()
    {
        Invoke("ChangePose",UnityEngine.Random.Range(0.1f,0.2f));

    }
    void ChangePose()
    {
        GetComponent<MeshRenderer>().material.SetTexture ("_MainTex", list[UnityEngine.Random.Range(0, list.Length)]);
        animator = animator.GetComponent<MeshAnimator>();
        animator.Play(UnityEngine.Random.Range(0, 5));
    }
}
