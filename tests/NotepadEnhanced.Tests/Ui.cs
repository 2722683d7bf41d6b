using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using NotepadEnhanced.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NotepadEnhanced.Tests
{
    /// <summary>
    /// Starts the real MainForm for each test and puts every setting back afterwards.
    /// </summary>
    public abstract class UiTest : IDisposable
    {
        readonly Dictionary<string, object> _saved = Settings.Default.Properties.Cast<SettingsProperty>()
            .ToDictionary(p => p.Name, p => Settings.Default[p.Name]);

        protected readonly MainForm Main;

        protected UiTest()
        {
            // As Program.Main does before it runs the window.
            RecentFileQue.Initialize();
            Main = new MainForm();
            Main.Show();
        }

        public void Dispose()
        {
            // Put back before the window goes, since closing it saves the settings.
            foreach (var saved in _saved)
            {
                Settings.Default[saved.Key] = saved.Value;
            }
            Main.Dispose();
        }

        /// <summary>
        /// Clicks a menu item of MainForm by its field name.
        /// </summary>
        protected void Menu(string item)
        {
            Ui.Field<ToolStripMenuItem>(Main, item).PerformClick();
        }
    }

    public static class Ui
    {
        public static T Field<T>(object owner, string name)
        {
            var type = owner.GetType();
            FieldInfo field;
            while ((field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance)) == null)
            {
                type = type.BaseType;
            }
            return (T) field.GetValue(owner);
        }

        /// <summary>
        /// Checks a CheckBox or RadioButton field, as setting Checked in code does.
        /// </summary>
        public static void Check(object owner, string name)
        {
            var control = Field<ButtonBase>(owner, name);
            control.GetType().GetProperty("Checked").SetValue(control, true);
        }

        /// <summary>
        /// Clicks a control as the mouse does, raising its Click event.
        /// </summary>
        public static void Click(Control control)
        {
            Raise(control, "OnClick");
        }

        /// <summary>
        /// Calls a control's On… method (OnClick, OnMouseEnter) as the mouse does, raising its event.
        /// </summary>
        public static void Raise(Control control, string onMethod)
        {
            typeof(Control).GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Runs open, and acts on the next modal dialog it shows; an exception in act closes the
        /// dialog and is thrown here.
        /// </summary>
        public static void WithDialog(Action open, Action<Form> act)
        {
            Exception error = null;
            OnDialog(dialog =>
            {
                try
                {
                    act(dialog);
                }
                catch (Exception ex)
                {
                    error = ex;
                    dialog.Close();
                }
            });
            open();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Acts on the next modal dialog that opens, once it is shown; disposing the result stops
        /// the wait.
        /// </summary>
        public static IDisposable OnDialog(Action<Form> act)
        {
            var before = Application.OpenForms.Cast<Form>().ToList();
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && !before.Contains(f));
                if (dialog == null)
                {
                    return;
                }
                timer.Dispose();
                act(dialog);
            };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Answers Mono's file dialog with a path, as a user types it and presses Open.
        /// </summary>
        public static void PickFile(Form fileDialog, string path)
        {
            var controls = fileDialog.Controls.Cast<Control>().ToList();
            controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
        }

        /// <summary>
        /// The text of Mono's message box.
        /// </summary>
        public static string MessageText(Form messageBox)
        {
            return Field<string>(messageBox, "msgbox_text");
        }
    }
}
