using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one UI thread's worth of state under Mono: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary> Drives a game's Form1 as its timer and keys do, through its private members, and answers its modal dialogs. </summary>
static class Drive
{
    const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

    public static List<T> Of<T>(Form form) => form.Controls.OfType<T>().ToList();

    public static void Tick(Form form) => Call(form, "tmr_Game_Tick", EventArgs.Empty);

    public static void Key(Form form, Keys key) => Call(form, "Form1_KeyDown", new KeyEventArgs(key));

    static void Call(Form form, string handler, EventArgs e) =>
        form.GetType().GetMethod(handler, Private).Invoke(form, new object[] { form, e });

    public static object Get(Form form, string field) => form.GetType().GetField(field, Private).GetValue(form);

    public static void Set(Form form, string property, object value) =>
        form.GetType().GetProperty(property, Private).SetValue(form, value);

    /// <summary> Answers the next modal dialog with the given result; the returned function gives its caption. </summary>
    public static Func<string> Answer(DialogResult result)
    {
        string caption = null;
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
            if (dialog == null) return;
            timer.Dispose();
            caption = dialog.Text;
            dialog.DialogResult = result;
        };
        timer.Start();
        return () => caption;
    }
}
