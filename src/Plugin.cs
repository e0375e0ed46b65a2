/*
 * Limits datapad text entry through Harmony prefixes: DatapadUI.Update gives the input field a
 * 600-character DatapadInputValidator when it has none, and that validator's Validate rejects
 * characters once the visible text reaches the limit.
 */
using BepInEx;
using HarmonyLib;
using BepInEx.Logging;
using ProdigalExtensions;
using ProdigalTech;
using UI.Components;
using TMPro;
using UI.Map.Missions.EmergencyBeacons;
using UI.Map.Components;
using UI.ExtractionSystemUI;
using Travellers.UI.DataPadChatbotService;
using Travellers.UI.Utility;

namespace EditDataPadFix
{
    public static class MyPluginInfo
    {
        public const string PLUGIN_GUID = "EditDataPadFix";
        public const string PLUGIN_NAME = "EditDataPadFix";
        public const string PLUGIN_VERSION = "1.0.2";
    }

    [BepInPlugin(MyPluginInfo.PLUGIN_GUID, MyPluginInfo.PLUGIN_NAME, MyPluginInfo.PLUGIN_VERSION)]

    public class Plugin : BaseUnityPlugin
    {
        internal static ManualLogSource Logger;
        internal static Harmony harmonyInstance;

        private void Awake()
        {
            Logger = base.Logger;
            Logger.LogInfo($"Plugin {MyPluginInfo.PLUGIN_GUID} is loaded!");
            // CreateAndPatchAll applies both HarmonyPatch prefixes declared in Plugin; the
            // instance is kept so OnDestroy can remove them.
            harmonyInstance = Harmony.CreateAndPatchAll(typeof(EditDataPadFix.Plugin));
        }

        void OnDestroy()
        {
            harmonyInstance?.UnpatchSelf();
        }



        [HarmonyPatch(typeof(DatapadUI), "Update"), HarmonyPrefix]
        public static void DatapadUI_Update(TMP_InputField ____inputField)
        {
            // This runs every frame, so a validator is created only once, and one that is already
            // set is kept.
            if (____inputField.inputValidator == null)
            {
                ____inputField.inputValidator = new DatapadInputValidator
                {
                    MaxCharacters = 600
                };
            }
        }
        [HarmonyPatch(typeof(DatapadInputValidator), "Validate"), HarmonyPrefix]
        public static bool DatapadInputValidator_Validate(DatapadInputValidator __instance, string text, ref char __result)
        {
            // Rich-text tags are not counted: text showing 599 characters lets the original
            // Validate run, while 600 falls through to rejection.
            if (StringFormatHelper.RemoveRichText(text).Length < __instance.MaxCharacters)
            {
                return true;
            }
            // The '\0' result rejects the typed character, and returning false skips the original.
            __result = '\0';
            return false;
        }
    }
}
