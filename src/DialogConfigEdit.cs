/*
 * Declares a private struct grouping one panel, three labels, an array of text boxes and an array
 * of tooltip strings within the form.
 */
using System.Windows.Forms;

namespace Norvador.PICkit3
{
public partial class DialogConfigEdit: System.Windows.Forms.Form 
{
    private struct config
    {
        public Panel configPanel;
        public Label  name;
        public Label  addr;
        public Label  value;
        public TextBox[] bits;
        public string[]  bitsToolTip;
    }
}
}
