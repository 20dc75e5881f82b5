namespace MelvoRix {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.tabs = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cbFinalizado = new System.Windows.Forms.CheckBox();
            this.btnNaoLida = new System.Windows.Forms.Button();
            this.dgvNotificacoes = new System.Windows.Forms.DataGridView();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnMensagem = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMensagem = new System.Windows.Forms.TextBox();
            this.lblGarcom = new System.Windows.Forms.Label();
            this.cmbGarcom = new System.Windows.Forms.ComboBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnBloquear = new System.Windows.Forms.Button();
            this.btnLiberar = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.rdbBloqueados = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.dataFim = new System.Windows.Forms.DateTimePicker();
            this.rdbLiberados = new System.Windows.Forms.RadioButton();
            this.dataInicio = new System.Windows.Forms.DateTimePicker();
            this.rdbTodos = new System.Windows.Forms.RadioButton();
            this.dgv = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnSalvar = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTick = new System.Windows.Forms.TextBox();
            this.btnAtualizar = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cbLiberar = new System.Windows.Forms.CheckBox();
            this.tabs.SuspendLayout();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacoes)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.tabPage3);
            this.tabs.Controls.Add(this.tabPage2);
            this.tabs.Controls.Add(this.tabPage1);
            this.tabs.Location = new System.Drawing.Point(9, 48);
            this.tabs.Name = "tabs";
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(672, 307);
            this.tabs.TabIndex = 248;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cbLiberar);
            this.tabPage3.Controls.Add(this.cbFinalizado);
            this.tabPage3.Controls.Add(this.btnNaoLida);
            this.tabPage3.Controls.Add(this.dgvNotificacoes);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(664, 281);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Notificações";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // cbFinalizado
            // 
            this.cbFinalizado.AutoSize = true;
            this.cbFinalizado.Location = new System.Drawing.Point(310, 28);
            this.cbFinalizado.Name = "cbFinalizado";
            this.cbFinalizado.Size = new System.Drawing.Size(227, 17);
            this.cbFinalizado.TabIndex = 2;
            this.cbFinalizado.Text = "Aparecer mensagem de produto finalizado.";
            this.cbFinalizado.UseVisualStyleBackColor = true;
            this.cbFinalizado.Click += new System.EventHandler(this.cbFinalizado_Click);
            // 
            // btnNaoLida
            // 
            this.btnNaoLida.Enabled = false;
            this.btnNaoLida.Location = new System.Drawing.Point(6, 6);
            this.btnNaoLida.Name = "btnNaoLida";
            this.btnNaoLida.Size = new System.Drawing.Size(194, 36);
            this.btnNaoLida.TabIndex = 0;
            this.btnNaoLida.Text = "Marcar mensagem como lida";
            this.btnNaoLida.UseVisualStyleBackColor = true;
            this.btnNaoLida.Click += new System.EventHandler(this.btnNaoLida_Click);
            // 
            // dgvNotificacoes
            // 
            this.dgvNotificacoes.AllowUserToAddRows = false;
            this.dgvNotificacoes.AllowUserToResizeRows = false;
            this.dgvNotificacoes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvNotificacoes.Location = new System.Drawing.Point(6, 48);
            this.dgvNotificacoes.MultiSelect = false;
            this.dgvNotificacoes.Name = "dgvNotificacoes";
            this.dgvNotificacoes.ReadOnly = true;
            this.dgvNotificacoes.RowHeadersVisible = false;
            this.dgvNotificacoes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotificacoes.Size = new System.Drawing.Size(652, 227);
            this.dgvNotificacoes.TabIndex = 3;
            this.dgvNotificacoes.TabStop = false;
            this.dgvNotificacoes.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvNotificacoes_CellClick);
            this.dgvNotificacoes.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgvNotificacoes_RowPrePaint);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.btnMensagem);
            this.tabPage2.Controls.Add(this.label2);
            this.tabPage2.Controls.Add(this.txtMensagem);
            this.tabPage2.Controls.Add(this.lblGarcom);
            this.tabPage2.Controls.Add(this.cmbGarcom);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(664, 281);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Mensagem para Garçom";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // btnMensagem
            // 
            this.btnMensagem.Location = new System.Drawing.Point(187, 201);
            this.btnMensagem.Name = "btnMensagem";
            this.btnMensagem.Size = new System.Drawing.Size(359, 55);
            this.btnMensagem.TabIndex = 2;
            this.btnMensagem.Text = "Enviar Mensagem";
            this.btnMensagem.UseVisualStyleBackColor = true;
            this.btnMensagem.Click += new System.EventHandler(this.btnMensagem_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(184, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 261;
            this.label2.Text = "Mensagem:";
            // 
            // txtMensagem
            // 
            this.txtMensagem.Location = new System.Drawing.Point(187, 76);
            this.txtMensagem.Multiline = true;
            this.txtMensagem.Name = "txtMensagem";
            this.txtMensagem.Size = new System.Drawing.Size(359, 119);
            this.txtMensagem.TabIndex = 1;
            // 
            // lblGarcom
            // 
            this.lblGarcom.AutoSize = true;
            this.lblGarcom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGarcom.Location = new System.Drawing.Point(131, 31);
            this.lblGarcom.Name = "lblGarcom";
            this.lblGarcom.Size = new System.Drawing.Size(50, 13);
            this.lblGarcom.TabIndex = 259;
            this.lblGarcom.Text = "Garçom";
            // 
            // cmbGarcom
            // 
            this.cmbGarcom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGarcom.FormattingEnabled = true;
            this.cmbGarcom.Location = new System.Drawing.Point(187, 31);
            this.cmbGarcom.Name = "cmbGarcom";
            this.cmbGarcom.Size = new System.Drawing.Size(350, 21);
            this.cmbGarcom.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btnBloquear);
            this.tabPage1.Controls.Add(this.btnLiberar);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.dgv);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(664, 281);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Liberações auto atendimento";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btnBloquear
            // 
            this.btnBloquear.Location = new System.Drawing.Point(563, 127);
            this.btnBloquear.Name = "btnBloquear";
            this.btnBloquear.Size = new System.Drawing.Size(95, 56);
            this.btnBloquear.TabIndex = 3;
            this.btnBloquear.Text = "Bloquear";
            this.btnBloquear.UseVisualStyleBackColor = true;
            this.btnBloquear.Click += new System.EventHandler(this.btnBloquear_Click);
            // 
            // btnLiberar
            // 
            this.btnLiberar.Location = new System.Drawing.Point(563, 65);
            this.btnLiberar.Name = "btnLiberar";
            this.btnLiberar.Size = new System.Drawing.Size(95, 56);
            this.btnLiberar.TabIndex = 2;
            this.btnLiberar.Text = "Liberar";
            this.btnLiberar.UseVisualStyleBackColor = true;
            this.btnLiberar.Click += new System.EventHandler(this.btnLiberar_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.rdbBloqueados);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.dataFim);
            this.groupBox1.Controls.Add(this.rdbLiberados);
            this.groupBox1.Controls.Add(this.dataInicio);
            this.groupBox1.Controls.Add(this.rdbTodos);
            this.groupBox1.Location = new System.Drawing.Point(6, 13);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(547, 41);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Filtros";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(426, 19);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(13, 13);
            this.label5.TabIndex = 3;
            this.label5.Text = "a";
            // 
            // rdbBloqueados
            // 
            this.rdbBloqueados.AutoSize = true;
            this.rdbBloqueados.Location = new System.Drawing.Point(156, 17);
            this.rdbBloqueados.Name = "rdbBloqueados";
            this.rdbBloqueados.Size = new System.Drawing.Size(81, 17);
            this.rdbBloqueados.TabIndex = 2;
            this.rdbBloqueados.Text = "Bloqueados";
            this.rdbBloqueados.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(285, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Data:";
            // 
            // dataFim
            // 
            this.dataFim.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dataFim.Location = new System.Drawing.Point(445, 15);
            this.dataFim.Name = "dataFim";
            this.dataFim.Size = new System.Drawing.Size(96, 20);
            this.dataFim.TabIndex = 1;
            this.dataFim.ValueChanged += new System.EventHandler(this.dataFim_ValueChanged);
            // 
            // rdbLiberados
            // 
            this.rdbLiberados.AutoSize = true;
            this.rdbLiberados.Location = new System.Drawing.Point(79, 17);
            this.rdbLiberados.Name = "rdbLiberados";
            this.rdbLiberados.Size = new System.Drawing.Size(71, 17);
            this.rdbLiberados.TabIndex = 1;
            this.rdbLiberados.Text = "Liberados";
            this.rdbLiberados.UseVisualStyleBackColor = true;
            // 
            // dataInicio
            // 
            this.dataInicio.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dataInicio.Location = new System.Drawing.Point(324, 15);
            this.dataInicio.Name = "dataInicio";
            this.dataInicio.Size = new System.Drawing.Size(96, 20);
            this.dataInicio.TabIndex = 0;
            this.dataInicio.ValueChanged += new System.EventHandler(this.dataInicio_ValueChanged);
            // 
            // rdbTodos
            // 
            this.rdbTodos.AutoSize = true;
            this.rdbTodos.Checked = true;
            this.rdbTodos.Location = new System.Drawing.Point(18, 17);
            this.rdbTodos.Name = "rdbTodos";
            this.rdbTodos.Size = new System.Drawing.Size(55, 17);
            this.rdbTodos.TabIndex = 0;
            this.rdbTodos.TabStop = true;
            this.rdbTodos.Text = "Todos";
            this.rdbTodos.UseVisualStyleBackColor = true;
            // 
            // dgv
            // 
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv.Location = new System.Drawing.Point(6, 65);
            this.dgv.MultiSelect = false;
            this.dgv.Name = "dgv";
            this.dgv.ReadOnly = true;
            this.dgv.RowHeadersVisible = false;
            this.dgv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv.Size = new System.Drawing.Size(547, 210);
            this.dgv.TabIndex = 247;
            this.dgv.TabStop = false;
            this.dgv.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgv_CellClick);
            this.dgv.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_RowPrePaint);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnSalvar);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtTick);
            this.groupBox2.Location = new System.Drawing.Point(486, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(191, 53);
            this.groupBox2.TabIndex = 254;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Atualizar em";
            // 
            // btnSalvar
            // 
            this.btnSalvar.Location = new System.Drawing.Point(126, 15);
            this.btnSalvar.Name = "btnSalvar";
            this.btnSalvar.Size = new System.Drawing.Size(55, 28);
            this.btnSalvar.TabIndex = 265;
            this.btnSalvar.Text = "Salvar";
            this.btnSalvar.UseVisualStyleBackColor = true;
            this.btnSalvar.Click += new System.EventHandler(this.btnSalvar_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(67, 23);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 264;
            this.label4.Text = "segundos";
            // 
            // txtTick
            // 
            this.txtTick.Location = new System.Drawing.Point(17, 19);
            this.txtTick.Name = "txtTick";
            this.txtTick.Size = new System.Drawing.Size(47, 20);
            this.txtTick.TabIndex = 263;
            this.txtTick.Text = "10";
            this.txtTick.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTick.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtTick_KeyPress);
            // 
            // btnAtualizar
            // 
            this.btnAtualizar.Image = global::MelvoRix.Properties.Resources.atualizar;
            this.btnAtualizar.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAtualizar.Location = new System.Drawing.Point(405, 20);
            this.btnAtualizar.Name = "btnAtualizar";
            this.btnAtualizar.Size = new System.Drawing.Size(75, 40);
            this.btnAtualizar.TabIndex = 1;
            this.btnAtualizar.Text = "Atualizar";
            this.btnAtualizar.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnAtualizar.UseVisualStyleBackColor = true;
            this.btnAtualizar.Click += new System.EventHandler(this.btnAtualizar_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 25);
            this.label1.TabIndex = 249;
            this.label1.Text = "VALRALINComanda Notificações";
            // 
            // timer
            // 
            this.timer.Interval = 60;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cbLiberar
            // 
            this.cbLiberar.AutoSize = true;
            this.cbLiberar.Location = new System.Drawing.Point(310, 5);
            this.cbLiberar.Name = "cbLiberar";
            this.cbLiberar.Size = new System.Drawing.Size(343, 17);
            this.cbLiberar.TabIndex = 1;
            this.cbLiberar.Text = "Não pedir confirmação de inclusão a cada item pedido pelo cliente.";
            this.cbLiberar.UseVisualStyleBackColor = true;
            this.cbLiberar.Click += new System.EventHandler(this.cbLiberar_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(693, 367);
            this.Controls.Add(this.btnAtualizar);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabs);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VALRALINComanda Notificações";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Resize += new System.EventHandler(this.Form1_Resize);
            this.tabs.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotificacoes)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabs;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblGarcom;
        private System.Windows.Forms.ComboBox cmbGarcom;
        private System.Windows.Forms.Button btnMensagem;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMensagem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnSalvar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTick;
        private System.Windows.Forms.Button btnBloquear;
        private System.Windows.Forms.Button btnLiberar;
        private System.Windows.Forms.Button btnAtualizar;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbBloqueados;
        private System.Windows.Forms.RadioButton rdbLiberados;
        private System.Windows.Forms.RadioButton rdbTodos;
        private System.Windows.Forms.DataGridView dgv;
        private System.Windows.Forms.DataGridView dgvNotificacoes;
        private System.Windows.Forms.Button btnNaoLida;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dataFim;
        private System.Windows.Forms.DateTimePicker dataInicio;
        private System.Windows.Forms.CheckBox cbFinalizado;
        private System.Windows.Forms.CheckBox cbLiberar;
    }
}
