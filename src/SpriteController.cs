/*
 * Chooses the player portrait from StaticHolder.stats. The checks run in priority order and the
 * first match wins, so sickness outranks any happiness level.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.SceneManagement;

public class SpriteController : MonoBehaviour
{
    public Image playerImage;
    public Sprite gameOverSprite;
    public Sprite normalSprite;
    public Sprite happySprite;
    public Sprite sadSprite;
    public Sprite sickSprite;
    public Sprite wealthySprite;

    public void ChangeState()
    {
        if (StaticHolder.stats["hp"] <= 0)
        {
            playerImage.sprite = gameOverSprite;
            return;
        }
        if (StaticHolder.stats["hp"] <= 20 || StaticHolder.stats["pureness"] <= 50)
        {
            playerImage.sprite = sickSprite;
            return;
        }
        if (StaticHolder.stats["happiness"] < 25)
        {
            playerImage.sprite = sadSprite;
            return;
        }
        // Happiness 30 with hp 60 and pureness 70 shows the normal sprite.
        if (StaticHolder.stats["happiness"] < 50)
        {
            playerImage.sprite = normalSprite;
            return;
        }
        if (StaticHolder.stats["happiness"] < 75)
        {
            playerImage.sprite = happySprite;
            return;
        }
        // Happiness of 75 or more with money at most 50 matches nothing: hp 60, pureness 80,
        // happiness 90 and money 40 leave the previous sprite shown.
        if (StaticHolder.stats["happiness"] >= 75 && StaticHolder.stats["money"] > 50)
        {
            playerImage.sprite = wealthySprite;
            return;
        }
    }
}
