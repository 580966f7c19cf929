using UnityEngine;

public class asssets : MonoBehaviour
{
    public Sprite Res1;
    public Sprite Res;
    SpriteRenderer spr;
    // Start is called before the first frame update
    void Start()
    {
        spr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Submit shows Res and Cancel shows Res1; if both fire in one frame, Res1 wins because it
        // is set last.
        if (Input.GetButtonDown("Submit"))
        {
            spr.sprite = Res;
        }
        if (Input.GetButtonDown("Cancel"))
        {
            spr.sprite = Res1;
        }
    }

}
