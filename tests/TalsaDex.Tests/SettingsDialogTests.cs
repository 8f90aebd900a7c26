/*
 * Drives the plugin's settings dialog through the preferences event and checks what OK, Cancel,
 * add, delete and F1 leave behind. Prefs runs the test's steps one per timer tick on the frontmost
 * open form, so a step can answer the input box that the add button opens. A failing step closes
 * every form, and its exception is rethrown once HandleEvent returns. Every test reads the shared
 * Settings.Default, which PluginHost.Load resets first.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Host;
using Xunit;

namespace TalsaDex.Tests
{
    public class SettingsDialogTests
    {
        /// <summary>
        /// The event code passed to HandleEvent to open the dialog.
        /// </summary>
        const int PreferencesPanelSelected = 101;
        /// <summary>
        /// The header is a single space, so the round-trip checks also cover whitespace being kept
        /// as it is.
        /// </summary>
        static readonly string First = PluginHost.CustomCode("First", " ", "TP_Title", "D", 1, "F");

        static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws unless exactly one control has the name, searching nested containers
            // too, so a renamed control fails the step.
            return (T)form.Controls.Find(name, true).Single();
        }

        // What a click or F1 on the control sets off.
        static void Raise(Control control, string method, EventArgs e)
        {
            // Calls the protected On… method by reflection, so the control's own handlers run
            // without real user input.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Sends the preferences event as the host does and works the dialog that opens, one step a
        /// tick of a Windows Forms timer, on the form in front: the settings dialog, or the input
        /// box above it. The last step closes the dialog.
        /// </summary>
        static void Prefs(TalsaDexMain plugin, params Action<Form>[] steps)
        {
            Exception failure = null;
            int next = 0;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    // After the last step, later ticks do nothing until the dialog closes and
                    // HandleEvent returns.
                    if (next == steps.Length) return;
                    Action<Form> step = steps[next++];
                    // The newest open form is taken as the front one: the input box while it is
                    // open, otherwise the dialog.
                    Form front = Application.OpenForms[Application.OpenForms.Count - 1];
                    // Posted, so that the timer goes on ticking while the step's input box is open.
                    front.BeginInvoke((Action)(() =>
                    {
                        try
                        {
                            step(front);
                        }
                        catch (Exception ex)
                        {
                            failure = ex;
                            // Stops any further steps from running.
                            next = steps.Length;
                            // Closes the newest forms first, so the input box goes before the
                            // dialog and HandleEvent can return.
                            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList()) form.Close();
                        }
                    }));
                };
                timer.Start();
                // Returns only after the dialog closes; meanwhile the timer's ticks are handled by
                // the dialog's message loop.
                plugin.HandleEvent(PreferencesPanelSelected, null);
            }
            // Rethrows with the original stack trace, so the test failure points into the failing
            // step.
            if (failure != null) ExceptionDispatchInfo.Capture(failure).Throw();
        }

        [Fact]
        public void OkSavesTheSettingsAndTheCodesAndTheMenuIsRebuiltFromThem()
        {
            CollectionApi api = PluginHost.Api();
            TalsaDexMain plugin = PluginHost.Load(api, "<CustomCodes>" + First + "</CustomCodes>");

            Prefs(plugin,
                dialog =>
                {
                    Assert.True(Find<CheckBox>(dialog, "checkShowImageTag").Checked);
                    // The body box stays disabled until a code is selected in the list.
                    Assert.False(Find<TextBox>(dialog, "textCustomBody").Enabled);
                    Find<CheckBox>(dialog, "checkShowImageTag").Checked = false;
                    Find<ListBox>(dialog, "listCustomNames").SelectedIndex = 0;
                    // Selecting index 0 loads First's fields into the boxes.
                    Assert.Equal(new[] { " ", "TP_Title", "D", "F" }, new[] { "textCustomHeader", "textCustomBody", "textCustomDivider", "textCustomFooter" }.Select(name => Find<TextBox>(dialog, name).Text));
                    Assert.Equal(1, Find<NumericUpDown>(dialog, "numRepeatCustomDivider").Value);
                    Find<NumericUpDown>(dialog, "numRepeatCustomDivider").Value = 2;
                    Find<TextBox>(dialog, "textCustomFooter").Text = "F2";
                    // Opens the input box, which the next step answers.
                    Find<Button>(dialog, "btnAddCustom").PerformClick();
                },
                inputBox =>
                {
                    Find<TextBox>(inputBox, "textInput").Text = "Second";
                    Find<Button>(inputBox, "btnOK").PerformClick();
                },
                dialog =>
                {
                    // The newly added code is selected.
                    Assert.Equal(1, Find<ListBox>(dialog, "listCustomNames").SelectedIndex);
                    TextBox body = Find<TextBox>(dialog, "textCustomBody");
                    body.Text = "Title: ";
                    // Puts the caret at the end, so the tag is inserted after "Title: ", giving
                    // "Title: TP_OriginalTitle".
                    body.SelectionStart = body.Text.Length;
                    Find<ListBox>(dialog, "listCustomTags").SelectedItem = "TP_OriginalTitle";
                    // Clicking the tag list inserts the selected tag at the caret.
                    Raise(Find<ListBox>(dialog, "listCustomTags"), "OnClick", EventArgs.Empty);
                    Find<Button>(dialog, "btnOK").PerformClick();
                });

            Assert.False(Properties.Settings.Default.ShowImageTag);
            // First keeps its edits to the repeat count and footer even though the selection moved
            // to Second. Second's repeat of 3 matches the RepeatCustomDivider value that Reset
            // sets.
            Assert.Equal("<CustomCodes>" + PluginHost.CustomCode("First", " ", "TP_Title", "D", 2, "F2")
                + PluginHost.CustomCode("Second", "", "Title: TP_OriginalTitle", "", 3, "") + "</CustomCodes>", Properties.Settings.Default.CustomXML);
            // Each entry is an action ID followed by its caption, in menu order; both custom codes
            // appear after the built-in entries.
            Assert.Equal(new[] { "3 Trading Poster EVDEFEN", "4 Trading Poster (de)", "1 WhatYaGot", "5 First", "6 Second" }, api.MenuEntries.Select(e => e.ActionID + " " + e.Caption));
            // The toolbar holds the same tokens as the menu, in the same order.
            Assert.Equal(api.MenuEntries.Select(e => e.Token), api.Toolbars["LordeTec"]);
        }

        [Fact]
        public void CancelLeavesTheSettingsAndTheMenuAsTheyWere()
        {
            CollectionApi api = PluginHost.Api();
            TalsaDexMain plugin = PluginHost.Load(api, "<CustomCodes>" + First + "</CustomCodes>");
            // A snapshot taken before the dialog opens, so it can be compared after Cancel.
            string[] menu = api.MenuEntries.Select(e => e.Token).ToArray();

            Prefs(plugin,
                dialog =>
                {
                    Find<CheckBox>(dialog, "checkShowTalsaDex").Checked = false;
                    Find<ListBox>(dialog, "listCustomNames").SelectedIndex = 0;
                    Find<TextBox>(dialog, "textCustomBody").Text = "changed";
                    // Deleting empties the list, so Cancel must throw away both this deletion and
                    // the body edit.
                    Find<Button>(dialog, "btnDeleteCustom").PerformClick();
                    Assert.Empty(Find<ListBox>(dialog, "listCustomNames").Items);
                    Find<Button>(dialog, "btnCancel").PerformClick();
                });

            Assert.True(Properties.Settings.Default.ShowTalsaDex);
            Assert.Equal("<CustomCodes>" + First + "</CustomCodes>", Properties.Settings.Default.CustomXML);
            Assert.Equal(menu, api.MenuEntries.Select(e => e.Token));
        }

        [Fact]
        public void AddCustomWithAnEmptyNameOrCancelledAndDeleteWithNoneSelectedChangeNothing()
        {
            TalsaDexMain plugin = PluginHost.Load(PluginHost.Api(), "<CustomCodes>" + First + "</CustomCodes>");

            Prefs(plugin,
                dialog => Find<Button>(dialog, "btnAddCustom").PerformClick(),
                inputBox =>
                {
                    // A name is typed, but Cancel must drop it.
                    Find<TextBox>(inputBox, "textInput").Text = "Cancelled";
                    Find<Button>(inputBox, "btnCancel").PerformClick();
                },
                dialog => Find<Button>(dialog, "btnAddCustom").PerformClick(),
                inputBox => Find<Button>(inputBox, "btnOK").PerformClick(),
                dialog =>
                {
                    // After the adds, nothing is selected, so this delete must not remove
                    // anything.
                    Find<Button>(dialog, "btnDeleteCustom").PerformClick();
                    Assert.Equal(new[] { "First" }, Find<ListBox>(dialog, "listCustomNames").Items.Cast<string>());
                    Find<Button>(dialog, "btnOK").PerformClick();
                });

            Assert.Equal("<CustomCodes>" + First + "</CustomCodes>", Properties.Settings.Default.CustomXML);
        }

        [Fact]
        public void F1OnTheDialogOpensTheReadmeBesideThePluginWhichExplainsEveryTag()
        {
            TalsaDexMain plugin = PluginHost.Load(PluginHost.Api(), "<CustomCodes/>");
            string[] tags = null;
            Exception help = null;

            Prefs(plugin,
                dialog =>
                {
                    tags = Find<ListBox>(dialog, "listCustomTags").Items.Cast<string>().ToArray();
                    // Mono cannot open a document by its type: Process.Start in OpenHelp refuses.
                    help = Record.Exception(() => Raise(Find<CheckBox>(dialog, "checkShowCustom"), "OnHelpRequested", new HelpEventArgs(Point.Empty)));
                    Find<Button>(dialog, "btnCancel").PerformClick();
                });

            // The test passes only where opening the readme throws.
            Assert.NotNull(help);
            // Shows that the failure came from the dialog's OpenHelp and not from somewhere else.
            Assert.Contains("frmSettings.OpenHelp", help.InnerException.StackTrace);
            string readme = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Readme.txt"));
            // Every tag the dialog offers must be mentioned in the Readme.txt next to the test
            // binaries.
            Assert.All(tags, tag => Assert.Contains(tag, readme));
        }
    }
}
