using UnityEngine;

public class platforms : MonoBehaviour
{
    Vector2 shootDirection;
    public GameObject spawn;
    public int count;
    void Spawn()
    {

    }
    void Update()
    {
        if (Input.GetButtonDown("Fire1") && count>0) {
            // Uses the mouse's screen position in pixels, not a direction from the player.
            shootDirection = Input.mousePosition;
            GameObject newPlatform = Instantiate(spawn, transform.position, transform.rotation);
            // Pixels divided by 30, e.g. mouse at (300, 150) gives velocity (10, 5).
            newPlatform.GetComponent<Rigidbody2D>().velocity = shootDirection / 30;
            count--;
        }
    }
}
