using System.Windows.Forms;

namespace MelvoRix {

    /// <summary>
    /// Keeps a text box to whole numbers: digits and control keys such as Backspace pass, anything
    /// else, a comma included, is refused.
    /// </summary>
    class PermitirNumero {

        public void semVirgula(KeyPressEventArgs e) {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) {
                e.Handled = true;
            }
        }
    }
}
