namespace Medical
{
    using System;

    public static class Program
    {
        [STAThread]
        public static void Main()
        {
        }

        // Interim until the data classes land: the full start is being written.
        public static MainForm AfterLogin(Session session)
        {
            MainForm main = new MainForm(session);
            main.Show();
            return main;
        }
    }
}
