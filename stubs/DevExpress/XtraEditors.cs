// Stand-in for DevExpress.XtraEditors: DevExpress is served by no registry here. Plain Windows Forms
// controls under the names that src/ uses.
namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Stand-in: the form of the XtraEditors, a plain Form.
    /// </summary>
    public class XtraForm : System.Windows.Forms.Form
    {
    }

    /// <summary>
    /// Stand-in: the button of the XtraEditors, a plain Button.
    /// </summary>
    public class SimpleButton : System.Windows.Forms.Button
    {
    }
}
