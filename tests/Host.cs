using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Gardadex.SerialBus.Communications;
using Gardadex.SerialBus.Controls;

/// <summary>Plays the host tool: shows a control in a form, Init-s it and answers the dialogs it opens.</summary>
static class Host
{
    public static readonly Version Latest = SupportedVersions.ver2_2_1_0;

    public static T Show<T>(T control, SvPacket packet, Version version, params object[] args) where T : SvControl
    {
        Form form = new Form { Width = 900, Height = 700 };
        form.Controls.Add(control);
        form.Show();
        control.Init(packet, version, args);
        Application.DoEvents();
        return control;
    }

    public static TControl Find<TControl>(this Control parent, string name) where TControl : Control
    {
        return (TControl)parent.Controls.Find(name, true).Single();
    }

    public static void Click(this Control parent, string buttonName)
    {
        parent.Find<Button>(buttonName).PerformClick();
        Application.DoEvents();
    }

    /// <summary>Runs the action while answering each modal dialog it opens with the button of the given text,
    /// in turn; returns the texts each dialog showed.</summary>
    public static List<string> Answering(Action action, params string[] buttons)
    {
        var seen = new List<string>();
        var before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal && !before.Contains(f));
            if (dialog == null || seen.Count >= buttons.Length)
                return;
            before.Add(dialog);
            seen.Add(string.Join("|", Texts(dialog)));
            Button button = Buttons(dialog).First(b => b.Text.Replace("&", "") == buttons[seen.Count - 1]);
            button.PerformClick();
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Stop();
        }
        return seen;
    }

    static IEnumerable<Control> All(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

    static IEnumerable<Button> Buttons(Form dialog) => All(dialog).OfType<Button>();

    static IEnumerable<string> Texts(Form dialog) => new[] { dialog.Text }.Concat(All(dialog).Select(c => c.Text)).Where(t => !string.IsNullOrEmpty(t));
}
