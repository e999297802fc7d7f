/*
 * Builds page-indicator images, one for each of selector.maxPage, shortly after start. Each frame
 * it gives every point the unselected sprite and the point at selector.nowPage the selected one.
 * Positions come from xDistance, yDistance and positionOffset, and they are refreshed every frame
 * when freashPositionInRuntime is set.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
public class PagePoint1 : MonoBehaviour
{

    public Sprite choosePoint;
    public Sprite noChoosePoint;
    public float xDistance = 10;
    public float yDistance;
    public Vector2 positionOffset;
    public PageSelect selector;
    public bool freashPositionInRuntime;
    public List<Image> points = new List<Image>();
    // Use this for initialization
    void Start()
    {
        points.Clear();
        Invoke("Creat", 0.1f);
    }
    public void Creat()
    {
        // Creat can run again, and it destroys the earlier points first so the row is rebuilt
        // rather than appended.
        for (int i = 0; i < points.Count; i++)
        {
            if (points[i] != null)
            {

                Destroy(points[i].gameObject);
            }
        }
        points.Clear();
        for (int i = 0; i < selector.maxPage; i++)
        {

            GameObject point = new GameObject();
            Image image = point.AddComponent<Image>();
            image.rectTransform.sizeDelta = Vector2.zero;
            point.name = "point" + i;
            point.transform.SetParent(transform);
            point.transform.localScale = Vector3.one;
            points.Add(image);

        }
        FreashPosition();
    }
    void FreashPosition()
    {
        for (int i = 0; i < points.Count; i++)
        {

            // Point i sits at i times the spacing plus the offset, so xDistance 10 and offset (5,
            // 0) put point 2 at (25, 0).
            points[i].GetComponent<RectTransform>().anchoredPosition = new Vector2(i * xDistance, i * yDistance) + positionOffset;
        }
    }
    void FreashPoint()
    {
        // Until Creat runs the list is empty, so the first frames show no points.
        if (points.Count == 0)
        {
            return;
        }
        for (int i = 0; i < points.Count; i++)
        {
            points[i].sprite = noChoosePoint;
            points[i].SetNativeSize();

        }
        points[selector.nowPage].sprite = choosePoint;
        points[selector.nowPage].SetNativeSize();
    }
    // Update is called once per frame
    void Update()
    {
        if (freashPositionInRuntime)
        {
            FreashPosition();
        }
        FreashPoint();




    }
}
