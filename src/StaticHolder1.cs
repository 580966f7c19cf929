/*
 * Static values shared across scripts and scenes: settings, the spawn choice and the player's
 * latest position.
 */
using UnityEngine;

public class StaticHolder1
    {
    public static int hp = 0;
    public static int time = 0;
    public static int speed = 0;
    public static string enemyToSpawn = "";
    public static bool doSpawn = false;
    public static float HP = 100;
    public static Vector3 PlayerPos;
}
