using UnityEngine;
using TMPro;

public class hp : MonoBehaviour
{
    int health;
    int speed;
    int time;
    public TMP_InputField timeField;
    public TMP_InputField speedField;
    public TMP_InputField hpField;
    public TMP_Text timeText;
    public TMP_Text hpText;
    public TMP_Text speedText;
    public void UpdateValues()
    {
        // Convert.ToInt32 throws on text that is not an integer; all three are read before any is
        // kept, so the values, statics and display are then left unchanged.
        (time, health, speed) = (System.Convert.ToInt32(timeField.text), System.Convert.ToInt32(hpField.text),
            System.Convert.ToInt32(speedField.text));
        // Values are kept in statics so a later Start in another scene shows the same numbers.
        StaticHolder1.hp = health;
        StaticHolder1.time = time;
        StaticHolder1.speed = speed;
        RedrawValues();
    }
    public void RedrawValues()
    {
        timeText.text = "time : " + time.ToString();
        hpText.text = "HP : " + health.ToString();
        speedText.text = "speed : " + speed.ToString();
    }

    void Start()
    {
        // Reads back what UpdateValues last stored; before that, all three are 0.
        health = StaticHolder1.hp;
        time = StaticHolder1.time;
        speed = StaticHolder1.speed;
        RedrawValues();
    }

    void Update()
    {

    }
}
