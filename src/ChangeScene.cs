using UnityEngine;
using UnityEngine.SceneManagement;
/// <summary>
/// Changes to another scene after some seconds of game time, remembering the scene it leaves.
/// </summary>
public class ChangeScene : MonoBehaviour
{
    public static string lastSceneName;
    public string sceneName;

    public static void StartChange(string sceneName, float time)
    {
        lastSceneName = SceneManager.GetActiveScene().name;
        GameObject obj = new GameObject("ChangeScene");
        // The object is kept across loads until it has made its change.
        DontDestroyOnLoad(obj);
        ChangeScene change = obj.AddComponent<ChangeScene>();
        change.sceneName = sceneName;
        change.Invoke("Change", time);
    }
    void Change()
    {
        SceneManager.LoadScene(sceneName);
        Destroy(gameObject);
    }
}
