using System;
using torbetra.Common.View;
using torbetra.Utils;

namespace torbetra.Example
{
    /// <summary>
    /// Prints the unit name of each code given on the command line; a code with no known unit
    /// opens the error dialog.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            OnStatusPageManagerDelegate onStatus = (sender, status) => Console.WriteLine(status);
            foreach (string code in args)
            {
                try
                {
                    string division = Utils.Utils.GetDivByCode(code);
                    if (division.Length == 0) throw new ArgumentException("No unit is known for the code " + code);
                    onStatus(null, code + ": " + division);
                }
                catch (ArgumentException ex)
                {
                    ErrorHelper.Show(ex);
                }
            }
        }
    }
}
