// Stand-in for Mesh Animator, which no registry here serves: nothing is drawn; it remembers the
// animation playing.
using UnityEngine;

public class MeshAnimator : MonoBehaviour
{
    public int playingIndex = -1;

    public void Play(int index) => playingIndex = index;
}
