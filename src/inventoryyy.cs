/*
 * Counts collected items tagged tab in the first inventory slot, destroying each one and logging
 * the new count.
 */
using System.Collections.Generic;
using UnityEngine;

public class inventoryyy : MonoBehaviour
{
    public List<int> inventory = new List<int> { 0, 0, 0 };

    void PrintInv()
    {
        Debug.Log("Количество табуреток:" + inventory[0]);
    }

    void Start()
    {
        PrintInv();
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "tab")
        {
            inventory[0] = inventory[0] + 1;
            Destroy(collision.gameObject);
            PrintInv();
        }
    }
}
