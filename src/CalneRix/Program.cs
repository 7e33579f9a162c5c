/*
 * Entry point: looks for an update package appended to the program's own executable file. When one
 * is found, it writes out the bundled DLLs and the package file before it shows MainForm.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace CalneRix
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            FileExtracter fileExtracter = new FileExtracter(Application.ExecutablePath);
            // ExtractInformation must run first, because the other two calls work from the DLL
            // list and the package it read.
            bool hasPackage = fileExtracter.ExtractInformation();
            if (hasPackage)
            {
                fileExtracter.ExtractDlls();
                fileExtracter.StripPackage();
            }
            Application.Run(new MainForm(fileExtracter, hasPackage));
        }
    }
}
