using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ವ್ಯಾಕರಣ.Properties;

// The settings are one shared object, and the dialogs run on the test's own thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Helpers
{
    /// <summary>Sets the named settings on and every other one off, without saving.</summary>
    public static void Settings(params string[] on)
    {
        foreach (SettingsProperty property in ವ್ಯಾಕರಣ.Properties.Settings.Default.Properties)
            ವ್ಯಾಕರಣ.Properties.Settings.Default[property.Name] = on.Contains(property.Name);
    }

    /// <summary>Answers the next dialog of type T that opens, as a user would, from a timer on this thread.</summary>
    public static void Answer<T>(Action<T> answer) where T : Form
    {
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (sender, e) =>
        {
            T form = Application.OpenForms.OfType<T>().FirstOrDefault();
            if (form == null)
                return;
            timer.Dispose();
            answer(form);
        };
        timer.Start();
    }

    public static void Click(Form form, string button)
    {
        ((Button)form.Controls[button]).PerformClick();
    }

    public static void SetValue(Form form, string numericUpDown, decimal value)
    {
        ((NumericUpDown)form.Controls[numericUpDown]).Value = value;
    }
}
