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
            // The dialog is modal, so the caller is blocked until the user closes it; a modal form
            // is not disposed on close, so it is disposed here.
            using (ErrorForm form = new ErrorForm(ex))
                form.ShowDialog();
        }
    }
}
