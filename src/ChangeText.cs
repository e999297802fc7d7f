/*
 * Cycles the Text through strs every changetime seconds, wrapping at the end, and fades each
 * string in from zero alpha over half a second.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
public class ChangeText : MonoBehaviour
{
    public string[] strs;
    public int nowIndex;
    public float changetime = 2;

    // Use this for initialization
    void Start()
    {
        // Change increments first, so with 3 strings a random start of 2 shows index 0.
        nowIndex = Random.Range(0, strs.Length);
        Change();
    }
    void Change()
    {
        nowIndex++;
        if (nowIndex >= strs.Length)
        {
            nowIndex = 0;
        }
        GetComponent<Text>().text = strs[nowIndex];
        Invoke("Change", changetime);
        GetComponent<Text>().color = new Color(GetComponent<Text>().color.r, GetComponent<Text>().color.g, GetComponent<Text>().color.b, 0);
        GetComponent<Text>().DOFade(1, 0.5f);
    }
}
