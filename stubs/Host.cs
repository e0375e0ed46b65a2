// Plain stand-in for the host (BepInEx, TextMesh Pro, the game); adds HarmonyX's calls to Lib.Harmony.
using System;
using System.Text.RegularExpressions;
using TMPro;

namespace BepInEx
{
    public class BepInPlugin : Attribute
    {
        public BepInPlugin(string guid, string name, string version) { }
    }

    public class BaseUnityPlugin
    {
        protected Logging.ManualLogSource Logger = new();
    }
}

namespace BepInEx.Logging
{
    public class ManualLogSource
    {
        /// <summary>
        /// This stub writes the bare message to standard output, while BepInEx passes it to its log
        /// listeners along with the log level and source name.
        /// </summary>
        public void LogInfo(object data) => Console.WriteLine(data);
    }
}

namespace TMPro
{
    public abstract class TMP_InputValidator
    {
        public abstract char Validate(ref string text, ref int pos, char ch);
    }

    public class TMP_InputField
    {
        public TMP_InputValidator inputValidator;
        public string text = "";
    }
}

namespace Travellers.UI.Utility
{
    public static class StringFormatHelper
    {
        public static string RemoveRichText(string text) => Regex.Replace(text, "<[^>]*>", "");
    }
}

namespace UI.Components
{
    public class DatapadInputValidator : TMP_InputValidator
    {
        public int MaxCharacters;

        public override char Validate(ref string text, ref int pos, char ch)
        {
            text = text.Insert(pos++, ch.ToString());
            return ch;
        }
    }

    public class DatapadUI
    {
        TMP_InputField _inputField = new();

        void Update() { }
    }
}

namespace ProdigalExtensions { }
namespace ProdigalTech { }
namespace UI.Map.Missions.EmergencyBeacons { }
namespace UI.Map.Components { }
namespace UI.ExtractionSystemUI { }
namespace Travellers.UI.DataPadChatbotService { }

namespace HarmonyLib
{
    public static class HarmonyX
    {
        extension(Harmony harmony)
        {
            public static Harmony CreateAndPatchAll(Type type)
            {
                var created = new Harmony(type.FullName);
                created.CreateClassProcessor(type).Patch();
                return created;
            }

            public void UnpatchSelf() => harmony.UnpatchAll(harmony.Id);
        }
    }
}
