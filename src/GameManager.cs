/*
 * Runs a stat-survival loop. Once per second each stat in StaticHolder.stats decays by a random 1
 * to 5, empty stats drain others, the sliders and sprite are redrawn, and hp at or below zero ends
 * the game. Buttons call AddStat to raise one stat and are then locked for half a second. GameOver
 * refills the static stats because they outlive the scene reload done by Restart.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;
using System.Linq;

public class GameManager : MonoBehaviour
{
    public UiController uc;
    public SpriteController sc;
    public List<Button> buttons = new List<Button>();
    public GameObject gameOverCanvas;
    /// <summary>
    /// Stops the decay loop and a pending unlock, locks the buttons and resets the static stats so
    /// the next run starts full.
    /// </summary>
    private void GameOver()
    {
        // Cancelling the pending UndoBlock keeps a recent click from unlocking the buttons after
        // the game ends.
        CancelInvoke("DoGameCicle");
        CancelInvoke("UndoBlock");
        for(int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = false;
        }
        gameOverCanvas.SetActive(true);
        // Static values survive LoadScene, so without this reset a restarted run would begin at hp
        // 0 and end on its first cycle.
        StaticHolder.stats["hp"] = 100;
        StaticHolder.stats["happiness"] = 100;
        StaticHolder.stats["money"] = 100;
        StaticHolder.stats["pureness"] = 100;
    }

    void Start()
    {
        InvokeRepeating("DoGameCicle", 0f, 1f); 
    }
    public void Restart()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }
    private void UndoBlock()
    {
        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = true;
        }
    }

    public void AddStat(string stat)
    {
        float rand = Random.Range(1f, 10f);
        // Clamps at 100: a stat at 95 plus 7.3 becomes 100, not 102.3; an unknown key throws
        // KeyNotFoundException.
        if (StaticHolder.stats[stat]+rand>100)
        {
            StaticHolder.stats[stat] = 100;
        }
        else
        {
            StaticHolder.stats[stat] += rand;
        }
        
        uc.RedrawSliders();
        sc.ChangeState();

        for (int i = 0; i < buttons.Count; i++)
        {
            buttons[i].interactable = false;
        }
        Invoke("UndoBlock", 0.5f);
    }

    private void DoGameCicle()
    {
        for(int i = 0; i < StaticHolder.stats.Count; i++)
        {
            float rand = Random.Range(1f, 5f);
            string key = StaticHolder.stats.Keys.ElementAt(i);
            // Clamps at 0: money 3 with rand 4.2 becomes 0, which then triggers the happiness
            // penalty below.
            if (StaticHolder.stats[key] - rand < 0)
            {
                StaticHolder.stats[key]=0;
            }
            else
            {
                StaticHolder.stats[key] -= rand;
            }
            // These checks follow the clamp, so each empty stat takes 2 from another: money drains
            // happiness, pureness drains hp, happiness drains pureness. The subtractions are not
            // clamped, which is why the hp check uses <= 0.
            if (key == "money" && StaticHolder.stats[key] == 0)
            {
                StaticHolder.stats["happiness"] -= 2;
            }
            if (key == "pureness" && StaticHolder.stats[key] == 0)
            {
                StaticHolder.stats["hp"] -= 2;
            }
            if (key == "happiness" && StaticHolder.stats[key] == 0)
            {
                StaticHolder.stats["pureness"] -= 2;
            }
        }
        uc.RedrawSliders();
        sc.ChangeState();
        if(StaticHolder.stats["hp"]<=0)
        {
            GameOver();
        }
    }
}
