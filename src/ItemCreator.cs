/*
 * At start, spawns one random prefab from itemList at this transform and then removes itself.
 */
using System;
using UnityEngine;
public class ItemCreator : MonoBehaviour
{
   public GameObject[] itemList;
    void Start()
    {
        Instantiate(itemList[UnityEngine.Random.Range(0, itemList.Length)],transform.position,transform.rotation);
        Destroy(gameObject);
    }
}
