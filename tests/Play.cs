using UnityEngine;
using UnityEngine.SceneManagement;

// The scripts keep their state in statics, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public const float Frame = 0.02f;

    /// <summary>Builds the scene as example/ does and runs its first frame, with nothing held.</summary>
    public static void Load(string scene)
    {
        Scenes.Register();
        Input.horizontal = 0;
        SceneManager.LoadScene(scene);
        Engine.Step(0);
    }

    public static T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();
}
