/*
 * Scatters food and danger prefabs at random across the level once at start, picking each prefab
 * uniformly from its list.
 */
using System.Collections.Generic;
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour
{
    public List<GameObject> dangersList = new List<GameObject>();
    public List<GameObject> foodList = new List<GameObject>();
    public int dangersCount = 10;
    public int foodCount = 10;
    // Start is called before the first frame update

    void Start()
    {
        FillLevel();
    }

    public void FillLevel()
    {
        for(int i = 0; i < foodCount; i++)
        {
            // Random.Range with ints excludes the max, so the index stays in the list; an empty
            // list throws when its count is above zero.
            GameObject food = Instantiate(foodList[Random.Range(0, foodList.Count)]);
            food.transform.position = new Vector3(Random.Range(0f, 25f), Random.Range(0f, 4.5f), 0);
        }
        for (int i = 0; i < dangersCount; i++)
        {
            GameObject danger = Instantiate(dangersList[Random.Range(0, dangersList.Count)]);
            // Dangers keep the prefab's own height; only x is randomised.
            danger.transform.position = new Vector3(Random.Range(0f, 25f), danger.transform.position.y, 0);
        }
    }
}
