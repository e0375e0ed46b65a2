/*
 * Checks that once the plug-in's Awake has run, each datapad Update leaves one validator on the
 * input field, and the same one on later updates. That validator accepts characters until 600
 * visible ones are reached, ignoring rich-text tags. After OnDestroy, a new datapad's Update
 * leaves no validator.
 */
using EditDataPadFix;
using HarmonyLib;
using TMPro;
using UI.Components;
using Xunit;

public class PluginTests
{
    // Calls a private method by name, as the host does.
    static void Call(object target, string name) => Traverse.Create(target).Method(name).GetValue();

    static TMP_InputValidator Update(DatapadUI datapad)
    {
        Call(datapad, "Update");
        return Traverse.Create(datapad).Field<TMP_InputField>("_inputField").Value.inputValidator;
    }

    [Fact]
    public void DatapadTakes600VisibleCharactersUntilOnDestroy()
    {
        var plugin = new Plugin();
        Call(plugin, "Awake");
        try
        {
            var datapad = new DatapadUI();
            var validator = Update(datapad);
            Assert.Same(validator, Update(datapad));
            // The tag adds three characters but nothing visible, so the 599 'a's leave room for
            // one more character: 'x' makes 600, and 'y' is refused with '\0' without changing the
            // text.
            var typed = "<b>" + new string('a', 599);
            var text = typed;
            var pos = text.Length;
            Assert.Equal('x', validator.Validate(ref text, ref pos, 'x'));
            Assert.Equal('\0', validator.Validate(ref text, ref pos, 'y'));
            Assert.Equal(typed + "x", text);
        }
        finally
        {
            Call(plugin, "OnDestroy");
        }
        // The stub's Update is empty, so a null validator shows that nothing still runs after
        // Update once the plug-in is destroyed.
        Assert.Null(Update(new DatapadUI()));
    }
}
