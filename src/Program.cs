using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Form4().Show();
            //"Resetiraj sva polja" zatvara prozor i otvara novi, pa program traje dok je ijedan prozor otvoren
            Application.Idle += delegate { if (Application.OpenForms.Count == 0) Application.Exit(); };
            Application.Run();
        }
    }
}
