/*
 * Holds a player name and a score string in static fields, each written by its setter, and joins
 * them into a name and score query string; the seed setter seeds Unity's random generator from the
 * system tick count.
 */
using System;
using UnityEngine;

public partial class UtilitiesPlugin: MonoBehaviour {
    private static string defaultName = "";
    private static string scoreCounter = "0";

    private static void plugin_setRandSeed() {
        UnityEngine.Random.seed = Environment.TickCount;
    }
    private static void plugin_setDefaultName(string inputName) {
        defaultName = inputName;
    }
    private static void plugin_updateScoreCounter(string inputScore) {
        scoreCounter = inputScore;
    }
    /// <summary>
    /// The query string that the score server's deobfuscate101.rb reads.
    /// </summary>
    private static string plugin_regExURL() {
        // Only the name is escaped; the score goes in as stored, which is "0" until the score
        // setter runs.
        return "name=" + Uri.EscapeDataString(defaultName) + "&score=" + scoreCounter;
    }
}
