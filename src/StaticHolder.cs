/*
 * Shared stat table keyed by name; being static, its values persist across scene reloads.
 */
using System.Collections.Generic;
using UnityEngine;

public static class StaticHolder
{
    public static Dictionary<string, float> stats = new Dictionary<string, float> {
        { "hp", 100 },{ "happiness", 100 },{ "money", 100 },{ "pureness", 100 }
    };
    
}
