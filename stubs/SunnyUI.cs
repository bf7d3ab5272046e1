// Stand-in for the SunnyUI control library: each control is the plain Windows Forms one.
using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIForm : Form
    {
        public void ShowWarningDialog(string message) => MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    /// <summary>A form with OK and Cancel at the bottom; OK closes it with DialogResult.OK.</summary>
    public class UIEditForm : UIForm
    {
        protected Button btnOK = new Button { Name = "btnOK", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
        protected Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };

        public UIEditForm()
        {
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 36, Padding = new Padding(6) };
            bottom.Controls.Add(btnOK);
            bottom.Controls.Add(btnCancel);
            Controls.Add(bottom);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }
    }

    public class UITabControl : TabControl { }
    public class UITextBox : TextBox { }
    public class UILabel : Label { }
    public class UISymbolButton : Button { }
    public class UICheckBox : CheckBox { }
    public class UIComboBox : ComboBox { }
    public class UIListBox : ListBox { }
    public class UIDataGridView : DataGridView { }
}
