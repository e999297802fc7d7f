/*
 * Keeps its object across scene loads, and a context-menu command deletes every active object
 * named Tree.
 */
using UnityEngine;
public class Dontde : MonoBehaviour
{

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    [ContextMenu("fgfgd")]
    void DestroyTrees()
    {
        while (GameObject.Find("Tree") != null)
        {
            DestroyImmediate(GameObject.Find("Tree"));
        }
    }
}
