using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;

/// <summary>Plays the host tool: shows a control in a form, Init-s it and answers the dialogs it opens.</summary>
static class Host
{
    /// <summary>
    /// Every test runs against this firmware version unless it is testing an older one.
    /// </summary>
    public static readonly Version Latest = SupportedVersions.ver2_2_1_0;

    /// <summary>
    /// The control is in the form before Init, so FindForm works from inside it. DoEvents lets the
    /// shown form's pending messages run before the test reads it.
    /// </summary>
    public static T Show<T>(T control, SvPacket packet, Version version, params object[] args) where T : SvControl
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        control.Init(packet, version, args);
        form.Show();
        Application.DoEvents();
        return control;
    }

    public static TControl Find<TControl>(this Control parent, string name) where TControl : Control
    {
        // The search includes nested children, and Single throws unless exactly one control has
        // the name.
        return (TControl)parent.Controls.Find(name, true).Single();
    }

    public static void Press(this Control parent, string buttonName)
    {
        parent.Find<Button>(buttonName).PerformClick();
        Application.DoEvents();
    }

    /// <summary>Types over the text of a box as a user does.</summary>
    public static void Type(this TextBox box, string text)
    {
        // Modified is set as a keystroke would set it, and pasting over the full selection
        // replaces the whole text.
        box.Modified = true;
        box.SelectAll();
        box.Paste(text);
        Application.DoEvents();
    }

    /// <summary>Polls once with the target lost, so that a toggled output's write fails, then once with it back.</summary>
    public static void PollLostThenBack(SvControl control, SvPacket target)
    {
        // The first poll's write fails, so the second shows whether the toggle was kept and
        // retried.
        target.Connected = false;
        control.UpdateControl();
        target.Connected = true;
        control.UpdateControl();
    }

    /// <summary>Checks or unchecks a box as a click does.</summary>
    public static void Check(this Control parent, string boxName, bool check = true)
    {
        parent.Find<CheckBox>(boxName).Checked = check;
        Application.DoEvents();
    }

    /// <summary>Runs the action while answering each modal dialog it opens, in turn: a string clicks the button of that
    /// text, an Action&lt;Form&gt; works the dialog and then closes it. Returns the texts each dialog showed.</summary>
    public static List<string> Answering(Action action, params object[] answers)
    {
        var seen = new List<string>();
        // Forms open before the action are never answered.
        var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        // This is a Windows Forms timer, so Tick runs on the UI thread inside the modal dialog's
        // loop and can reach the dialog while ShowDialog blocks the action.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
            if (dialog == null)
                return;
            // The dialog is marked at once, so a later tick never answers it twice while it
            // closes.
            before.Add(dialog);
            try
            {
                // A dialog beyond the answers is recorded and closed rather than left open, so the
                // test fails on its asserts instead of hanging.
                if (seen.Count >= answers.Length)
                    throw new InvalidOperationException("unexpected dialog " + string.Join("|", Texts(dialog)));
                seen.Add(string.Join("|", Texts(dialog)));
                // Mono's file dialog opens in the folder it last used: name the file in the current one.
                foreach (ComboBox fileName in All(dialog).OfType<ComboBox>().Where(c => c.Text.StartsWith("EEpromSettings")))
                    fileName.Text = Path.Combine(Environment.CurrentDirectory, fileName.Text);
                if (answers[seen.Count - 1] is Action<Form> work)
                {
                    work(dialog);
                    dialog.Close();
                }
                else
                    Buttons(dialog).First(b => b.Text.Replace("&", "") == (string)answers[seen.Count - 1]).PerformClick();
            }
            catch (Exception ex)
            {
                // A missing button also ends up here, because First throws.
                seen.Add(ex.ToString());
                dialog.Close();
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            // The timer stops even if the action throws, so it never answers dialogs from a later
            // test.
            timer.Stop();
        }
        return seen;
    }

    /// <summary>
    /// Walks the tree depth first, putting each parent before its children.
    /// </summary>
    static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    static IEnumerable<Button> Buttons(Form dialog) => All(dialog).OfType<Button>();

    // Mono's message box paints its text, which it keeps in a field of its own.
    static IEnumerable<string> Texts(Form dialog) => new[] { dialog.Text }
        .Concat(dialog.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.FieldType == typeof(string)).Select(f => (string)f.GetValue(dialog)))
        .Concat(All(dialog).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t));
}
