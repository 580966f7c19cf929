using UnityEngine;

/// <summary>
/// Plays the jump, attack and walk sounds from input, and M toggles muting.
/// </summary>
public class audio : MonoBehaviour
{
    public AudioSource jump;
    public AudioSource attack;
    public AudioSource walk;
    bool AudioOn = true;
    void Update()
    {
        if (Input.GetButtonDown("Jump"))
        {
            jump.Play();
        }
        if (Input.GetButtonDown("Fire1"))
        {
            // PlayOneShot lets rapid attacks overlap, where Play on jump restarts the clip.
            attack.PlayOneShot(attack.clip);
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            // The flag is flipped first, then attack and jump are muted exactly when it is off;
            // walk is never muted here.
            AudioOn = !AudioOn;
            attack.mute = !AudioOn;
            jump.mute = !AudioOn;
        }
        // Starts walk only when it is not already playing, so holding a direction never restarts
        // the clip.
        if (Input.GetAxis("Horizontal") != 0 && !walk.isPlaying)
        {
            walk.Play();
        }
    }
}
