/*
 * Runs MainForm on a single-threaded apartment thread, which the form's Clipboard calls need, with
 * visual styles enabled.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Precisely_single
{
  internal static class Program
  {
      /// <summary>
      /// Application entry point
      /// </summary>
      [STAThread]
      public static void Main ()
      {
        Application.EnableVisualStyles ();
        Application.SetCompatibleTextRenderingDefault (false);
        Application.Run (new MainForm ());
      }
  }
}
