/*
 * Drives the phones, message and options tabs of Form1 through the Janela helpers against the real
 * database. Each test opens the window on one tab and acts as a user would, by clicking buttons,
 * selecting rows and typing keys. It then reads back the grids, colours and button states, the
 * rows written (through Db) and the message box texts that Caixas records.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace VALRALINComanda.Tests {

    public class AbasTests {

        /// <summary>
        /// xUnit builds a new instance for every test, so this clear runs before each one and no
        /// rows carry over between tests.
        /// </summary>
        public AbasTests() {
            Db.Limpar();
        }

        /// <summary>
        /// Three phones: one freed today, one blocked today and one freed three days ago, so both
        /// the status filter and the date filter have a row to leave out. The three names fill the
        /// placeholders in order.
        /// </summary>
        static void Aparelhos() {
            Db.Valor("INSERT INTO tempmobile (nome, comanda, mobile, status, data) VALUES (?, '1', 'A1', 'L', CURDATE()), (?, '2', 'B2', 'B', CURDATE()), (?, '3', 'C3', 'L', CURDATE() - INTERVAL 3 DAY)", "Ana", "Bruno", "Velho");
        }

        [Fact]
        public void AbaDeAparelhosFiltraColoreEHabilitaAAcaoOposta() {
            Aparelhos();
            // On opening, the grid lists both statuses but not the row dated three days back. The
            // order is not asserted, hence the sort.
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage1")) {
                DataGridView dgv = Janela.Controle<DataGridView>(j, "dgv");
                Assert.Equal(new[] { "Ana", "Bruno" }, Janela.Coluna(dgv, "Nome").OrderBy(n => n));

                Janela.Controle<RadioButton>(j, "rdbBloqueados").Checked = true;
                // The refresh button reloads with the blocked filter, leaving the single blocked
                // row.
                Janela.Clicar(j, "btnAtualizar");
                Assert.Equal(new[] { "Bruno" }, Janela.Coluna(dgv, "Nome"));
                // The grid is repainted before its row style is read. Blocked rows are expected
                // red here, and freed rows green below.
                dgv.Refresh();
                Assert.Equal(Color.Red, dgv.Rows[0].DefaultCellStyle.BackColor);
                // Selecting a blocked row enables only the opposite action, freeing, and disables
                // blocking.
                Janela.ClicarLinha(dgv, 0);
                Assert.True(Janela.Controle<Button>(j, "btnLiberar").Enabled);
                Assert.False(Janela.Controle<Button>(j, "btnBloquear").Enabled);

                // No refresh click follows: the freed filter plus a start date five days back is
                // enough for the grid to reload, so the older freed row now joins today's.
                Janela.Controle<RadioButton>(j, "rdbLiberados").Checked = true;
                Janela.Controle<DateTimePicker>(j, "dataInicio").Value = System.DateTime.Now.AddDays(-5);
                Assert.Equal(new[] { "Ana", "Velho" }, Janela.Coluna(dgv, "Nome").OrderBy(n => n));
                dgv.Refresh();
                Assert.Equal(Color.Green, dgv.Rows[0].DefaultCellStyle.BackColor);
                Janela.ClicarLinha(dgv, 0);
                Assert.False(Janela.Controle<Button>(j, "btnLiberar").Enabled);
                Assert.True(Janela.Controle<Button>(j, "btnBloquear").Enabled);
            }
        }

        [Fact]
        public void LiberarEBloquearMudamOAparelhoClicado() {
            Aparelhos();
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage1"))
            using (Caixas caixas = new Caixas()) {
                DataGridView dgv = Janela.Controle<DataGridView>(j, "dgv");
                // Rows are found by name because the grid order is not fixed.
                int bruno = Janela.Coluna(dgv, "Nome").IndexOf("Bruno");
                Janela.ClicarLinha(dgv, bruno);
                Janela.Clicar(j, "btnLiberar");
                Assert.Equal("L", Db.Texto("SELECT status FROM tempmobile WHERE nome = 'Bruno'"));
                // The index is looked up again after the action, since the grid may have been
                // reloaded. The cell shows the word Liberado while the table holds the letter L.
                Assert.Equal("Liberado", dgv.Rows[Janela.Coluna(dgv, "Nome").IndexOf("Bruno")].Cells["Status"].Value);

                Janela.ClicarLinha(dgv, Janela.Coluna(dgv, "Nome").IndexOf("Ana"));
                Janela.Clicar(j, "btnBloquear");
                Assert.Equal("B", Db.Texto("SELECT status FROM tempmobile WHERE nome = 'Ana'"));
                // One confirmation per action, in the order clicked, each naming the client.
                Assert.Equal(new[] { "Cliente Bruno liberado com sucesso!", "Cliente Ana bloqueado com sucesso!" }, caixas.Textos);
            }
        }

        [Fact]
        public void MensagemVaiParaUmGarcomOuParaTodosERecusaSemGarcomOuTexto() {
            // Two waiters, codes 7 and 8, and one cashier, which must never receive a message.
            Db.Valor("INSERT INTO vendedores (codigo, nome, tipo) VALUES (7, 'Zeca', 'GARCON'), (8, 'Bia', 'GARCON'), (9, 'Caixa', 'CAIXA')");
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage2"))
            using (Caixas caixas = new Caixas()) {
                ComboBox garcom = Janela.Controle<ComboBox>(j, "cmbGarcom");
                TextBox texto = Janela.Controle<TextBox>(j, "txtMensagem");
                texto.Text = "Oi";
                // A text with no waiter chosen (the combo still on its first entry) is refused.
                Janela.Clicar(j, "btnMensagem");
                garcom.SelectedIndex = 3;
                texto.Text = "";
                Janela.Clicar(j, "btnMensagem");
                // Neither refused attempt wrote a row.
                Assert.Equal("0", Db.Texto("SELECT COUNT(*) FROM notificacoes"));

                texto.Text = "Leve a conta d'água";
                Janela.Clicar(j, "btnMensagem");
                // A message to one waiter is stored with the cashier prefix and type 0. The
                // apostrophe checks that the text reaches the table intact.
                Assert.Equal("Mensagem do Caixa: Leve a conta d'água", Db.Texto("SELECT notificacao FROM notificacoes WHERE vendedor = '7' AND tipomensagem = 0"));

                garcom.SelectedIndex = 1;
                texto.Text = "Fechamos";
                Janela.Clicar(j, "btnMensagem");
                Assert.Equal("7,8", Db.Texto("SELECT GROUP_CONCAT(vendedor ORDER BY vendedor) FROM notificacoes WHERE notificacao = 'Mensagem do Caixa: Fechamos'"));
                Assert.Equal(new[] { "Escolha um garçom para enviar a mensagem", "Digite uma mensagem para enviar",
                                     "Mensagem enviada com sucesso!", "Mensagem enviada para todos os garçons!" }, caixas.Textos);
            }
        }

        [Fact]
        public void MarcarComoNaoLidaReabreSoOQueNaoFoiInserido() {
            // Two read notifications (status 1): one not yet inserted and one inserted, their
            // texts passed as parameters.
            Db.Valor("INSERT INTO notificacoes (tipomensagem, notificacao, status, inserido) VALUES (5, ?, '1', '0'), (3, ?, '1', '1')", "Recusada", "Inserida");
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage3"))
            using (Caixas caixas = new Caixas()) {
                DataGridView grade = Janela.Controle<DataGridView>(j, "dgvNotificacoes");
                Janela.ClicarLinha(grade, Janela.Coluna(grade, "Mensagem").IndexOf("Inserida"));
                // The inserted one is refused first; the second click reopens the other.
                Janela.Clicar(j, "btnNaoLida");
                Janela.ClicarLinha(grade, Janela.Coluna(grade, "Mensagem").IndexOf("Recusada"));
                Janela.Clicar(j, "btnNaoLida");

                Assert.Equal("1", Db.Texto("SELECT status FROM notificacoes WHERE notificacao = 'Inserida'"));
                Assert.Equal("0", Db.Texto("SELECT status FROM notificacoes WHERE notificacao = 'Recusada'"));
                // Only the reopened row's status changes to 0, and the grid then lists it before
                // the inserted one. Only the first two box texts are checked.
                Assert.Equal(new[] { "Recusada", "Inserida" }, Janela.Coluna(grade, "Mensagem"));
                Assert.Equal(new[] { "Está notificação não pode ser marcada como não lida, por ja estar inserida!",
                                     "Notificação marcada como não lida com sucesso!" }, caixas.Textos.Take(2));
            }
        }

        [Fact]
        public void AsOpcoesFicamSalvasParaOProximoInicio() {
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage3")) {
                // OnClick toggles a checkbox as a user click does and stores it: cbFinalizado
                // once, to 1, and cbLiberar twice, back to 0.
                Janela.Chamar(Janela.Controle<CheckBox>(j, "cbFinalizado"), "OnClick", System.EventArgs.Empty);
                Janela.Chamar(Janela.Controle<CheckBox>(j, "cbLiberar"), "OnClick", System.EventArgs.Empty);
                Janela.Chamar(Janela.Controle<CheckBox>(j, "cbLiberar"), "OnClick", System.EventArgs.Empty);
            }
            // The values are read after the window is gone, and the next window starts from them.
            Assert.Equal("1", Db.Texto("SELECT valor FROM config WHERE variavel = 'cbFinalizado'"));
            Assert.Equal("0", Db.Texto("SELECT valor FROM config WHERE variavel = 'cbLiberar'"));
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage3")) {
                Assert.True(Janela.Controle<CheckBox>(j, "cbFinalizado").Checked);
                Assert.False(Janela.Controle<CheckBox>(j, "cbLiberar").Checked);
            }
        }

        [Fact]
        public void OIntervaloAceitaSoDigitosESalvaEmSegundos() {
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage3"))
            using (Caixas caixas = new Caixas()) {
                TextBox tick = Janela.Controle<TextBox>(j, "txtTick");
                string recusadas = "";
                // A digit, Backspace, a letter, a comma and a period are typed one by one. Only
                // the last three are handled, that is refused, which is the rule in
                // PermitirNumero.
                foreach (char tecla in "5\ba,.") {
                    KeyPressEventArgs e = new KeyPressEventArgs(tecla);
                    Janela.Chamar(tick, "OnKeyPress", e);
                    recusadas += e.Handled ? tecla.ToString() : "";
                }
                Assert.Equal("a,.", recusadas);

                // The interval is typed in seconds and stored as milliseconds: 3 becomes 3000, and
                // the timer keeps running.
                tick.Text = "3";
                Janela.Clicar(j, "btnSalvar");
                Timer timer = (Timer)Janela.Campo(j, "timer");
                Assert.Equal(3000, timer.Interval);
                Assert.True(timer.Enabled);
                Assert.Equal(new[] { "Salvo com sucesso!" }, caixas.Textos);

                // Empty and zero are both refused with the same message, and they leave the
                // interval and the timer as they were.
                foreach (string recusado in new[] { "", "0" }) {
                    tick.Text = recusado;
                    Janela.Clicar(j, "btnSalvar");
                }
                Assert.Equal(3000, timer.Interval);
                Assert.True(timer.Enabled);
                Assert.Equal(new[] { "Salvo com sucesso!", "Digite um intervalo de pelo menos 1 segundo", "Digite um intervalo de pelo menos 1 segundo" }, caixas.Textos);
            }
        }

        [Fact]
        public void AtualizarTrazOQueChegouAoBanco() {
            using (MelvoRix.Form1 j = Janela.Abrir("tabPage3")) {
                // Rows written after the window opened; one click of this tab's refresh button
                // reloads both grids.
                Db.Valor("INSERT INTO tempmobile (nome, mobile, status) VALUES (?, 'N1', 'B')", "Nova");
                Db.Valor("INSERT INTO notificacoes (tipomensagem, notificacao, status) VALUES (5, ?, '1')", "Chegou");
                Janela.Clicar(j, "btnAtualizar");
                Assert.Equal(new[] { "Nova" }, Janela.Coluna(Janela.Controle<DataGridView>(j, "dgv"), "Nome"));
                Assert.Equal(new[] { "Chegou" }, Janela.Coluna(Janela.Controle<DataGridView>(j, "dgvNotificacoes"), "Mensagem"));
            }
        }
    }
}
