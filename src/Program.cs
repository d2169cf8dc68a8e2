using System;
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            //"Resetiraj sva polja" zatvara prozor i otvara novi, pa program radi dok je otvoren ijedan prozor
            new Form4().Show();
            Application.Idle += delegate { if (Application.OpenForms.Count == 0) Application.Exit(); };
            Application.Run();
        }
    }
}
