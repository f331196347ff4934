using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors.DateTimeAdv;

namespace E00_Control
{
    public class his_LabelX : LabelX
    {
        public his_LabelX(IContainer container)
        {
            container.Add(this);
        }

        /// <summary>Marks the field beside the label as required.</summary>
        public bool IsNotNull { get; set; }
    }

    public class his_TextboxX : TextBoxX
    {
    }

    public class his_ButtonX2 : ButtonX
    {
    }

    public class his_DateTimeInput : DateTimeInput
    {
    }

    public class his_ComboboxX : ComboBoxEx
    {
    }

    /// <summary>A grid that shows only its designed columns, bound by DataPropertyName.</summary>
    public class his_DataGridView : DataGridView
    {
        public his_DataGridView()
        {
            AutoGenerateColumns = false;
        }
    }
}
