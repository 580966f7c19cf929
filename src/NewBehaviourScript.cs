/*
 * Controls a platformer character: it jumps only while touching a Ground-tagged collider, runs at
 * StaticHolder1.speed, feeds its velocity to the Animator and loses 10 HP per enemy touched,
 * reporting this to GameManager1.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    Rigidbody2D rb; 
    public float speed;
    public float jumping;
    public Animator anim;
    bool OnGround;
    public float HP;
    public GameManager1 gm;
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetButtonDown("Jump") && OnGround) {
            rb.AddForce(new Vector2(0f,jumping), ForceMode2D.Impulse);
            anim.SetTrigger("jump");
        }
        if (Input.GetButton("Horizontal"))
        {
            // Speed comes from the shared static, whose default is 0, so horizontal input gives no
            // motion until it is set.
            rb.velocity = new Vector2(Input.GetAxis("Horizontal")*StaticHolder1.speed, rb.velocity.y);
            anim.SetFloat("speedness",rb.velocity.x);
        }
        anim.SetFloat("VerticalSpeed", rb.velocity.y);
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Ground")
        {
            OnGround = true;
        }
        if (collision.gameObject.tag == "Enemy")
        {
            HP -= 10;
            // playerHP must be set before UpdateHpBar, which reads it.
            gm.playerHP = HP;
            gm.UpdateHpBar();
            Destroy(collision.gameObject);
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Ground")
        {
            OnGround = false;
        }
    }
}
