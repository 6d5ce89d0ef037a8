/*
 * Tests the settings round trip through the configuration file, the window's startup state, its
 * clipboard handling and the converter's exact output. ProgramTests share the AppProperties
 * singleton and the real file, and they call the protected WndProc through reflection with a
 * WM_DRAWCLIPBOARD message. EnumConverterTests call Convert directly with chosen settings.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace EnumToString.Tests
{
    // The tests that share AppProperties.Instance, in one class so that they don't run in parallel
    public class ProgramTests
    {
        static readonly string _ConfigurationFile;

        /// <summary>
        /// Runs once before any test in the class. The variable must be set before the path below
        /// is built, because on Unix ApplicationData resolves through XDG_CONFIG_HOME.
        /// </summary>
        static ProgramTests()
        {
            // Keeps the user's own settings out of the tests' way
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Path.GetTempPath(), "EnumToString.Tests"));
            _ConfigurationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "EnumToString", "EnumToString.xml");
        }

        [Fact]
        public void LoadWritesDefaultsAndSavedSettingsComeBack()
        {
            AppProperties app = AppProperties.Instance;
            // With no file, Load has to write one with the defaults, which the assertion then
            // reads back.
            File.Delete(_ConfigurationFile);
            app.Settings = new GeneralSettings();
            app.Load();
            Assert.Contains("<UnknownEnumText>return \"UNKNOWN_ENUM_VALUE\"</UnknownEnumText>", File.ReadAllText(_ConfigurationFile));

            app.Settings.GenerateIfElse = true;
            app.Save();
            // Fresh defaults before Load prove that GenerateIfElse came from the saved file and
            // not from the object still in memory.
            app.Settings = new GeneralSettings();
            app.Load();
            Assert.True(app.Settings.GenerateIfElse);
        }

        [Fact]
        public void WindowStartsMinimizedWhenSettingsSaySo()
        {
            AppProperties app = AppProperties.Instance;
            app.Settings = new GeneralSettings { RunAppMinimized = true };
            app.Save();
            // Fresh defaults leave the loaded file as the only source of RunAppMinimized.
            app.Settings = new GeneralSettings();
            // As Program.Main does, short of running the window: Mono's X11 drops the state when it shows it
            app.Load();
            using (MainForm form = new MainForm())
                Assert.Equal(FormWindowState.Minimized, form.WindowState);
        }

        [Fact]
        public void CopiedEnumIsReplacedByItsFunction()
        {
            AppProperties.Instance.Settings = new GeneralSettings();
            using (MainForm form = new MainForm())
            {
                // Reading form.Handle creates the window handle. The message is wrapped in an
                // array because Invoke passes the ref Message through it.
                object[] message = { Message.Create(form.Handle, MainForm.WM_DRAWCLIPBOARD, IntPtr.Zero, IntPtr.Zero) };
                MethodInfo wndProc = typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
                Clipboard.SetText("enum Color { Red }");
                wndProc.Invoke(form, message);
                // The enum on the clipboard has been replaced by the switch function that the
                // default settings produce.
                Assert.StartsWith("string ColorToString(Color value)", Clipboard.GetText());

                Clipboard.SetText("Plain text");
                wndProc.Invoke(form, message);
                // Convert returns null for text without an enum, so the clipboard is left
                // untouched.
                Assert.Equal("Plain text", Clipboard.GetText());
            }
        }
    }

    public class EnumConverterTests
    {
        [Fact]
        public void DefaultSettingsGiveTheSwitch()
        {
            // This input holds a line comment, an initializer and a block comment before Blue.
            // After stripping, the members are Red, Green and Blue in that order.
            string text = "public enum Color\n{\n    Red,        // the first\n    Green = 5,\n    /* last */ Blue\n}";
            Assert.Equal(@"string ColorToString(Color value)
{
    switch (value)
    {
        case Color.Red:
            return ""Red"";
        case Color.Green:
            return ""Green"";
        case Color.Blue:
            return ""Blue"";
        default:
            return ""UNKNOWN_ENUM_VALUE"";
    }
}", EnumConverter.Convert(text, new GeneralSettings()), ignoreLineEndingDifferences: true);
        }

        [Fact]
        public void IfElseEndsWithUnknownEnumText()
        {
            GeneralSettings settings = new GeneralSettings { GenerateSwitch = false, GenerateIfElse = true, UnknownEnumText = "return null" };
            // Switch is turned off, and the input has a base type, an initializer and a trailing
            // comma. The output is a two-member if/else chain that ends with "return null;".
            Assert.Equal(@"string SizeToString(Size value)
{
    if (value == Size.Small)
        return ""Small"";
    else if (value == Size.Large)
        return ""Large"";
    else
        return null;
}", EnumConverter.Convert("enum Size : byte { Small, Large = 2, }", settings), ignoreLineEndingDifferences: true);
        }

        [Fact]
        public void TextWithoutEnumGivesNull()
        {
            // Without the enum keyword the regular expression finds no match, so Convert returns
            // null.
            Assert.Null(EnumConverter.Convert("Copy an enum here.", new GeneralSettings()));
        }
    }
}
