/*
 * Starts the program through its real entry point, so Program.Main opens the shared connection,
 * runs Form1 and closes the connection. A WinForms timer that ticks inside that message loop reads
 * the window. The timer waits until the form is visible, copies the grids, combo items and
 * checkbox, and closes the form. Closing ends Application.Run and lets Main return to the test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MelvoRix;
using Xunit;

namespace VALRALINComanda.Tests {

    public class InicioTests {

        [Fact]
        public void OProgramaAbreAJanelaComOsDadosDoBanco() {
            Db.Limpar();
            Db.Valor("INSERT INTO tempmobile (nome, comanda, mobile, status, data) VALUES (?, '12', 'A1', 'L', CURDATE()), (?, '13', 'B2', 'B', CURDATE() - INTERVAL 5 DAY)", "Ana", "Velho");
            Db.Valor("INSERT INTO notificacoes (tipomensagem, notificacao, status) VALUES (5, ?, '1')", "Mesa 12 pede a conta");
            Db.Valor("INSERT INTO vendedores (nome, tipo) VALUES ('Zeca', 'GARCON'), ('Bia', 'GARCON'), ('Caixa', 'CAIXA')");
            Db.Valor("INSERT INTO config (variavel, valor) VALUES ('cbLiberar', '1')");

            Form1 vista = null;
            string[] aparelhos = null, mensagens = null, garcons = null;
            bool liberar = false;
            // A timer is needed because the call below blocks in Application.Run until the form
            // closes.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) => {
                vista = Application.OpenForms.OfType<Form1>().FirstOrDefault();
                if (vista == null || !vista.Visible) {
                    return;
                }
                timer.Stop();
                aparelhos = Janela.Coluna(Janela.Controle<DataGridView>(vista, "dgv"), "Nome").ToArray();
                mensagens = Janela.Coluna(Janela.Controle<DataGridView>(vista, "dgvNotificacoes"), "Mensagem").ToArray();
                garcons = Janela.Controle<ComboBox>(vista, "cmbGarcom").Items.Cast<allavan.SourceComboBox>().Select(c => c.Display).ToArray();
                liberar = Janela.Controle<CheckBox>(vista, "cbLiberar").Checked;
                vista.Close();
            };
            timer.Start();

            // A fresh start: Main opens the shared connection that other tests may have left open.
            allavan.Banco.fechaBanco();
            // Returns only after the timer has closed the window.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);

            // Only today's phone is listed. The combo holds its two fixed entries, then the
            // waiters by name without the cashier. cbLiberar comes from config, and the missing
            // cbFinalizado ends up stored as 0.
            Assert.Equal(new[] { "Ana" }, aparelhos);
            Assert.Equal(new[] { "Mesa 12 pede a conta" }, mensagens);
            Assert.Equal(new[] { "Selecionar", "Todos", "Bia", "Zeca" }, garcons);
            Assert.True(liberar);
            Assert.Equal("0", Db.Texto("SELECT valor FROM config WHERE variavel = 'cbFinalizado'"));
        }
    }
}
