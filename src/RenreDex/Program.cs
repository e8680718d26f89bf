/*
 * Runs the Windows Forms message loop with a new ObroNia as its main form.
 */
using System.Windows.Forms;

namespace RenreDex
{
    static class Program
    {
        static void Main()
        {
            Application.Run(new ObroNia());
        }
    }
}
