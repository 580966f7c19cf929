/*
 * Drives the enemy left at 3 units per second while keeping its vertical velocity.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour
{
    Rigidbody2D rb;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        rb.velocity = new Vector2(-3, rb.velocity.y);
    }
}
