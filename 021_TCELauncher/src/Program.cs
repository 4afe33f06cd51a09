namespace TCELauncher
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Starts the tag/comment editor for the program that launched it; the first argument is the
    /// file through which that program and the editor exchange their window handles.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new TCELaunchPad(args.Length > 0 ? args[0] : string.Empty));
        }
    }
}
