// Stand-in for Sunny.UI (SunnyUI), the control library that the forms use, which no registry here serves:
// each control is the Windows Forms control it is named after, with only the members that the project calls.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        /// <summary>Shows the message in a window of its own that does not block the caller.</summary>
        public void ShowSuccessDialog(string message, bool showMask)
        {
            var dialog = new Form { Text = Text, Width = 360, Height = 140 };
            dialog.Controls.Add(new Label { Text = message, Dock = DockStyle.Fill });
            dialog.Show(this);
        }
    }

    public class UIEditForm : UIForm { }
    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UIProcessBar : ProgressBar { }

    /// <summary>One shared instance of T, the configuration that the program reads.</summary>
    public class BaseConfig<T> where T : BaseConfig<T>, new()
    {
        public static T Current { get; } = new T();
    }
}
