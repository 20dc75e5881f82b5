using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using allavan;
using MelvoRix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VALRALINComanda.Tests {

    /// <summary>
    /// Rows written and read with parameterized SQL on the program's own database (mgmcomanda).
    /// </summary>
    static class Db {

        public static object Valor(string sql, params object[] valores) {
            using (var conexao = new OdbcConnection(Banco.bancodedados))
            using (var comando = new OdbcCommand(sql, conexao)) {
                foreach (object valor in valores) {
                    comando.Parameters.AddWithValue("?", valor);
                }
                conexao.Open();
                return comando.ExecuteScalar();
            }
        }

        public static string Texto(string sql, params object[] valores) {
            return Convert.ToString(Valor(sql, valores));
        }

        /// <summary>
        /// Empties every table, leaving SeqComanda at 0.
        /// </summary>
        public static void Limpar() {
            foreach (string tabela in new[] { "tempmobile", "notificacoes", "vendedores", "config", "Logs", "produtos",
                                              "comanda", "itemcomanda", "tempitemcomanda", "Cancelamentos" }) {
                Valor("DELETE FROM " + tabela);
            }
            Valor("UPDATE sequencias SET SeqComanda = ?", 0);
        }
    }

    /// <summary>
    /// Answers the message boxes that the window shows, as a user would: Yes / No from the list given,
    /// in order (No once it is used up), and OK for the rest. Keeps the texts shown.
    /// </summary>
    sealed class Caixas : IDisposable {

        public readonly List<string> Textos = new List<string>();
        readonly Queue<string> respostas;
        readonly Timer timer = new Timer { Interval = 50 };

        public Caixas(params string[] respostas) {
            this.respostas = new Queue<string>(respostas);
            timer.Tick += Responder;
            timer.Start();
        }

        void Responder(object sender, EventArgs e) {
            Form caixa = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            if (caixa == null) {
                return;
            }
            Textos.Add((string)Janela.Campo(caixa, "msgbox_text"));
            Button[] botoes = ((Button[])Janela.Campo(caixa, "buttons")).Where(b => b != null).ToArray();
            string resposta = !botoes.Any(b => b.Text == "Yes") ? "OK" : respostas.Count > 0 ? respostas.Dequeue() : "No";
            botoes.First(b => b.Text == resposta).PerformClick();
        }

        public void Dispose() {
            timer.Dispose();
        }
    }

    /// <summary>
    /// The notification window as Program starts it, and the user's actions on it.
    /// </summary>
    static class Janela {

        /// <summary>
        /// Opens the window on the shared connection, as Program does, and restores it from the
        /// minimized start, on the tab named.
        /// </summary>
        public static Form1 Abrir(string aba) {
            if (!Banco.bancoaberto) {
                Banco.abreBanco();
            }
            Form1 janela = new Form1();
            janela.Show();
            Esperar(janela, FormWindowState.Minimized);
            Esperar(janela, FormWindowState.Normal);
            Controle<TabControl>(janela, "tabs").SelectedTab = Controle<TabPage>(janela, aba);
            Application.DoEvents();
            return janela;
        }

        /// <summary>
        /// Sets the window's state and waits, up to three seconds, until the window manager has done it.
        /// </summary>
        public static void Esperar(Form janela, FormWindowState estado) {
            janela.WindowState = estado;
            for (int i = 0; i < 150 && janela.WindowState != estado; i++) {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        public static T Controle<T>(Form janela, string nome) where T : Control {
            return (T)janela.Controls.Find(nome, true)[0];
        }

        public static object Campo(object objeto, string nome) {
            return objeto.GetType().GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(objeto);
        }

        /// <summary>
        /// Runs a method of the control that is not public, such as Form1's poll or a grid's OnCellClick.
        /// </summary>
        public static void Chamar(object objeto, string metodo, params object[] argumentos) {
            objeto.GetType().GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(objeto, argumentos);
        }

        public static void Clicar(Form janela, string botao) {
            Controle<Button>(janela, botao).PerformClick();
        }

        /// <summary>
        /// Clicks a row of a grid, as a user does before pressing a button that acts on it.
        /// </summary>
        public static void ClicarLinha(DataGridView grade, int linha) {
            grade.CurrentCell = grade.Rows[linha].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
            Chamar(grade, "OnCellClick", new DataGridViewCellEventArgs(grade.CurrentCell.ColumnIndex, linha));
        }

        public static List<string> Coluna(DataGridView grade, string coluna) {
            return grade.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[coluna].Value.ToString()).ToList();
        }
    }
}
