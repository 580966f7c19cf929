/*
 * Scrolls an object left each frame, and once it is past x = -20 jumps it right and raises its
 * speed by 1%, for example from 0.01 to 0.0101.
 */
using UnityEngine;

public class backmover : MonoBehaviour
{
    public bool isRandom;
    public float speed = 0.01f;
    void Update()
    {
        transform.Translate(new Vector3(-speed, 0, 0));
        if (transform.position.x <= -20)
        {
            DoStep();
        }
    }

    public void DoStep()
    {
        speed += speed * 0.01f;
        // Without isRandom the jump is 38 to 144 units; with it, a fixed 57.
        if(!isRandom)
            transform.Translate(19 + Random.Range(19f, 125f), 0, 0);
        else
            transform.Translate(57, 0, 0);
    }
}
