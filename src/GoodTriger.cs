/*
 * Counts objects named "good" inside the trigger, raising totleGoods on entry and lowering it on
 * exit, and posts GoodChange after each change.
 */
using UnityEngine;
public class GoodTriger : MonoBehaviour
{
    public int totleGoods;
    public Transform[] goods;
    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < goods.Length; i++)
        {
            // The goods are moved under the parent of this hierarchy's root, so they stop moving
            // as its children.
            goods[i].parent = transform.root.parent;
        }

    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "good")
        {
            totleGoods--;
            NotificationCenter.DefaultCenter.PostNotification(this, "GoodChange");
        }

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "good")
        {
            totleGoods++;
            NotificationCenter.DefaultCenter.PostNotification(this, "GoodChange");
        }
    }
}
