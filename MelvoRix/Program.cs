using System;
using System.Windows.Forms;
using allavan;

namespace MelvoRix {

    static class Program {

        /// <summary>
        /// Opens the shared connection that insere and consultaODBC use, runs the window and closes
        /// the connection when the window closes.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Banco.abreBanco();
            Application.Run(new Form1());
            Banco.fechaBanco();
        }
    }
}
