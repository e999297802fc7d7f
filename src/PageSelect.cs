using UnityEngine;
/// <summary>
/// Pages to choose from: its children are the pages and nowPage is the one shown.
/// </summary>
public class PageSelect : MonoBehaviour
{
    public int maxPage;
    public int nowPage;

    void Start()
    {
        maxPage = transform.childCount;
    }
}
