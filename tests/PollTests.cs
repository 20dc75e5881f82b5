/*
 * Exercises Form1's polling step, timer_Tick, on notification rows laid out as the phones store
 * them, with a phone, a product and a waiter seeded for each test. Poll starts a Caixas with the
 * given Yes/No answers, runs one tick on the test thread and stops answering, so every box shown
 * in that tick is answered and recorded by the time Poll returns. The tests then check the
 * notification flags status and inserido, and what the tick wrote to the order, log and
 * cancellation tables.
 */
using System;
using System.Windows.Forms;
using MelvoRix;
using Xunit;

namespace VALRALINComanda.Tests {

    /// <summary>
    /// The poll (verificaNotificacao) on rows written as the phones write them.
    /// </summary>
    public class PollTests {

        public PollTests() {
            Db.Limpar();
            // Phone A1 on comanda 12, blocked and not yet liberado; the liberation and order tests
            // change it.
            Db.Valor("INSERT INTO tempmobile (nome, comanda, mobile, status, liberado) VALUES ('Ana', '12', 'A1', 'B', '0')");
            Db.Valor("INSERT INTO produtos (Codigo, Descricao) VALUES (10, ?)", "Coca");
            Db.Valor("INSERT INTO vendedores (codigo, nome, tipo) VALUES (7, 'Zeca', 'GARCON')");
        }

        /// <summary>
        /// Each notification refers to phone A1 and comanda 12. A null iditem is sent as DBNull so
        /// the column stays NULL.
        /// </summary>
        static void Notificacao(int tipo, string texto, string vendedor = "0", object iditem = null) {
            Db.Valor("INSERT INTO notificacoes (tipomensagem, notificacao, referencia, iditem, comanda, vendedor) VALUES (?, ?, 'A1', ?, '12', ?)",
                     tipo, texto, iditem ?? DBNull.Value, vendedor);
        }

        static void Pedido() {
            // Two pending items for comanda 12: an L item with notes, label and prep time that an
            // accepted order is expected to move, and a P item that must stay behind.
            Db.Valor("INSERT INTO tempitemcomanda (Comanda, idAparelho, idProduto, qtde, Valor, OBS, etiqueta, TempoPreparo, Status, DataHora) VALUES ('12', 'A1', 10, 2, 5.50, ?, 1, 15, 'L', '2026-12-13 12:30:00'), ('12', 'A1', 10, 1, 5.50, '', 0, 0, 'P', NOW())", "sem gelo");
        }

        static Caixas Poll(Form1 janela, params string[] respostas) {
            Caixas caixas = new Caixas(respostas);
            // Called by reflection with a null sender, as a tick would be. Each message box runs
            // its own loop while shown, which lets the Caixas timer answer it.
            Janela.Chamar(janela, "timer_Tick", null, EventArgs.Empty);
            caixas.Dispose();
            return caixas;
        }

        [Fact]
        public void MensagensSaoMostradasEFechadas() {
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(0, "Chame a gerente");
                Notificacao(1, "Preciso de troco", "7");
                Db.Valor("INSERT INTO notificacoes (tipomensagem, notificacao) VALUES (0, ?)", "Sem aparelho");
                Caixas caixas = Poll(j);
                // A type 1 message shows the waiter's name, looked up by code, and that longer
                // text is saved back. A row without a phone is still shown, and all three rows end
                // read.
                Assert.Equal(new[] { "Chame a gerente", "Mensagem enviada pelo Garçom ( Zeca ) \n\nPreciso de troco", "Sem aparelho" }, caixas.Textos);
                Assert.Equal("Mensagem enviada pelo Garçom ( Zeca ) \n\nPreciso de troco", Db.Texto("SELECT notificacao FROM notificacoes WHERE tipomensagem = 1"));
                Assert.Equal("0", Db.Texto("SELECT COUNT(*) FROM notificacoes WHERE status = '0'"));
            }
        }

        [Fact]
        public void LiberacaoRemocaoEConfirmacaoAceitas() {
            // Item 55 is the one the removal notification points to through iditem.
            Db.Valor("INSERT INTO itemcomanda (idLanc, Comanda, idProduto, qtde, Valor) VALUES (55, '12', 10, 2, 5.50)");
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(3, "Liberar aparelho da mesa 12");
                Notificacao(2, "Remover Coca da mesa 12", "0", 55);
                Notificacao(5, "Mesa 12 pede a conta");
                // One Yes for each confirmation, in row order.
                Poll(j, "Yes", "Yes", "Yes");
            }
            // Liberation sets the phone to L and logs OPERACAO. Removal deletes item 55, logs
            // EXCLUSAO and writes a cancellation with product, comanda, quantity and reason. All
            // three rows end read and inserted.
            Assert.Equal("L", Db.Texto("SELECT status FROM tempmobile WHERE mobile = 'A1'"));
            Assert.Equal("OPERACAO:Liberar aparelho da mesa 12,EXCLUSAO:Remover Coca da mesa 12", Db.Texto("SELECT GROUP_CONCAT(Tipo, ':', log ORDER BY Tipo DESC) FROM Logs WHERE Usuario = 'AUTOATENDIMENTO'"));
            Assert.Equal("10|Coca|12|2.000|5.50|Remover Coca da mesa 12|AUTOATENDIMENTO|COMANDA|1", Db.Texto("SELECT CONCAT_WS('|', idProduto, descricao, referencia, qtde, valor, motivo, usuario, tipo, idcaixa) FROM Cancelamentos"));
            Assert.Equal("0", Db.Texto("SELECT COUNT(*) FROM itemcomanda"));
            Assert.Equal("3", Db.Texto("SELECT COUNT(*) FROM notificacoes WHERE status = '1' AND inserido = '1'"));
        }

        [Fact]
        public void PedidoDoClienteEntraNaComandaExistente() {
            // Comanda 12 is already open, so the order joins it and SeqComanda stays at 0.
            Db.Valor("INSERT INTO comanda (idPedido, Comanda, Garcon, Inicio, Mesa) VALUES (5, '12', 'Zeca', NOW(), '12')");
            Pedido();
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(4, "Mesa 12 pediu 2 Coca");
                Poll(j, "Yes");
            }
            // Only the L item is moved, keeping its notes, time, prep time and label, with the
            // product description, Lancado CLIENTE and status PREPARANDO. The comanda goes to
            // status 2 and the phone becomes liberado.
            Assert.Equal("12|10|2.000|5.50|sem gelo|CLIENTE|2026-12-13 12:30:00|PREPARANDO|Coca|15|1", Db.Texto("SELECT CONCAT_WS('|', Comanda, idProduto, qtde, Valor, OBS, Lancado, DataHora, Status, Descricao2, TempoPreparo, etiqueta) FROM itemcomanda"));
            Assert.Equal("2", Db.Texto("SELECT Status FROM comanda WHERE Comanda = '12'"));
            Assert.Equal("P", Db.Texto("SELECT GROUP_CONCAT(Status) FROM tempitemcomanda"));
            Assert.Equal("1", Db.Texto("SELECT liberado FROM tempmobile WHERE mobile = 'A1'"));
            Assert.Equal("0", Db.Texto("SELECT SeqComanda FROM sequencias"));
        }

        [Fact]
        public void PedidoSemComandaAbreAComandaSeguinte() {
            // With no open comanda 12, a new one takes SeqComanda plus one, so 41 becomes 42, with
            // Garcon ADMIN, one occupant and status 2.
            Db.Valor("UPDATE sequencias SET SeqComanda = 41");
            Pedido();
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(4, "Mesa 12 pediu 2 Coca");
                Poll(j, "Yes");
            }
            Assert.Equal("42|12|ADMIN|12|1|2", Db.Texto("SELECT CONCAT_WS('|', idPedido, Comanda, Garcon, Mesa, Ocupantes, Status) FROM comanda"));
            Assert.Equal("42", Db.Texto("SELECT SeqComanda FROM sequencias"));
            Assert.Equal("1", Db.Texto("SELECT COUNT(*) FROM itemcomanda WHERE Comanda = '12' AND Lancado = 'CLIENTE'"));
        }

        [Fact]
        public void RecusaFechaSemLancar() {
            Pedido();
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(4, "Mesa 12 pediu 2 Coca");
                Notificacao(3, "Liberar aparelho da mesa 12");
                // Both questions answered No: the rows end read but not inserted, and the phone
                // and items are left as they were.
                Poll(j, "No", "No");
            }
            Assert.Equal("2", Db.Texto("SELECT COUNT(*) FROM notificacoes WHERE status = '1' AND inserido = '0'"));
            Assert.Equal("B|0", Db.Texto("SELECT CONCAT_WS('|', status, liberado) FROM tempmobile"));
            Assert.Equal("0", Db.Texto("SELECT COUNT(*) FROM itemcomanda"));
            Assert.Equal("2", Db.Texto("SELECT COUNT(*) FROM tempitemcomanda"));
        }

        [Fact]
        public void TerminadoEAparelhoLiberadoPassamSemPerguntar() {
            // The phone is already liberado and cbLiberar is on, so the order goes in without a
            // box. With cbFinalizado off, the terminado message also passes silently.
            Db.Valor("UPDATE tempmobile SET liberado = '1'");
            Db.Valor("INSERT INTO config (variavel, valor) VALUES ('cbLiberar', '1'), ('cbFinalizado', '0')");
            Pedido();
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(4, "Mesa 12 pediu 2 Coca");
                Notificacao(5, "Pedido terminado");
                Assert.Empty(Poll(j).Textos);
                Assert.Equal("1", Db.Texto("SELECT COUNT(*) FROM itemcomanda"));

                Notificacao(5, "Pizza terminado");
                // With cbFinalizado on, the same kind of message is shown before it is closed.
                Janela.Controle<CheckBox>(j, "cbFinalizado").Checked = true;
                Assert.Equal(new[] { "Pizza terminado" }, Poll(j).Textos);
            }
            // The order and both terminado rows all end inserted.
            Assert.Equal("3", Db.Texto("SELECT COUNT(*) FROM notificacoes WHERE status = '1' AND inserido = '1'"));
        }

        [Fact]
        public void ErroNumaLinhaNaoParaOPoll() {
            using (Form1 j = Janela.Abrir("tabPage3")) {
                Notificacao(2, "Remover Coca da mesa 12", "0", 99);
                // Item 99 does not exist: after the Yes, the data error is shown in a box, and the
                // timer is still running afterwards.
                Assert.Equal(new[] { "Remover Coca da mesa 12\nConfirma?", "No data exists for the row/column." }, Poll(j, "Yes").Textos);
                Assert.True(((Timer)Janela.Campo(j, "timer")).Enabled);
            }
        }

        [Fact]
        public void MinimizadaSoAtualizaEAoRestaurarProcessa() {
            using (Form1 j = Janela.Abrir("tabPage3")) {
                // While minimized, a tick only reloads the grid: no box is shown, and the row
                // stays unread.
                Janela.Esperar(j, FormWindowState.Minimized);
                Notificacao(5, "Mesa 12 pede a conta");
                Assert.Empty(Poll(j).Textos);
                Assert.Equal(new[] { "Mesa 12 pede a conta" }, Janela.Coluna(Janela.Controle<DataGridView>(j, "dgvNotificacoes"), "Mensagem"));
                Assert.Equal("0", Db.Texto("SELECT status FROM notificacoes"));

                using (Caixas caixas = new Caixas("Yes")) {
                    // Restoring the window is enough for the pending row to be asked about while
                    // Esperar pumps messages, and the Yes marks it read.
                    Janela.Esperar(j, FormWindowState.Normal);
                    Assert.Equal(new[] { "Mesa 12 pede a conta\nConfirma?" }, caixas.Textos);
                }
                Assert.Equal("1", Db.Texto("SELECT status FROM notificacoes"));
            }
        }
    }
}
