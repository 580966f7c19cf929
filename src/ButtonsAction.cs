/*
 * Forwards a stat key from a UI button to GameManager.AddStat.
 */
using UnityEngine;

public class ButtonsAction : MonoBehaviour
{
    public GameManager gm;

    public void StatClick(string stat)
    {
        Debug.Log("Повышаю характеристику - "+stat);
        gm.AddStat(stat);
    }
}
