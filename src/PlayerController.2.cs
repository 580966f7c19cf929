/*
 * Moves a side-scrolling player, mirrors it toward the input direction and fires a swoosh that
 * travels the way it faces. It also publishes its position each frame for volumeHolder.
 */
using UnityEngine;


public class PlayerController : MonoBehaviour
{
    public float speed = 5.0f;
    private Rigidbody2D body;
    private float axis;
    Vector3 size;
    public GameObject swoosh;
    void Start()
    {
        body = GetComponent<Rigidbody2D>();
        size = gameObject.transform.localScale;
    }

    void Update()
    {
        StaticHolder1.PlayerPos = transform.position;
        axis = Input.GetAxis("Horizontal");
        if(Input.GetButton("Horizontal"))
        {
            body.velocity = new Vector2(axis * speed, body.velocity.y);
        }
        if (Input.GetButtonDown("Jump"))
        {
            // Jump strength is tied to speed: 5 / 1.5 gives an impulse of about 3.33, with no
            // ground check.
            body.AddForce(new Vector2(0, speed/1.5f), ForceMode2D.Impulse);
        }

        if(Input.GetButtonDown("Fire1"))
        {
            GameObject spawned = Instantiate(swoosh, transform.position, transform.rotation);
            // localScale.x carries the facing sign, so with size.x 1 and facing left the swoosh
            // gets velocity -10.
            spawned.GetComponent<Rigidbody2D>().velocity = new Vector2(transform.localScale.x * 10, 0);
            spawned.transform.localScale = new Vector3(transform.localScale.x, 1, 1);
        }

        // Zero input leaves the last facing in place.
        if (axis > 0f)
        {
            gameObject.transform.localScale = size;
        }
        if (axis < 0f) {
            gameObject.transform.localScale = new Vector3(-size.x, size.y, size.z);
        }
    }
}
