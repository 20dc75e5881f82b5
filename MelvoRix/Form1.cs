/*
 * Polls a notifications table on a timer and turns each pending row into a dialog, an automatic
 * answer or a database change. It also lets the operator release or block device entries, send
 * messages to waiters and mark notifications unread. timer_Tick and Form1_Resize both call
 * verificaNotificacao, which walks the pending rows, applies each one and then calls atualizar to
 * reload both grids. Form fields such as sql, referencia, mesa, id and nome are shared scratch
 * state: dgv_CellClick fills id and nome before the release and block buttons read them, and the
 * polling loop overwrites referencia, mesa and idRemover on every row. Form1_Load sets the sound
 * file, loads the grids and the waiter list, starts the timer and reads or seeds the two checkbox
 * settings in config.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Data.Odbc;
using allavan;

namespace MelvoRix {

    public partial class Form1 : Form {

        /// <summary>
        /// Last table returned by Banco.consulta; inseredgv and inseredgvNotificacoes both assign
        /// it, so it holds whichever grid was loaded last.
        /// </summary>
        DataTable datagrid;
        /// <summary>
        /// Bell that loops while an item request (type 4) is being decided. Its file path is set in
        /// Form1_Load, and it is stopped on either answer.
        /// </summary>
        System.Media.SoundPlayer Player = new System.Media.SoundPlayer();
        PermitirNumero permitirNumero = new PermitirNumero();
        /// <summary>
        /// Shared statement buffer reused across methods; each one builds its text here right
        /// before running it.
        /// </summary>
        string sql;
        /// <summary>
        /// Per-row values from the polling loop. idRemover is the iditem column (-1 when null),
        /// used by type 2 removals. liberado is the tempmobile flag for the row's device.
        /// </summary>
        string idRemover, liberado;
        /// <summary>
        /// Device code of the row being processed. The poll query maps a null referencia to 0.
        /// </summary>
        string referencia = "";
        /// <summary>
        /// mesa is the comanda column of the polled row (0 when null). nome and id come from the
        /// tempmobile row clicked in dgv; the loop in verificaNotificacao declares its own local id
        /// and leaves this field alone.
        /// </summary>
        string mesa, nome, id;

        public Form1() {
            InitializeComponent();
        }

       
        /// <summary>
        /// Each tick runs a full poll at the interval set by atualizaTimer.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e) {
            verificaNotificacao();
        }

        /// <summary>
        /// Doubles backslashes and single quotes so a value can sit inside a single-quoted SQL
        /// literal. For example, it's a\b becomes it''s a\\b. Null is returned as is, and it
        /// concatenates as empty text.
        /// </summary>
        private static string escapa(string valor) {
            if (valor == null) {
                return valor;
            }
            return valor.Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// Writes one Logs row stamped with NOW() and user AUTOATENDIMENTO. The callers in this
        /// form pass only the literals OPERACAO or EXCLUSAO as tipo.
        /// </summary>
        private void log(string notificacao, string tipo) {
            sql = "Insert into Logs (log, DataHora, Usuario, Tipo) VALUES ('" + escapa(notificacao) + "', NOW(),'AUTOATENDIMENTO','" + tipo + "')";
            Banco.insere(sql);
        }

        /// <summary>
        /// Handles every pending notification in one pass. AND binds tighter than OR, so a status 0
        /// row of type 1, 2 or 5 is taken for any vendedor, while other types need vendedor 0.
        /// Types 0 and 1 are shown as messages. Types 2 to 5 get a confirmation or an automatic
        /// Yes, and on Yes the matching change is applied. Each handled row ends with status 1, so
        /// the next poll skips it.
        /// </summary>
        private void verificaNotificacao() {
            try {
                // While minimized the pass only refreshes the grids, and atualizar flashes the
                // window if rows are pending. Dialogs appear only once the window is restored.
                if (WindowState != FormWindowState.Minimized) {
                    // Columns by position: 0 id, 1 tipomensagem, 2 notificacao, 3 referencia (0 if
                    // null), 4 iditem (-1 if null), 5 comanda (0 if null), 6 vendedor. The loop
                    // reads them by these ordinals, so changing the list order changes what each
                    // variable receives.
                    sql = "SELECT id,tipomensagem,notificacao,IF(ISNULL(referencia),0,referencia),IF(ISNULL(iditem),-1,iditem) AS iditem, IF(ISNULL(comanda),0,comanda), vendedor FROM notificacoes WHERE status='0' AND vendedor='0' OR (tipomensagem='2' AND status='0') OR (tipomensagem='1' AND status='0') OR (tipomensagem='5' AND status='0')";
                    OdbcDataReader rs = Banco.consultaODBC(sql);
               
                    // With no pending rows the timer keeps running and nothing is shown.
                    if (rs.HasRows) {

                        // The poll is paused while the loop shows modal boxes, so a tick does not
                        // start a second pass over the same pending rows. It is started again
                        // after the batch, or after the box that shows an error.
                        timer.Stop();

                        while (rs.Read()) {

                            // idRemover is used only by type 2, where it selects the itemcomanda
                            // row by idLanc.
                            idRemover = rs.GetValue(4).ToString();
                            referencia = rs.GetString(3);
                            sql = "SELECT liberado FROM tempmobile WHERE mobile='" + escapa(referencia) + "'";
                            OdbcDataReader r = Banco.consultaODBC(sql);
                            // A row whose device has no tempmobile entry, such as a message
                            // with referencia 0, reads as not liberado.
                            liberado = r.Read() ? r.GetString(0) : "0";
                            r.Close();

                            // This local id shadows the form field for the rest of the iteration.
                            int   id =          rs.GetInt32(0);
                            string  notificacao=rs.GetString(2);
                            int     tipoMensagem = rs.GetInt32(1);
                            // Comanda number that type 4 uses to find or create the comanda.
                            mesa = rs.GetString(5);

                            // Types 0 and 1 only need acknowledgement: the box is shown and the
                            // row is marked read, with no other change.
                            if (tipoMensagem == 0 || tipoMensagem == 1) {//Mensagem
                                
                                if (tipoMensagem == 1) {//Mensagem para os garçons
                                    // For type 1 the sender's name is prefixed and written back to
                                    // notificacoes, so the grid shows it too. Precondition: the
                                    // vendedor code exists in vendedores, because GetString
                                    // follows Read without checking its result.
                                    OdbcDataReader r1 = Banco.consultaODBC("SELECT nome FROM vendedores WHERE codigo='"+escapa(rs.GetString(6))+"'");
                                    r1.Read();
                                    notificacao = "Mensagem enviada pelo Garçom ( " + r1.GetString(0) + " ) \n\n" + notificacao;
                                    r1.Close();
                                    Banco.insere("UPDATE notificacoes SET notificacao='" + escapa(notificacao) + "' WHERE id='" + id + "'");
                                }

                                MessageBox.Show(notificacao, "Mensagem do garçom", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                                Banco.insere("UPDATE notificacoes SET status='1' WHERE id='" + id + "'");
                                continue;
                            }
                            else if (tipoMensagem == 2 || tipoMensagem == 3 || tipoMensagem == 4 || tipoMensagem == 5) {
                             
                                // The bell loops until this row is answered. Both the Yes and the
                                // No branch of type 4 stop it.
                                if (tipoMensagem == 4) {//item pedido pelo cliente
                                    Player.PlayLooping();
                                }

                                // resp ends as "Yes" or as the DialogResult text ("Yes" or "No").
                                // Only "Yes" applies the change.
                                string resp = "";

                                // cbFinalizado only decides whether text containing terminado is
                                // shown in an OK box before it is accepted, or accepted silently.
                                // In both modes the type 4 auto-accept is checked first, and any
                                // other text gets a Yes/No prompt. Example: with cbLiberar
                                // checked, a type 4 row whose liberado is "1" gets Yes with no
                                // box. With liberado "0" it goes to the prompt unless the text
                                // contains terminado.
                                if (cbFinalizado.Checked) {
                                    if (cbLiberar.Checked && tipoMensagem == 4 && liberado=="1") {
                                        resp = "Yes";
                                    }
                                    else if (notificacao.ToLower().Contains("terminado")) {
                                        MessageBox.Show(notificacao, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//aceitar
                                        resp = "Yes";
                                    }//aparecer notificacao finalizado
                                    else {
                                        DialogResult res = MessageBox.Show(notificacao + "\nConfirma?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        resp = res.ToString();
                                    }
                                }
                                else {
                                    if (cbLiberar.Checked && tipoMensagem == 4 && liberado=="1") {
                                        resp = "Yes";
                                    }
                                    else if (notificacao.ToLower().Contains("terminado")) {
                                        resp = "Yes";
                                    }
                                    else {
                                        DialogResult res = MessageBox.Show(notificacao + "\nConfirma?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                                        resp = res.ToString();
                                    }
                                }

                                // inserido is set before the type-specific work. btnNaoLida_Click
                                // later refuses to reset rows carrying this flag.
                                if (resp == "Yes") {
                                    Banco.insere("UPDATE notificacoes SET inserido='1' WHERE id='" + id + "'");

                                    // Type 3 sets the device's tempmobile status to L, the same
                                    // value btnLiberar_Click writes by id.
                                    if (tipoMensagem == 3) {//liberado
                                        Banco.insere("UPDATE tempmobile SET status='L' WHERE mobile='" + escapa(referencia) + "'");
                                        log(notificacao, "OPERACAO");
                                    }
                                    else if (tipoMensagem == 2) {//remover
                                        // Type 2 copies the itemcomanda row, joined to produtos
                                        // for Descricao, into Cancelamentos with the notification
                                        // text as motivo, and then deletes it. The SELECT must run
                                        // before the DELETE because the cancellation is built from
                                        // the item's own values. The Read result is not checked,
                                        // so iditem must match an existing idLanc.
                                        log(notificacao, "EXCLUSAO");
                                        sql = "SELECT idProduto,Descricao,Comanda,itemcomanda.qtde,Valor FROM itemcomanda ";
                                        sql += "INNER JOIN produtos ON produtos.Codigo = itemcomanda.idProduto WHERE idLanc='" + escapa(idRemover) + "'";

                                        OdbcDataReader rs1 = Banco.consultaODBC(sql);
                                        rs1.Read();

                                        sql = "INSERT INTO Cancelamentos (idProduto, descricao, referencia, qtde, valor, motivo, usuario, tipo, idcaixa)";
                                        sql += " VALUES ('" + escapa(rs1.GetString(0)) + "','" + escapa(rs1.GetString(1)) + "','" + escapa(rs1.GetString(2)) + "',";
                                        sql += "'" + escapa(rs1.GetString(3)) + "','" + escapa(rs1.GetString(4)) + "','" + escapa(notificacao) + "','AUTOATENDIMENTO','COMANDA','1')";
                                        rs1.Close();

                                        Banco.insere(sql);
                                        Banco.insere("DELETE FROM itemcomanda WHERE idLanc='" + escapa(idRemover) + "'");
                                    }
                                    else if (tipoMensagem == 4) {
                                            // Type 4 stops the bell and sets liberado to 1 for the
                                            // device. That flag is what later lets cbLiberar
                                            // auto-accept the same device's requests.
                                            Player.Stop();

                                            sql = "UPDATE tempmobile SET liberado='1' WHERE mobile='"+escapa(referencia)+"'";
                                            Banco.insere(sql);

                                            // Reader columns by position: 0 Comanda, 1 idProduto,
                                            // 2 qtde, 3 Valor, 4 OBS, 5 idMeia, 6 Unidade, 7
                                            // DataHora, 8 status label from etiqueta, 9
                                            // TempoPreparo. The inserts below read these ordinals
                                            // and use mesa in place of column 0.
                                            sql = "SELECT tempitemcomanda.Comanda, tempitemcomanda.idProduto, tempitemcomanda.qtde, ";
                                            sql += "tempitemcomanda.Valor, tempitemcomanda.OBS, tempitemcomanda.idMeia, tempitemcomanda.Unidade, ";
                                            sql += "tempitemcomanda.DataHora, IF(tempitemcomanda.etiqueta=1,'PREPARANDO','Não Monitorado') AS Status,";
                                            sql += "tempitemcomanda.TempoPreparo FROM tempitemcomanda ";
                                            sql += "WHERE idAparelho='" + escapa(referencia) + "' AND Status='L'";

                                            OdbcDataReader rs1 = Banco.consultaODBC(sql);

                                            // With no L items for the device, nothing is logged or
                                            // moved, but the notification is still marked read at
                                            // the end.
                                            if (rs1.HasRows) {//se houver itens liberados na tempitemcomanda
                                                log(notificacao, "OPERACAO");
                                                sql = "SELECT SeqComanda FROM sequencias";
                                                OdbcDataReader rs3 = Banco.consultaODBC(sql);
                                                rs3.Read();
                                                
                                                // The next sequence is read even when the comanda
                                                // already exists, but it is saved only when a new
                                                // comanda is created. Example: SeqComanda 41 gives
                                                // idPedido 42.
                                                Int32 seq = rs3.GetInt32(0) + 1;
                                                rs3.Close();

                                                sql = "SELECT * FROM comanda WHERE Comanda='" + escapa(mesa) + "'";
                                                OdbcDataReader rs2 = Banco.consultaODBC(sql);

                                                // Existing comanda: items are appended and its
                                                // status is set to 2.
                                                if (rs2.HasRows) {//se comanda já existir
                                                    while (rs1.Read()) {
                                                        // Descricao is looked up per item for Descricao2.
                                                        // Lancado is fixed to CLIENTE and etiqueta to 1.
                                                        OdbcDataReader rsd = Banco.consultaODBC("SELECT Descricao FROM produtos WHERE Codigo='" + escapa(rs1.GetString(1)) + "'");
                                                        rsd.Read();

                                                        sql = "INSERT INTO itemcomanda (Comanda, idProduto, qtde, Valor, OBS, idMeia, Unidade, Lancado, DataHora, Status, Descricao2,TempoPreparo, etiqueta) ";
                                                        sql += " VALUES ('" + escapa(mesa) + "', '" + escapa(rs1.GetString(1)) + "', '" + escapa(rs1.GetString(2)) + "', ";
                                                        sql += "'" + escapa(rs1.GetString(3)) + "', '" + escapa(rs1.GetString(4)) + "', '" + escapa(rs1.GetString(5)) + "', '" + escapa(rs1.GetString(6)) + "', ";
                                                        sql += "'CLIENTE', '" + escapa(rs1.GetString(7)) + "', '" + escapa(rs1.GetString(8)) + "','" + escapa(rsd.GetString(0)) + "','" + escapa(rs1.GetString(9)) + "','1')";

                                                        Banco.insere(sql);
                                                        rsd.Close();
                                                    }

                                                    sql = "Update comanda SET status = 2 WHERE Comanda = '" + escapa(mesa) + "'";
                                                    Banco.insere(sql);
                                                }
                                                else {//criar comanda
                                                    // New comanda: the sequence is saved first, then a
                                                    // comanda is created with Garcon ADMIN, Mesa equal
                                                    // to the comanda number, Couvert and Servico -1, one
                                                    // occupant and status 0. The status 2 update below
                                                    // replaces that status.
                                                    Banco.insere("UPDATE sequencias SET SeqComanda = '" + seq + "'");
                                                    sql = "INSERT INTO comanda(idPedido,Comanda,Garcon,Inicio,Mesa,Couvert,Servico,Ocupantes,Status) ";
                                                    sql += "VALUES('" + seq + "','" + escapa(mesa) + "','ADMIN',NOW(),'" + escapa(mesa) + "',-1,-1,1,0)";
                                                    Banco.insere(sql);

                                                    // Same item copy as the existing-comanda branch;
                                                    // keep both in step when the columns change.
                                                    while (rs1.Read()) {
                                                        OdbcDataReader rsd = Banco.consultaODBC("SELECT Descricao FROM produtos WHERE Codigo='" + escapa(rs1.GetString(1)) + "'");
                                                        rsd.Read();

                                                        sql = "INSERT INTO itemcomanda (Comanda, idProduto, qtde, Valor, OBS, idMeia, Unidade, Lancado, DataHora, Status, Descricao2,TempoPreparo, etiqueta) ";
                                                        sql += " VALUES ('" + escapa(mesa) + "', '" + escapa(rs1.GetString(1)) + "', '" + escapa(rs1.GetString(2)) + "', ";
                                                        sql += "'" + escapa(rs1.GetString(3)) + "', '" + escapa(rs1.GetString(4)) + "', '" + escapa(rs1.GetString(5)) + "', '" + escapa(rs1.GetString(6)) + "', ";
                                                        sql += "'CLIENTE', '" + escapa(rs1.GetString(7)) + "', '" + escapa(rs1.GetString(8)) + "','" + escapa(rsd.GetString(0)) + "','" + escapa(rs1.GetString(9)) + "','1')";

                                                        Banco.insere(sql);
                                                        rsd.Close();
                                                    }

                                                    sql = "Update comanda SET status = 2 WHERE Comanda = '" + escapa(mesa) + "'";
                                                    Banco.insere(sql);    
                                                }
                                                rs2.Close();
                                                //limpar temp
                                                Banco.insere("DELETE FROM tempitemcomanda WHERE idAparelho='" + escapa(referencia) + "' AND  status='L'");
                                            }
                                            rs1.Close();
                                    
                                        }
                                    }
                                else{//negou
                                    // A No on type 4 only silences the bell. liberado and the temp
                                    // items stay as they were.
                                    if (tipoMensagem == 4) {
                                        Player.Stop();
                                    }
                                }

                                // Types 2 to 5 are marked read whatever the answer, so a refused
                                // request is not asked again.
                                Banco.insere("UPDATE notificacoes SET status='1' WHERE id='" + id + "'");
                            }
                        }

                        // Grids are reloaded once per batch, then polling resumes.
                        atualizar();
                        timer.Start();
                    }
                    rs.Close();
                }
                else {
                    atualizar();
                }
            }
            catch (Exception erro) {
                // Any exception ends the whole batch. Rows not yet set to status 1 still match the
                // poll and are handled on a later pass.
                MessageBox.Show(erro.Message);    
                // The batch stopped the timer; polling goes on once the error is read.
                timer.Start();
            }
        }

        /// <summary>
        /// Restarts the timer with the seconds in txtTick. Convert.ToInt32 throws on non-numeric
        /// text, and Form1_Load calls this with the designer default of 10.
        /// </summary>
        private void atualizaTimer() {
            timer.Enabled = false;
            timer.Stop();
            // The box holds seconds and Interval takes milliseconds: "10" gives 10000. Empty text
            // and "0" are refused by btnSalvar_Click before they get here.
            timer.Interval = Convert.ToInt32(txtTick.Text) * 1000;
            timer.Enabled = true;
            timer.Start();
        }

        /// <summary>
        /// Binds the tempmobile grid. DataSource is cleared first so the new table's columns
        /// replace the old ones. The id column is hidden but kept, because dgv_CellClick reads it.
        /// If the query returns no id column, the lookup throws and the form closes after showing
        /// the error.
        /// </summary>
        private void inseredgv(string sql) {
            try {
                dgv.DataSource = null;
                datagrid = Banco.consulta(sql);

                if (datagrid != null) {
                    dgv.DataSource = datagrid;
                    dgv.AutoResizeColumns();
                    dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgv.Columns["id"].Visible = false;
                }
            }
            catch (Exception erro) {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        /// <summary>
        /// Same pattern for notifications. id, status and tipomensagem stay in the table but are
        /// hidden, because btnNaoLida_Click reads id and dgvNotificacoes_RowPrePaint reads status.
        /// </summary>
        private void inseredgvNotificacoes(string sql) {
            try {
                dgvNotificacoes.DataSource = null;
                datagrid = Banco.consulta(sql);

                if (datagrid != null) {
                    dgvNotificacoes.DataSource = datagrid;
                    dgvNotificacoes.AutoResizeColumns();
                    dgvNotificacoes.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
                    dgvNotificacoes.Columns["id"].Visible = false;
                    dgvNotificacoes.Columns["status"].Visible = false;
                    dgvNotificacoes.Columns["tipomensagem"].Visible = false;
                }
            }
            catch (Exception erro) {
                MessageBox.Show(erro.Message, "Erro", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.Close();
            }
        }

        public void AtualizaGarcom() {
            List<SourceComboBox> sourceCombo = new List<SourceComboBox>();
            sourceCombo.Add(new SourceComboBox(-1, "Selecionar"));
            sourceCombo.Add(new SourceComboBox(-2, "Todos"));

            OdbcDataReader rs = Banco.consultaODBC("SELECT codigo, nome FROM vendedores WHERE tipo='GARCON' ORDER BY nome");
            while (rs.Read()) {
                sourceCombo.Add(new SourceComboBox(rs.GetInt32(0), rs.GetString(1)));
            }

            cmbGarcom.DataSource = sourceCombo;
            cmbGarcom.DisplayMember = "Display";
            cmbGarcom.ValueMember = "Value";
            cmbGarcom.SelectedIndex = 0;
        }

        /// <summary>
        /// Startup order: the date range is set to one day either side of now before the first
        /// load, then the combo is filled and then the timer starts. Each date change also fires
        /// ValueChanged, which calls atualizar on its own.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e) {
            Player.SoundLocation = @"C:\VALRALINComanda\campainha.wav";
            dataInicio.Value = DateTime.Now.AddDays(-1);
            dataFim.Value = DateTime.Now.AddDays(1);

            atualizar();
            AtualizaGarcom();
            atualizaTimer();

            btnBloquear.Enabled = false;
            btnLiberar.Enabled = false;

            // A missing config row is seeded with 0, and the box keeps its unchecked designer
            // default. Any stored value other than "0" counts as checked.
            OdbcDataReader rs = Banco.consultaODBC("SELECT valor FROM config WHERE variavel='cbFinalizado'");
            if (rs.HasRows) {
                rs.Read();

                if (rs.GetString(0) == "0") {
                    cbFinalizado.Checked = false;
                }
                else {
                    cbFinalizado.Checked = true;
                }
            }
            else {
                Banco.insere("INSERT INTO config (variavel, valor) VALUES ('cbFinalizado','0')");
            } 

            rs = Banco.consultaODBC("SELECT valor FROM config WHERE variavel='cbLiberar'");
            if (rs.HasRows) {
                rs.Read();

                if (rs.GetString(0) == "0") {
                    cbLiberar.Checked = false;
                }
                else {
                    cbLiberar.Checked = true;
                }
            }
            else {
                Banco.insere("INSERT INTO config (variavel, valor) VALUES ('cbLiberar','0')");
            } 

            // The form starts minimized, so polls only refresh the grids until the window is
            // restored, which then triggers Form1_Resize.
            WindowState = FormWindowState.Minimized;            
        }

        /// <summary>
        /// Rebuilds both grids and clears their selection, then disables the three action buttons.
        /// Each button is enabled again only by a fresh click on a row.
        /// </summary>
        private void atualizar() {
            string where = "";
            if (rdbBloqueados.Checked) {
                where = "AND status='B' ";
            }
            else if (rdbLiberados.Checked) {
                where = "AND status='L' ";
            }
            sql = "SELECT id,nome AS Nome, comanda AS Mesa, mobile AS Código, IF(status='B', 'Bloqueado', 'Liberado') AS Status FROM tempmobile";
            sql += " WHERE (data BETWEEN '" + dataInicio.Value.ToString("yyyy-MM-dd") + "' AND '" + dataFim.Value.ToString("yyyy-MM-dd") + "')" + where + " ORDER BY data DESC";

            inseredgv(sql);
            dgv.ClearSelection();

            // Uses the poll's conditions without the status test, so read rows stay listed.
            // Ordering by status puts the pending '0' rows first, newest first within each group.
            sql = "SELECT id, datacadastro AS Data, notificacao AS Mensagem, status, comanda AS Mesa, tipomensagem FROM notificacoes WHERE vendedor='0' OR tipomensagem='2' OR tipomensagem='1' OR  tipomensagem='5' ORDER BY status,datacadastro DESC";

            inseredgvNotificacoes(sql);
            dgvNotificacoes.ClearSelection();

            btnBloquear.Enabled = false;
            btnLiberar.Enabled = false;
            btnNaoLida.Enabled = false;

            // Uses the same condition as the poll; any match flashes the window through
            // FlashWindow.Flash.
            sql = "SELECT * FROM notificacoes WHERE status='0' AND vendedor='0' OR (tipomensagem='2' AND status='0') OR (tipomensagem='1' AND status='0') OR (tipomensagem='5' AND status='0')";
            OdbcDataReader rs = Banco.consultaODBC(sql);

            if (rs.HasRows) {
                FlashWindow.Flash(this);    
            }
            rs.Close();
        }

        private void btnAtualizar_Click(object sender, EventArgs e) {
            atualizar();        
        }

        /// <summary>
        /// Header clicks (RowIndex -1) are ignored. The Status label picks the button: a Liberado
        /// row can only be blocked, and any other row only released.
        /// </summary>
        private void dgv_CellClick(object sender, DataGridViewCellEventArgs e) {
            
            if (e.RowIndex != -1) {

                nome = dgv.CurrentRow.Cells["Nome"].Value.ToString();
                id = dgv.CurrentRow.Cells["id"].Value.ToString();

                if (dgv.CurrentRow.Cells["Status"].Value.ToString() == "Liberado") {
                    btnBloquear.Enabled = true;
                    btnLiberar.Enabled = false;
                }
                else {
                    btnBloquear.Enabled = false;
                    btnLiberar.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Updates by the tempmobile id saved from the grid click and then refreshes, which
        /// disables both buttons again. The confirmation uses the saved nome.
        /// </summary>
        private void btnLiberar_Click(object sender, EventArgs e) {
            sql = "UPDATE tempmobile SET status='L' WHERE id='" + id + "'";
            Banco.insere(sql);
            atualizar();
            MessageBox.Show("Cliente " + nome + " liberado com sucesso!", "Liberação", MessageBoxButtons.OK, MessageBoxIcon.Information);        
        }

        private void btnBloquear_Click(object sender, EventArgs e) {
            sql = "UPDATE tempmobile SET status='B' WHERE id='" + id + "'";
            Banco.insere(sql);
            atualizar();
            MessageBox.Show("Cliente " + nome + " bloqueado com sucesso!", "Liberação", MessageBoxButtons.OK, MessageBoxIcon.Information);        
        }

        /// <summary>
        /// Text must parse as an integer of at least 1 before atualizaTimer converts it. Example:
        /// "abc" and "0" both show the message and leave the timer unchanged.
        /// </summary>
        private void btnSalvar_Click(object sender, EventArgs e) {
            int segundos;
            if (!int.TryParse(txtTick.Text, out segundos) || segundos < 1) {
                MessageBox.Show("Digite um intervalo de pelo menos 1 segundo", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            atualizaTimer();
            MessageBox.Show("Salvo com sucesso!", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Each key press is passed to PermitirNumero.semVirgula with its event args.
        /// </summary>
        private void txtTick_KeyPress(object sender, KeyPressEventArgs e) {
            permitirNumero.semVirgula(e);
        }

        /// <summary>
        /// Row colour comes from the Status label built in atualizar's query: Bloqueado is red and
        /// any other value green.
        /// </summary>
        private void dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            if (dgv.Rows[e.RowIndex].Cells["Status"].Value.ToString().Equals("Bloqueado")) {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            }
            else {
                dgv.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Green;
            }
        }

        /// <summary>
        /// Reads the hidden raw status: "0" (pending) is red and anything else green.
        /// </summary>
        private void dgvNotificacoes_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            if (dgvNotificacoes.Rows[e.RowIndex].Cells["status"].Value.ToString().Equals("0")) {
                dgvNotificacoes.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Red;
            }
            else {
                dgvNotificacoes.Rows[e.RowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.Green;
            }

        }

        private void Form1_Resize(object sender, EventArgs e) {
            // Restoring the window processes pending notifications at once, without waiting for
            // the next tick. The designer's autoscaling resizes the form before it is shown, which
            // must not poll.
            if (this.WindowState == FormWindowState.Normal && this.Visible) {
                verificaNotificacao();
            }
        }

        private void btnMensagem_Click(object sender, EventArgs e) {
            if (!cmbGarcom.SelectedValue.Equals(-1)) {
                if (txtMensagem.Text != "") {
                    if (!cmbGarcom.SelectedValue.Equals(-2)) {
                        sql = "INSERT INTO notificacoes (vendedor, notificacao, tipomensagem) VALUES ('" + cmbGarcom.SelectedValue + "', 'Mensagem do Caixa: " + escapa(txtMensagem.Text) + "', '0')";
                        if (Banco.insere(sql)) {
                            MessageBox.Show("Mensagem enviada com sucesso!", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            txtMensagem.Text = "";
                        }
                        else {
                            MessageBox.Show("Ocorreu um erro ao enviar a mensagem", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else {
                        OdbcDataReader rs = Banco.consultaODBC("SELECT codigo, nome FROM vendedores WHERE tipo='GARCON' ORDER BY nome");
                        while (rs.Read()) {
                            sql = "INSERT INTO notificacoes (vendedor, notificacao, tipomensagem) VALUES ('" + rs.GetString(0) + "', 'Mensagem do Caixa: " + escapa(txtMensagem.Text) + "', '0')";
                            if (!Banco.insere(sql)) {
                                MessageBox.Show("Ocorreu um erro ao enviar a mensagem para " + rs.GetString(1), "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                        MessageBox.Show("Mensagem enviada para todos os garçons!", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        txtMensagem.Text = "";
                    }
                }
                else {
                    MessageBox.Show("Digite uma mensagem para enviar", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            else {
                MessageBox.Show("Escolha um garçom para enviar a mensagem", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Rows already applied (inserido 1) cannot go back to pending, because the next poll would
        /// apply their change again. Any other row is set to status 0 and is handled again on the
        /// next poll.
        /// </summary>
        private void btnNaoLida_Click(object sender, EventArgs e) {
            sql = "SELECT inserido FROM notificacoes WHERE id='" + dgvNotificacoes.CurrentRow.Cells["id"].Value.ToString() + "' AND inserido='1'";
            OdbcDataReader rs = Banco.consultaODBC(sql);

            if (rs.HasRows) {
                MessageBox.Show("Está notificação não pode ser marcada como não lida, por ja estar inserida!", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            sql = "UPDATE notificacoes SET Status='0' WHERE id=" + dgvNotificacoes.CurrentRow.Cells["id"].Value.ToString();

            if (Banco.insere(sql)) {
                MessageBox.Show("Notificação marcada como não lida com sucesso!", "VALRALINComanda", MessageBoxButtons.OK, MessageBoxIcon.Information);    
            }
            btnNaoLida.Enabled = false;
            atualizar();
        }

        /// <summary>
        /// Only enables the button; btnNaoLida_Click reads the row from CurrentRow when it is
        /// pressed.
        /// </summary>
        private void dgvNotificacoes_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex != -1) {
                btnNaoLida.Enabled = true;
            }
        }

        private void dataInicio_ValueChanged(object sender, EventArgs e) {
            atualizar();
        }

        private void dataFim_ValueChanged(object sender, EventArgs e) {
            atualizar();
        }

        /// <summary>
        /// Saves the box state in config right after the click, so Form1_Load restores it on the
        /// next start. The row exists because Form1_Load seeds it when missing.
        /// </summary>
        private void cbFinalizado_Click(object sender, EventArgs e) {
            if (cbFinalizado.Checked) {
                Banco.insere("UPDATE config SET valor='1' WHERE variavel='cbFinalizado'");
            }
            else {
                Banco.insere("UPDATE config SET valor='0' WHERE variavel='cbFinalizado'");
            }
        }

        /// <summary>
        /// Same persistence for cbLiberar, whose state decides the type 4 auto-accept in
        /// verificaNotificacao.
        /// </summary>
        private void cbLiberar_Click(object sender, EventArgs e) {
            if (cbLiberar.Checked) {
                Banco.insere("UPDATE config SET valor='1' WHERE variavel='cbLiberar'");
            }
            else {
                Banco.insere("UPDATE config SET valor='0' WHERE variavel='cbLiberar'");
            }
        }
       
    }
}
