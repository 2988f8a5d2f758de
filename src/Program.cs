/*
 * Starts the Windows Forms application with visual styles enabled and runs the main form.
 */
using System;
using System.Windows.Forms;

namespace DrareDor
{
  static class Program
  {
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      Application.Run(new fMain());
    }
  }
}
