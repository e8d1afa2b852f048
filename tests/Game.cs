using UnityEngine;
using Xunit;

// The scripts share statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The scene that example/ builds, started with PlayerPrefs reset, and the host's commands.
/// </summary>
static class Game
{
    public static void Start()
    {
        PlayerPrefs.DeleteAll();
        Host.Start();
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            Host.Run(command);
        }
    }

    /// <summary>
    /// The active object of that name, or null.
    /// </summary>
    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    /// <summary>
    /// Dies, then skips the one-more-try panel to the results.
    /// </summary>
    public static void ToResults()
    {
        Run("hit", "wait 1.5", "click replay", "wait 0.1");
    }
}
