/*
 * Writes the slider value to the mixer's exposed masterVolume parameter, which the mixer reads as
 * decibels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Audio;

public class silderVolume : MonoBehaviour
{
    public AudioMixer globalMixer;
    public Slider volumeSlider;
    

    public void SetVolume()
    {
        globalMixer.SetFloat("masterVolume", volumeSlider.value);
    }
}
