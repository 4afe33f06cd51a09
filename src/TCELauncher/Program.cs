namespace TCELauncher
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Starts the tag/comment editor for the program that launched it, which passes
    /// "/EXEPATH: &lt;file&gt;": the file through which that program and the editor exchange their
    /// window handles (the words of the command line are joined again into that one argument).
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new TCELaunchPad(string.Join(" ", args)));
        }
    }
}
