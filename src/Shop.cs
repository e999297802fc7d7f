using UnityEngine;

public class Shop : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    public void Back()
    {
        // Going back to the garage also starts its load through the "Loading" scene.
        if (ChangeScene.lastSceneName== "Garage")
        {
            Loading.LoadScene(ChangeScene.lastSceneName, "Loading");
        }
        // Every other source scene is left with a 2-second change.
        else
        {
            ChangeScene.StartChange(ChangeScene.lastSceneName, 2.0f);
        }
       
    }
    void OnBuy1()
    {
    }
    void OnBuy2()
    {
    }
    void OnBuy3()
    {
    }
    void OnBuy4()
    {
    }

    void OnBuy5()
    {
    }
    void OnBuy6()
    {
    }

}
