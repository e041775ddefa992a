// Stand-in for the DevExpress WinForms controls, which no package registry here serves. It holds
// only what torbetraUtils and torbetraCommon use, each built on the matching Windows Forms control.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
    }

    public class SimpleButton : Button
    {
    }

    /// <summary>
    /// A single-line text box whose settings are made through Properties.
    /// </summary>
    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }
    }

    /// <summary>
    /// The multi-line editor, with a vertical scroll bar.
    /// </summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    /// <summary>
    /// An editor's settings. ReadOnly takes effect at once; the appearance is applied by EndInit.
    /// </summary>
    public class RepositoryItemTextEdit : ISupportInitialize
    {
        readonly TextEdit _editor;

        public RepositoryItemTextEdit(TextEdit editor)
        {
            _editor = editor;
            Appearance = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; private set; }

        public bool ReadOnly
        {
            get { return _editor.ReadOnly; }
            set { _editor.ReadOnly = value; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            if (Appearance.Options.UseBackColor) _editor.BackColor = Appearance.BackColor;
        }
    }

    public class AppearanceObject
    {
        public AppearanceObject()
        {
            Options = new AppearanceOptions();
        }

        public Color BackColor { get; set; }

        public AppearanceOptions Options { get; private set; }
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
    }
}
