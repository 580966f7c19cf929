using UnityEngine;

public class random : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes the upper bound, so each offset is -10 to 9.
        transform.Translate(new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0));
    }

    // Update is called once per frame
    void Update()
    {

    }
}
