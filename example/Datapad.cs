// The host's part: loads the plug-in, runs the datapad's Update and types standard input into it.
#:project ../src
#:property PublishAot=false
using HarmonyLib;
using TMPro;
using UI.Components;

var plugin = Traverse.Create(new EditDataPadFix.Plugin());
var datapad = Traverse.Create(new DatapadUI());
plugin.Method("Awake").GetValue();
datapad.Method("Update").GetValue();
var field = datapad.Field<TMP_InputField>("_inputField").Value;
foreach (var ch in Console.ReadLine() ?? "")
{
    var text = field.text;
    var pos = text.Length;
    field.inputValidator.Validate(ref text, ref pos, ch);
    field.text = text;
}
Console.WriteLine(field.text);
plugin.Method("OnDestroy").GetValue();
