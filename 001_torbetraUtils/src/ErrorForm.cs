/*
 * Shows an exception's message and stack trace in two read-only fields of a dialog, and the OK
 * button closes it.
 */
using System;

namespace torbetra.Utils
{

    public partial class ErrorForm : DevExpress.XtraEditors.XtraForm
    {
        public ErrorForm() {
			InitializeComponent();
        }

        public ErrorForm(Exception ex)
        {
            InitializeComponent();
            // With a null exception both fields stay empty, and the dialog still opens.
            if (ex != null)
            {
                teMessage.Text = ex.Message;
                meStackTrace.Text = ex.StackTrace;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
