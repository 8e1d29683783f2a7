// Stand-in for the DevExpress WinForms controls: plain WinForms controls under the names the
// program uses, with only the members it calls. Not DevExpress.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form { }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SimpleButton : Button { }

    public class TextEdit : TextBox { }

    public class SpinEdit : NumericUpDown { }

    public class ListBoxControl : ListBox { }

    public class ComboBoxEdit : ComboBox
    {
        // DevExpress keeps the items under Properties; here they are the ComboBox's own.
        public ComboBoxEdit Properties { get { return this; } }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public class RadioGroupItem
    {
        private readonly string description;

        public RadioGroupItem(object value, string description)
        {
            this.description = description;
        }

        public override string ToString() { return description; }
    }
}
