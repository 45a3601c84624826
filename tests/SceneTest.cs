using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's state is static, as Unity's is, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a new, empty scene and empty PlayerPrefs.
/// </summary>
public abstract class SceneTest
{
    // The region run clocks in Achievements_Manager's order, and the key prefix of each one's times.
    protected static readonly Type[] Clocks =
    {
        typeof(North_Africa), typeof(West_Africa), typeof(Central_Africa), typeof(East_Africa), typeof(South_Africa),
        typeof(NorthAmerica), typeof(CentralAmerica), typeof(South_America), typeof(Central_Europe), typeof(East_Europe),
        typeof(South_Europe), typeof(North_Europe), typeof(West_Europe), typeof(Central_Asia), typeof(East_Asia),
        typeof(South_Asia), typeof(North_Asia), typeof(West_Asia), typeof(South_East_Asia), typeof(Regions_Australia),
        typeof(Oceania_Australia),
    };

    protected static readonly string[] Prefixes =
    {
        "s", "AfW", "AfC", "AfE", "AfS", "AmN", "AmC", "AmS", "EC", "EE", "ES", "EN", "EW", "AC", "AE", "AS", "AN", "AW", "ASE", "Au", "Oc",
    };

    protected SceneTest()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        PlayerLoop.NewScene();
        PlayerPrefs.DeleteAll();
    }

    protected static T Add<T>(string name) where T : Component => new GameObject(name).AddComponent<T>();

    protected static GameObject Hidden(string name)
    {
        var gameObject = new GameObject(name);
        gameObject.SetActive(false);
        return gameObject;
    }

    /// <summary>
    /// Runs frames of 0.05 s until the given time has passed.
    /// </summary>
    protected static void Run(float seconds)
    {
        for (int frame = 0; frame < Math.Round(seconds / 0.05f); frame++)
        {
            PlayerLoop.RunFrame(0.05f);
        }
    }

    /// <summary>
    /// What the action writes to standard output and standard error.
    /// </summary>
    protected static string Logged(Action action)
    {
        var output = Console.Out;
        var error = Console.Error;
        var log = new StringWriter();
        Console.SetOut(log);
        Console.SetError(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
            Console.SetError(error);
        }
        return log.ToString();
    }
}
