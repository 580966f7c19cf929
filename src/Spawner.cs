/*
 * Every 2 seconds after a 1 second delay, spawns one enemy at this position, chosen by exact name
 * in enemyToSpawn, while doSpawn is true.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    public GameObject frog;
    public GameObject opposum;
    public GameObject eagle;
    public string enemyToSpawn = "Frog";
    public bool doSpawn; 
    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("Spawn", 1f, 2f); 
    }

    void Spawn()
    {
        // Names other than Frog, Opposum and Eagle spawn nothing.
        if (enemyToSpawn == "Frog" && doSpawn)
        {
            Instantiate(frog, transform.position, transform.rotation);
        }
        if (enemyToSpawn == "Opposum" && doSpawn)
        {
            Instantiate(opposum, transform.position, transform.rotation);
        }
        if (enemyToSpawn == "Eagle" && doSpawn)
        {
            Instantiate(eagle, transform.position, transform.rotation);
        }
    }
}
