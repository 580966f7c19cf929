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
            // Aims from this object's place on screen to the mouse, in pixels.
            shootDirection = Input.mousePosition - Camera.main.WorldToScreenPoint(transform.position);
            GameObject newPlatform = Instantiate(spawn, transform.position, transform.rotation);
            // Pixels divided by 30, e.g. the mouse 300 left and 150 above gives velocity (-10, 5).
            newPlatform.GetComponent<Rigidbody2D>().velocity = shootDirection / 30;
            count--;
        }
    }
}
