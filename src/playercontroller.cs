/*
 * Runner player: jumps with an upward impulse, crouches while S is held by disabling its circle
 * collider, scores on food triggers and reloads the scene on Respawn triggers.
 */
using UnityEngine;
using TMPro;
using UnityEngine.SceneManagement;

public class playercontroller : MonoBehaviour
{
    CircleCollider2D cc;
    Rigidbody2D rb;
    SpriteRenderer sr;
    public Sprite runSprite;
    public Sprite crouchSprite;
    public TMP_Text scoreText;
    int score;

    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        cc = GetComponent<CircleCollider2D>();
        sr = GetComponent<SpriteRenderer>();
        scoreText.text = score.ToString();
    }


    void Update()
    {
        if (Input.GetButtonDown("Jump"))
            rb.AddForce(transform.up * 4, ForceMode2D.Impulse);
        if (Input.GetKey(KeyCode.S))
        {
            cc.enabled = false;
            sr.sprite = crouchSprite;
        }
        else
        {
            // Restores the collider and run sprite once on release, not every frame.
            if (!cc.enabled && !Input.GetKey(KeyCode.S))
            {
                cc.enabled = true;
                sr.sprite = runSprite;
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Food")
        {
            score++;
            scoreText.text = score.ToString();
            // The food object must have a backmover; DoStep sends it ahead so it comes around
            // again.
            collision.gameObject.GetComponent<backmover>().DoStep();
        }
        if (collision.gameObject.tag == "Respawn")
        {
            // Reloading resets score, which is an instance field.
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }
}
