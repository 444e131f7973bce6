/*
 * Starts EvdaDex.exe from this program's base directory, passing on each command-line argument
 * wrapped in double quotes.
 */
namespace SSlauncher {
  using System;
  using System.IO;
  using System.Diagnostics;

  static class Program {
    [STAThread]
    static void Main(string[] args) {
      string argument = "";
      foreach (string item in args) {
        argument += @"""" + item + @""" ";
      }
      
      // Removes the final separator space, so args x and y z become "x" "y z".
      argument = argument.TrimEnd();
      
      // Launch EvdaDex.exe
      Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EvdaDex.exe"), argument);
    }
  }
}
