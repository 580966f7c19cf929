/*
 * Binds each slider to a stat by position and copies the stat values onto the sliders when asked.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class UiController : MonoBehaviour
{
    public List<Slider> uiSliders = new List<Slider>();
    public Dictionary<string, Slider> slidersDict = new Dictionary<string, Slider>();
    void Start()
    {
        InitializeDict();
    }

    private void InitializeDict()
    {
        for (int i = 0; i < uiSliders.Count; i++)
        {
            // The i-th slider pairs with the i-th key in the order the stats dictionary enumerates
            // them; more sliders than keys makes ElementAt throw.
            string key = StaticHolder.stats.Keys.ElementAt(i);
            slidersDict.Add(key, uiSliders[i]);
        }
    }

    public void RedrawSliders()
    {
        for (int i = 0; i < slidersDict.Count; i++)
        {
            string key = StaticHolder.stats.Keys.ElementAt(i);
            slidersDict[key].value = StaticHolder.stats[key];
        }
    }
}
