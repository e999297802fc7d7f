using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Shows the loading scene at once and loads the wanted scene on the next frame.
/// </summary>
public class Loading : MonoBehaviour
{
    public string sceneName;

    public static void LoadScene(string sceneName, string loadingSceneName)
    {
        SceneManager.LoadScene(loadingSceneName);
        GameObject obj = new GameObject("Loading");
        DontDestroyOnLoad(obj);
        obj.AddComponent<Loading>().sceneName = sceneName;
    }
    void Update()
    {
        SceneManager.LoadScene(sceneName);
        Destroy(gameObject);
    }
}
