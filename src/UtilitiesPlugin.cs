/*
 * Static wrappers hand each call, with its string argument, to the matching plugin_ method and
 * return any result unchanged.
 */
using UnityEngine;

public partial class UtilitiesPlugin: MonoBehaviour {
    public static void setRandSeed() {
        plugin_setRandSeed();
    }
    public static void setDefaultName(string inputName) {
        plugin_setDefaultName(inputName);
    }
    /// <summary>
    /// The score travels as a string, so a numeric score must be converted before this call.
    /// </summary>
    public static void updateScoreCounter(string inputScore) {
        plugin_updateScoreCounter(inputScore);
    }
    public static string regExURL() {
        return plugin_regExURL();
    }
}
