/*
 * Forces a constant leftward velocity of 2 each frame, cancelling any vertical motion.
 */
using UnityEngine;

public class bg : MonoBehaviour
{
    Rigidbody2D rb;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }


    void Update()
    {
        rb.velocity = new Vector2(-2, 0);
    }
}
