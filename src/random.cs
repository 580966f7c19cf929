using UnityEngine;

public class random : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Integer Range excludes the upper bound, so each offset is -10 to 9.
        Vector3 translation = new Vector3(Random.Range(-10, 10), Random.Range(-10, 10), 0);
        transform.Translate(translation);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
