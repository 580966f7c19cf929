/*
 * Fades this AudioSource linearly with distance to the player position held in StaticHolder1: full
 * volume inside minRange and silent beyond maxRange.
 */
using UnityEngine;

public class volumeHolder : MonoBehaviour
{
    public float maxRange = 10f;
    public float minRange = 2f;
    public float distance;
    AudioSource source;
    // Start is called before the first frame update
    void Start()
    {
        source = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        CalculateVolume();
    }
    void CalculateVolume()
    {
        distance = (transform.position - StaticHolder1.PlayerPos).magnitude;
        if (distance < minRange)
        {
            source.volume = 1f;
            return;
        }
        if (distance > maxRange)
        {
            source.volume = 0f;
            return;
        }

        // With min 2, max 10 and distance 6, the volume is 1 - (6 - 2) / 8 = 0.5.
        source.volume = 1f - ((distance - minRange) / (maxRange - minRange));
    }
}
