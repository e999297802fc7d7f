using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
/// <summary>
/// A full-screen black image fades in, the target gets the message, then the image fades out and
/// removes itself.
/// </summary>
public class FadeEffect : MonoBehaviour
{
    public float time;
    public GameObject target;
    public string message;

    public static void DoFade(float time, GameObject target, string message, float delay)
    {
        GameObject obj = new GameObject("FadeEffect");
        obj.AddComponent<Image>().color = new Color(0, 0, 0, 0);
        FadeEffect fade = obj.AddComponent<FadeEffect>();
        fade.time = time;
        fade.target = target;
        fade.message = message;
        fade.Invoke("FadeIn", delay);
    }
    void FadeIn()
    {
        GetComponent<Image>().DOFade(1, time);
        Invoke("Send", time);
    }
    void Send()
    {
        target.SendMessage(message);
        GetComponent<Image>().DOFade(0, time);
        Destroy(gameObject, time);
    }
}
