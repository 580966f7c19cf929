/*
 * Relays scene UI controls to gameplay: the spawn toggle and enemy dropdown go both into
 * StaticHolder1 and onto the Spawner, and the HP slider shows playerHP.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class GameManager1 : MonoBehaviour
{
    public Spawner spawner;
    public TMP_Dropdown enemySelect;
    public Slider hpBar;

    public Toggle doEnemySpawn;
    public float playerHP;
    public void UpdateDoSpawn()
    {
        StaticHolder1.doSpawn = doEnemySpawn.isOn;
        spawner.doSpawn = StaticHolder1.doSpawn;
    }
    public void UpdateSpawnEnemy()
    {
        // The option text must match a name Spawner checks, such as "Frog".
        StaticHolder1.enemyToSpawn = enemySelect.options[enemySelect.value].text;
        spawner.enemyToSpawn = StaticHolder1.enemyToSpawn;
    }
    public void UpdateHpBar()
    {
        hpBar.value = playerHP;
    }
}
