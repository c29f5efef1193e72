using System.Windows.Forms;

namespace CALVETIX.DALTEDOR.JalnoVio.DesignLayer.UIFormFramework
{
    /// <summary>The framework's button, restyled by the button layers.</summary>
    public class ShButton : Button { }

    /// <summary>The framework's base button, restyled by ShapedButtonLayer.</summary>
    public class ShBaseButton : Button { }

    /// <summary>The framework's panel.</summary>
    public class ShPanel : Panel { }

    /// <summary>The framework's user control.</summary>
    public class ShUserControl : UserControl { }

    /// <summary>The framework's data grid view.</summary>
    public class ShDataGridView : DataGridView { }

    /// <summary>The input key grid.</summary>
    public class InputKeyGrd : DataGridView { }

    /// <summary>The common load grid.</summary>
    public class CommonLoadGrd : DataGridView { }

    /// <summary>The framework's tree view.</summary>
    public class ShTreeView : TreeView { }

    /// <summary>The framework's check box.</summary>
    public class ShCheckBox : CheckBox { }

    /// <summary>The framework's flat radio button.</summary>
    public class ShRadioButtonFlat : RadioButton { }

    /// <summary>The framework's tool strip.</summary>
    public class ShToolStrip : ToolStrip { }

    /// <summary>The framework's menu strip.</summary>
    public class ShMenuStrip : MenuStrip { }

    /// <summary>The framework's group box.</summary>
    public class ShGroupBox : GroupBox { }

    /// <summary>The framework's main form.</summary>
    public class ShMainForm : Form { }
}
