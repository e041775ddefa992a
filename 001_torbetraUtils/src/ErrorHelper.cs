using System;

namespace torbetra.Utils
{
    public static class ErrorHelper
    {
        /// <summary>
        /// Показать информацию об исключительной ситуации
        /// </summary>
        public static void Show(Exception ex)
        {
            // The dialog is modal, so the caller is blocked until the user closes it.
            ErrorForm form = new ErrorForm(ex);
            form.ShowDialog();
        }
    }
}
