namespace MonitorSUGEF {
    partial class Form1 {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.cmbHilos = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdProceso = new System.Windows.Forms.Button();
            this.cmdDetenerProceso = new System.Windows.Forms.Button();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmdLimpiarLogProcesamiento = new System.Windows.Forms.Button();
            this.txtLogProcesamiento = new System.Windows.Forms.TextBox();
            this.cmdLimpiarLogActividad = new System.Windows.Forms.Button();
            this.txtLogActividad = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnVer = new System.Windows.Forms.Button();
            this.cmdDescargarFirma = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cmdCargarFirma = new System.Windows.Forms.Button();
            this.txtPIN = new System.Windows.Forms.TextBox();
            this.tabLotes = new System.Windows.Forms.TabPage();
            this.tabControlMasivo = new System.Windows.Forms.TabControl();
            this.tabMasivo1 = new System.Windows.Forms.TabPage();
            this.lblUsuario = new System.Windows.Forms.Label();
            this.txtUsuario = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.cmdLogin = new System.Windows.Forms.Button();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tabMasivo2 = new System.Windows.Forms.TabPage();
            this.lblPrioridad = new System.Windows.Forms.Label();
            this.cmbPrioridad = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnValidarNombreLote = new System.Windows.Forms.Button();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblNombreLote = new System.Windows.Forms.Label();
            this.btnSelectFile = new System.Windows.Forms.Button();
            this.txtNombreLote = new System.Windows.Forms.TextBox();
            this.btnProcess = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.tabMasivo3 = new System.Windows.Forms.TabPage();
            this.cmdCancelar = new System.Windows.Forms.Button();
            this.cmdRetry = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtLoteCantidad = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cmdRefrescar = new System.Windows.Forms.Button();
            this.lblMensaje = new System.Windows.Forms.Label();
            this.prgExports = new System.Windows.Forms.ProgressBar();
            this.cmdRuta = new System.Windows.Forms.Button();
            this.txtRuta = new System.Windows.Forms.TextBox();
            this.checkedListBoxSalidas = new System.Windows.Forms.CheckedListBox();
            this.cmdProcesarSalida = new System.Windows.Forms.Button();
            this.chartEstadoProcesamiento = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.txtLoteDuracion = new System.Windows.Forms.TextBox();
            this.txtLoteFechaHora = new System.Windows.Forms.TextBox();
            this.txtLoteEstadoActual = new System.Windows.Forms.TextBox();
            this.txtLoteNombre = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cmdEstadoFiltrar = new System.Windows.Forms.Button();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbUsuarios = new System.Windows.Forms.ComboBox();
            this.treeLotes = new System.Windows.Forms.TreeView();
            this.tabConfiguracion = new System.Windows.Forms.TabPage();
            this.lblCargando = new System.Windows.Forms.Label();
            this.tableLayoutPanelConfiguration = new System.Windows.Forms.TableLayoutPanel();
            this.cmdConfiguracion = new System.Windows.Forms.Button();
            this.lblConfiguracion = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusProcesosActivos = new System.Windows.Forms.ToolStripStatusLabel();
            this.ToolStripStatusFirma = new System.Windows.Forms.ToolStripStatusLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tabMain.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabLotes.SuspendLayout();
            this.tabControlMasivo.SuspendLayout();
            this.tabMasivo1.SuspendLayout();
            this.tabMasivo2.SuspendLayout();
            this.tabMasivo3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartEstadoProcesamiento)).BeginInit();
            this.tabConfiguracion.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbHilos
            // 
            this.cmbHilos.BackColor = System.Drawing.Color.LightGray;
            this.cmbHilos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbHilos.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbHilos.FormattingEnabled = true;
            this.cmbHilos.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.cmbHilos.Location = new System.Drawing.Point(321, 59);
            this.cmbHilos.Margin = new System.Windows.Forms.Padding(4);
            this.cmbHilos.Name = "cmbHilos";
            this.cmbHilos.Size = new System.Drawing.Size(120, 33);
            this.cmbHilos.TabIndex = 3;
            this.cmbHilos.SelectedIndexChanged += new System.EventHandler(this.cmbHilos_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 59);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(189, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "Procesos Simultáneos:";
            // 
            // cmdProceso
            // 
            this.cmdProceso.BackColor = System.Drawing.Color.DarkGray;
            this.cmdProceso.Enabled = false;
            this.cmdProceso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdProceso.ForeColor = System.Drawing.Color.Black;
            this.cmdProceso.Location = new System.Drawing.Point(25, 109);
            this.cmdProceso.Margin = new System.Windows.Forms.Padding(4);
            this.cmdProceso.Name = "cmdProceso";
            this.cmdProceso.Size = new System.Drawing.Size(205, 36);
            this.cmdProceso.TabIndex = 5;
            this.cmdProceso.Text = "Iniciar Proceso";
            this.cmdProceso.UseVisualStyleBackColor = false;
            this.cmdProceso.Click += new System.EventHandler(this.cmdProceso_Click);
            // 
            // cmdDetenerProceso
            // 
            this.cmdDetenerProceso.BackColor = System.Drawing.Color.DarkGray;
            this.cmdDetenerProceso.Enabled = false;
            this.cmdDetenerProceso.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDetenerProceso.ForeColor = System.Drawing.Color.Black;
            this.cmdDetenerProceso.Location = new System.Drawing.Point(238, 109);
            this.cmdDetenerProceso.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDetenerProceso.Name = "cmdDetenerProceso";
            this.cmdDetenerProceso.Size = new System.Drawing.Size(205, 36);
            this.cmdDetenerProceso.TabIndex = 7;
            this.cmdDetenerProceso.Text = "Detener Proceso";
            this.cmdDetenerProceso.UseVisualStyleBackColor = false;
            this.cmdDetenerProceso.Click += new System.EventHandler(this.cmdDetenerProceso_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabPage1);
            this.tabMain.Controls.Add(this.tabLotes);
            this.tabMain.Controls.Add(this.tabConfiguracion);
            this.tabMain.Location = new System.Drawing.Point(2, 15);
            this.tabMain.Margin = new System.Windows.Forms.Padding(4);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1322, 565);
            this.tabMain.TabIndex = 8;
            this.tabMain.SelectedIndexChanged += new System.EventHandler(this.tabMain_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Black;
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.cmdLimpiarLogProcesamiento);
            this.tabPage1.Controls.Add(this.txtLogProcesamiento);
            this.tabPage1.Controls.Add(this.cmdLimpiarLogActividad);
            this.tabPage1.Controls.Add(this.txtLogActividad);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.ForeColor = System.Drawing.Color.White;
            this.tabPage1.Location = new System.Drawing.Point(4, 34);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(4);
            this.tabPage1.Size = new System.Drawing.Size(1314, 527);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Principal";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(585, 308);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(86, 25);
            this.label13.TabIndex = 18;
            this.label13.Text = "Actividad";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(585, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 25);
            this.label12.TabIndex = 17;
            this.label12.Text = "Procesos";
            // 
            // cmdLimpiarLogProcesamiento
            // 
            this.cmdLimpiarLogProcesamiento.BackColor = System.Drawing.Color.DarkGray;
            this.cmdLimpiarLogProcesamiento.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLimpiarLogProcesamiento.ForeColor = System.Drawing.Color.Black;
            this.cmdLimpiarLogProcesamiento.Location = new System.Drawing.Point(1134, 294);
            this.cmdLimpiarLogProcesamiento.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLimpiarLogProcesamiento.Name = "cmdLimpiarLogProcesamiento";
            this.cmdLimpiarLogProcesamiento.Size = new System.Drawing.Size(171, 39);
            this.cmdLimpiarLogProcesamiento.TabIndex = 16;
            this.cmdLimpiarLogProcesamiento.Text = "Limpiar";
            this.cmdLimpiarLogProcesamiento.UseVisualStyleBackColor = false;
            // 
            // txtLogProcesamiento
            // 
            this.txtLogProcesamiento.BackColor = System.Drawing.Color.LightGray;
            this.txtLogProcesamiento.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogProcesamiento.Location = new System.Drawing.Point(585, 32);
            this.txtLogProcesamiento.Margin = new System.Windows.Forms.Padding(4);
            this.txtLogProcesamiento.Multiline = true;
            this.txtLogProcesamiento.Name = "txtLogProcesamiento";
            this.txtLogProcesamiento.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogProcesamiento.Size = new System.Drawing.Size(720, 254);
            this.txtLogProcesamiento.TabIndex = 15;
            // 
            // cmdLimpiarLogActividad
            // 
            this.cmdLimpiarLogActividad.BackColor = System.Drawing.Color.DarkGray;
            this.cmdLimpiarLogActividad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLimpiarLogActividad.ForeColor = System.Drawing.Color.Black;
            this.cmdLimpiarLogActividad.Location = new System.Drawing.Point(1134, 470);
            this.cmdLimpiarLogActividad.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLimpiarLogActividad.Name = "cmdLimpiarLogActividad";
            this.cmdLimpiarLogActividad.Size = new System.Drawing.Size(171, 39);
            this.cmdLimpiarLogActividad.TabIndex = 14;
            this.cmdLimpiarLogActividad.Text = "Limpiar";
            this.cmdLimpiarLogActividad.UseVisualStyleBackColor = false;
            // 
            // txtLogActividad
            // 
            this.txtLogActividad.BackColor = System.Drawing.Color.LightGray;
            this.txtLogActividad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLogActividad.Location = new System.Drawing.Point(585, 340);
            this.txtLogActividad.Margin = new System.Windows.Forms.Padding(4);
            this.txtLogActividad.Multiline = true;
            this.txtLogActividad.Name = "txtLogActividad";
            this.txtLogActividad.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtLogActividad.Size = new System.Drawing.Size(720, 122);
            this.txtLogActividad.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbHilos);
            this.groupBox2.Controls.Add(this.cmdDetenerProceso);
            this.groupBox2.Controls.Add(this.cmdProceso);
            this.groupBox2.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox2.Location = new System.Drawing.Point(21, 259);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox2.Size = new System.Drawing.Size(482, 204);
            this.groupBox2.TabIndex = 12;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Monitoreo de Colas";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnVer);
            this.groupBox1.Controls.Add(this.cmdDescargarFirma);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cmdCargarFirma);
            this.groupBox1.Controls.Add(this.txtPIN);
            this.groupBox1.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Location = new System.Drawing.Point(21, 26);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox1.Size = new System.Drawing.Size(486, 204);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Firma Digital";
            // 
            // btnVer
            // 
            this.btnVer.BackColor = System.Drawing.Color.DarkGray;
            this.btnVer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVer.ForeColor = System.Drawing.Color.Black;
            this.btnVer.Location = new System.Drawing.Point(71, 64);
            this.btnVer.Name = "btnVer";
            this.btnVer.Size = new System.Drawing.Size(112, 34);
            this.btnVer.TabIndex = 12;
            this.btnVer.Text = "Ver PIN";
            this.btnVer.UseVisualStyleBackColor = false;
            this.btnVer.Click += new System.EventHandler(this.btnVer_Click);
            this.btnVer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnVer_MouseDown);
            this.btnVer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnVer_MouseUp);
            // 
            // cmdDescargarFirma
            // 
            this.cmdDescargarFirma.BackColor = System.Drawing.Color.DarkGray;
            this.cmdDescargarFirma.Enabled = false;
            this.cmdDescargarFirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdDescargarFirma.ForeColor = System.Drawing.Color.Black;
            this.cmdDescargarFirma.Location = new System.Drawing.Point(236, 70);
            this.cmdDescargarFirma.Margin = new System.Windows.Forms.Padding(4);
            this.cmdDescargarFirma.Name = "cmdDescargarFirma";
            this.cmdDescargarFirma.Size = new System.Drawing.Size(205, 36);
            this.cmdDescargarFirma.TabIndex = 11;
            this.cmdDescargarFirma.Text = "Quitar";
            this.cmdDescargarFirma.UseVisualStyleBackColor = false;
            this.cmdDescargarFirma.Click += new System.EventHandler(this.cmdDescargarFirma_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 38);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 25);
            this.label1.TabIndex = 9;
            this.label1.Text = "PIN:";
            // 
            // cmdCargarFirma
            // 
            this.cmdCargarFirma.BackColor = System.Drawing.Color.DarkGray;
            this.cmdCargarFirma.Enabled = false;
            this.cmdCargarFirma.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCargarFirma.ForeColor = System.Drawing.Color.Black;
            this.cmdCargarFirma.Location = new System.Drawing.Point(236, 31);
            this.cmdCargarFirma.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCargarFirma.Name = "cmdCargarFirma";
            this.cmdCargarFirma.Size = new System.Drawing.Size(205, 36);
            this.cmdCargarFirma.TabIndex = 10;
            this.cmdCargarFirma.Text = "Cargar";
            this.cmdCargarFirma.UseVisualStyleBackColor = false;
            this.cmdCargarFirma.Click += new System.EventHandler(this.cmdCargarFirma_Click_1);
            // 
            // txtPIN
            // 
            this.txtPIN.BackColor = System.Drawing.Color.LightGray;
            this.txtPIN.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPIN.Location = new System.Drawing.Point(72, 34);
            this.txtPIN.Margin = new System.Windows.Forms.Padding(4);
            this.txtPIN.Name = "txtPIN";
            this.txtPIN.PasswordChar = '*';
            this.txtPIN.Size = new System.Drawing.Size(156, 24);
            this.txtPIN.TabIndex = 8;
            this.txtPIN.TextChanged += new System.EventHandler(this.txtPIN_TextChanged);
            // 
            // tabLotes
            // 
            this.tabLotes.BackColor = System.Drawing.Color.Black;
            this.tabLotes.Controls.Add(this.tabControlMasivo);
            this.tabLotes.Location = new System.Drawing.Point(4, 34);
            this.tabLotes.Margin = new System.Windows.Forms.Padding(4);
            this.tabLotes.Name = "tabLotes";
            this.tabLotes.Size = new System.Drawing.Size(1314, 527);
            this.tabLotes.TabIndex = 5;
            this.tabLotes.Text = "Proceso de Lotes";
            // 
            // tabControlMasivo
            // 
            this.tabControlMasivo.Controls.Add(this.tabMasivo1);
            this.tabControlMasivo.Controls.Add(this.tabMasivo2);
            this.tabControlMasivo.Controls.Add(this.tabMasivo3);
            this.tabControlMasivo.Location = new System.Drawing.Point(8, 14);
            this.tabControlMasivo.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlMasivo.Name = "tabControlMasivo";
            this.tabControlMasivo.SelectedIndex = 0;
            this.tabControlMasivo.Size = new System.Drawing.Size(1301, 515);
            this.tabControlMasivo.TabIndex = 11;
            this.tabControlMasivo.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControlMasivo_Selecting);
            // 
            // tabMasivo1
            // 
            this.tabMasivo1.BackColor = System.Drawing.Color.LightGray;
            this.tabMasivo1.Controls.Add(this.lblUsuario);
            this.tabMasivo1.Controls.Add(this.txtUsuario);
            this.tabMasivo1.Controls.Add(this.txtPassword);
            this.tabMasivo1.Controls.Add(this.cmdLogin);
            this.tabMasivo1.Controls.Add(this.lblPassword);
            this.tabMasivo1.Location = new System.Drawing.Point(4, 34);
            this.tabMasivo1.Margin = new System.Windows.Forms.Padding(4);
            this.tabMasivo1.Name = "tabMasivo1";
            this.tabMasivo1.Padding = new System.Windows.Forms.Padding(4);
            this.tabMasivo1.Size = new System.Drawing.Size(1293, 477);
            this.tabMasivo1.TabIndex = 0;
            this.tabMasivo1.Text = "Usuario";
            // 
            // lblUsuario
            // 
            this.lblUsuario.AutoSize = true;
            this.lblUsuario.Location = new System.Drawing.Point(32, 31);
            this.lblUsuario.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Size = new System.Drawing.Size(76, 25);
            this.lblUsuario.TabIndex = 7;
            this.lblUsuario.Text = "Usuario:";
            // 
            // txtUsuario
            // 
            this.txtUsuario.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtUsuario.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsuario.Location = new System.Drawing.Point(188, 30);
            this.txtUsuario.Margin = new System.Windows.Forms.Padding(4);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(254, 24);
            this.txtUsuario.TabIndex = 4;
            // 
            // txtPassword
            // 
            this.txtPassword.BackColor = System.Drawing.SystemColors.MenuBar;
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Location = new System.Drawing.Point(186, 70);
            this.txtPassword.Margin = new System.Windows.Forms.Padding(4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(255, 24);
            this.txtPassword.TabIndex = 5;
            // 
            // cmdLogin
            // 
            this.cmdLogin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdLogin.Location = new System.Drawing.Point(449, 29);
            this.cmdLogin.Margin = new System.Windows.Forms.Padding(4);
            this.cmdLogin.Name = "cmdLogin";
            this.cmdLogin.Size = new System.Drawing.Size(118, 36);
            this.cmdLogin.TabIndex = 6;
            this.cmdLogin.Text = "Login";
            this.cmdLogin.UseVisualStyleBackColor = true;
            this.cmdLogin.Click += new System.EventHandler(this.cmdLogin_Click);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(31, 70);
            this.lblPassword.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(105, 25);
            this.lblPassword.TabIndex = 8;
            this.lblPassword.Text = "Contraseña:";
            // 
            // tabMasivo2
            // 
            this.tabMasivo2.BackColor = System.Drawing.Color.LightGray;
            this.tabMasivo2.Controls.Add(this.lblPrioridad);
            this.tabMasivo2.Controls.Add(this.cmbPrioridad);
            this.tabMasivo2.Controls.Add(this.label3);
            this.tabMasivo2.Controls.Add(this.btnValidarNombreLote);
            this.tabMasivo2.Controls.Add(this.txtFileName);
            this.tabMasivo2.Controls.Add(this.lblNombreLote);
            this.tabMasivo2.Controls.Add(this.btnSelectFile);
            this.tabMasivo2.Controls.Add(this.txtNombreLote);
            this.tabMasivo2.Controls.Add(this.btnProcess);
            this.tabMasivo2.Controls.Add(this.progressBar1);
            this.tabMasivo2.Location = new System.Drawing.Point(4, 34);
            this.tabMasivo2.Margin = new System.Windows.Forms.Padding(4);
            this.tabMasivo2.Name = "tabMasivo2";
            this.tabMasivo2.Padding = new System.Windows.Forms.Padding(4);
            this.tabMasivo2.Size = new System.Drawing.Size(1293, 477);
            this.tabMasivo2.TabIndex = 1;
            this.tabMasivo2.Text = "Crear Proceso";
            // 
            // lblPrioridad
            // 
            this.lblPrioridad.AutoSize = true;
            this.lblPrioridad.Location = new System.Drawing.Point(52, 151);
            this.lblPrioridad.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrioridad.Name = "lblPrioridad";
            this.lblPrioridad.Size = new System.Drawing.Size(88, 25);
            this.lblPrioridad.TabIndex = 14;
            this.lblPrioridad.Text = "Prioridad:";
            // 
            // cmbPrioridad
            // 
            this.cmbPrioridad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPrioridad.FormattingEnabled = true;
            this.cmbPrioridad.Items.AddRange(new object[] {
            "Baja",
            "Media",
            "Alta"});
            this.cmbPrioridad.Location = new System.Drawing.Point(225, 148);
            this.cmbPrioridad.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPrioridad.Name = "cmbPrioridad";
            this.cmbPrioridad.Size = new System.Drawing.Size(562, 33);
            this.cmbPrioridad.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(52, 69);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 25);
            this.label3.TabIndex = 12;
            this.label3.Text = "Archivo del Lote:";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // btnValidarNombreLote
            // 
            this.btnValidarNombreLote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnValidarNombreLote.Location = new System.Drawing.Point(795, 106);
            this.btnValidarNombreLote.Margin = new System.Windows.Forms.Padding(4);
            this.btnValidarNombreLote.Name = "btnValidarNombreLote";
            this.btnValidarNombreLote.Size = new System.Drawing.Size(160, 36);
            this.btnValidarNombreLote.TabIndex = 11;
            this.btnValidarNombreLote.Text = "Validar Nombre";
            this.btnValidarNombreLote.UseVisualStyleBackColor = true;
            this.btnValidarNombreLote.Click += new System.EventHandler(this.btnValidarNombreLote_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtFileName.Enabled = false;
            this.txtFileName.Location = new System.Drawing.Point(228, 65);
            this.txtFileName.Margin = new System.Windows.Forms.Padding(4);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(560, 24);
            this.txtFileName.TabIndex = 1;
            // 
            // lblNombreLote
            // 
            this.lblNombreLote.AutoSize = true;
            this.lblNombreLote.Location = new System.Drawing.Point(52, 110);
            this.lblNombreLote.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNombreLote.Name = "lblNombreLote";
            this.lblNombreLote.Size = new System.Drawing.Size(150, 25);
            this.lblNombreLote.TabIndex = 10;
            this.lblNombreLote.Text = "Nombre del Lote:";
            // 
            // btnSelectFile
            // 
            this.btnSelectFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelectFile.Location = new System.Drawing.Point(795, 65);
            this.btnSelectFile.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectFile.Name = "btnSelectFile";
            this.btnSelectFile.Size = new System.Drawing.Size(160, 36);
            this.btnSelectFile.TabIndex = 0;
            this.btnSelectFile.Text = "Buscar Archivo";
            this.btnSelectFile.UseVisualStyleBackColor = true;
            this.btnSelectFile.Click += new System.EventHandler(this.btnSelectFile_Click);
            // 
            // txtNombreLote
            // 
            this.txtNombreLote.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.txtNombreLote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNombreLote.Location = new System.Drawing.Point(228, 106);
            this.txtNombreLote.Margin = new System.Windows.Forms.Padding(4);
            this.txtNombreLote.Name = "txtNombreLote";
            this.txtNombreLote.Size = new System.Drawing.Size(560, 24);
            this.txtNombreLote.TabIndex = 9;
            // 
            // btnProcess
            // 
            this.btnProcess.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnProcess.Location = new System.Drawing.Point(795, 194);
            this.btnProcess.Margin = new System.Windows.Forms.Padding(4);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(160, 36);
            this.btnProcess.TabIndex = 2;
            this.btnProcess.Text = "Procesar";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(225, 194);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(4);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(562, 36);
            this.progressBar1.TabIndex = 3;
            // 
            // tabMasivo3
            // 
            this.tabMasivo3.BackColor = System.Drawing.Color.LightGray;
            this.tabMasivo3.Controls.Add(this.cmdCancelar);
            this.tabMasivo3.Controls.Add(this.cmdRetry);
            this.tabMasivo3.Controls.Add(this.label11);
            this.tabMasivo3.Controls.Add(this.txtLoteCantidad);
            this.tabMasivo3.Controls.Add(this.label10);
            this.tabMasivo3.Controls.Add(this.label9);
            this.tabMasivo3.Controls.Add(this.label8);
            this.tabMasivo3.Controls.Add(this.label7);
            this.tabMasivo3.Controls.Add(this.label6);
            this.tabMasivo3.Controls.Add(this.cmdRefrescar);
            this.tabMasivo3.Controls.Add(this.lblMensaje);
            this.tabMasivo3.Controls.Add(this.prgExports);
            this.tabMasivo3.Controls.Add(this.cmdRuta);
            this.tabMasivo3.Controls.Add(this.txtRuta);
            this.tabMasivo3.Controls.Add(this.checkedListBoxSalidas);
            this.tabMasivo3.Controls.Add(this.cmdProcesarSalida);
            this.tabMasivo3.Controls.Add(this.chartEstadoProcesamiento);
            this.tabMasivo3.Controls.Add(this.txtLoteDuracion);
            this.tabMasivo3.Controls.Add(this.txtLoteFechaHora);
            this.tabMasivo3.Controls.Add(this.txtLoteEstadoActual);
            this.tabMasivo3.Controls.Add(this.txtLoteNombre);
            this.tabMasivo3.Controls.Add(this.label5);
            this.tabMasivo3.Controls.Add(this.label4);
            this.tabMasivo3.Controls.Add(this.cmdEstadoFiltrar);
            this.tabMasivo3.Controls.Add(this.dateTimePickerTo);
            this.tabMasivo3.Controls.Add(this.dateTimePickerFrom);
            this.tabMasivo3.Controls.Add(this.cmbUsuarios);
            this.tabMasivo3.Controls.Add(this.treeLotes);
            this.tabMasivo3.ForeColor = System.Drawing.Color.White;
            this.tabMasivo3.Location = new System.Drawing.Point(4, 34);
            this.tabMasivo3.Margin = new System.Windows.Forms.Padding(4);
            this.tabMasivo3.Name = "tabMasivo3";
            this.tabMasivo3.Size = new System.Drawing.Size(1293, 477);
            this.tabMasivo3.TabIndex = 2;
            this.tabMasivo3.Text = "Ver Procesos";
            this.tabMasivo3.Click += new System.EventHandler(this.tabMasivo3_Click);
            // 
            // cmdCancelar
            // 
            this.cmdCancelar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdCancelar.ForeColor = System.Drawing.Color.Black;
            this.cmdCancelar.Location = new System.Drawing.Point(1010, 179);
            this.cmdCancelar.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCancelar.Name = "cmdCancelar";
            this.cmdCancelar.Size = new System.Drawing.Size(129, 36);
            this.cmdCancelar.TabIndex = 29;
            this.cmdCancelar.Text = "Cancelar";
            this.cmdCancelar.UseVisualStyleBackColor = true;
            this.cmdCancelar.Click += new System.EventHandler(this.cmdCancelar_Click);
            // 
            // cmdRetry
            // 
            this.cmdRetry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRetry.ForeColor = System.Drawing.Color.Black;
            this.cmdRetry.Location = new System.Drawing.Point(868, 179);
            this.cmdRetry.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRetry.Name = "cmdRetry";
            this.cmdRetry.Size = new System.Drawing.Size(129, 36);
            this.cmdRetry.TabIndex = 27;
            this.cmdRetry.Text = "Reintentar Err";
            this.cmdRetry.UseVisualStyleBackColor = true;
            this.cmdRetry.Click += new System.EventHandler(this.cmdRetry_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(868, 138);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(87, 25);
            this.label11.TabIndex = 26;
            this.label11.Text = "Cantidad:";
            // 
            // txtLoteCantidad
            // 
            this.txtLoteCantidad.BackColor = System.Drawing.Color.LightGray;
            this.txtLoteCantidad.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoteCantidad.Enabled = false;
            this.txtLoteCantidad.Location = new System.Drawing.Point(1031, 138);
            this.txtLoteCantidad.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoteCantidad.Name = "txtLoteCantidad";
            this.txtLoteCantidad.Size = new System.Drawing.Size(245, 24);
            this.txtLoteCantidad.TabIndex = 25;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(848, 219);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(175, 25);
            this.label10.TabIndex = 24;
            this.label10.Text = "Ruta de Exportación:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(868, 98);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 25);
            this.label9.TabIndex = 23;
            this.label9.Text = "Duración:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(435, 56);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(119, 25);
            this.label8.TabIndex = 22;
            this.label8.Text = "Fecha y Hora:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(868, 56);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(124, 25);
            this.label7.TabIndex = 21;
            this.label7.Text = "Estado Actual:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(435, 15);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 25);
            this.label6.TabIndex = 20;
            this.label6.Text = "Nombre del Lote:";
            // 
            // cmdRefrescar
            // 
            this.cmdRefrescar.Enabled = false;
            this.cmdRefrescar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRefrescar.ForeColor = System.Drawing.Color.Black;
            this.cmdRefrescar.Location = new System.Drawing.Point(1159, 179);
            this.cmdRefrescar.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRefrescar.Name = "cmdRefrescar";
            this.cmdRefrescar.Size = new System.Drawing.Size(118, 36);
            this.cmdRefrescar.TabIndex = 19;
            this.cmdRefrescar.Text = "Actualizar";
            this.cmdRefrescar.UseVisualStyleBackColor = true;
            this.cmdRefrescar.Click += new System.EventHandler(this.cmdRefrescar_Click);
            // 
            // lblMensaje
            // 
            this.lblMensaje.AutoSize = true;
            this.lblMensaje.Location = new System.Drawing.Point(565, 339);
            this.lblMensaje.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMensaje.Name = "lblMensaje";
            this.lblMensaje.Size = new System.Drawing.Size(0, 25);
            this.lblMensaje.TabIndex = 18;
            // 
            // prgExports
            // 
            this.prgExports.ForeColor = System.Drawing.Color.Transparent;
            this.prgExports.Location = new System.Drawing.Point(385, 422);
            this.prgExports.Margin = new System.Windows.Forms.Padding(4);
            this.prgExports.Name = "prgExports";
            this.prgExports.Size = new System.Drawing.Size(754, 36);
            this.prgExports.TabIndex = 17;
            // 
            // cmdRuta
            // 
            this.cmdRuta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdRuta.ForeColor = System.Drawing.Color.Black;
            this.cmdRuta.Location = new System.Drawing.Point(1159, 289);
            this.cmdRuta.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRuta.Name = "cmdRuta";
            this.cmdRuta.Size = new System.Drawing.Size(118, 36);
            this.cmdRuta.TabIndex = 16;
            this.cmdRuta.Text = "Cambiar";
            this.cmdRuta.UseVisualStyleBackColor = true;
            this.cmdRuta.Click += new System.EventHandler(this.cmdRuta_Click);
            // 
            // txtRuta
            // 
            this.txtRuta.BackColor = System.Drawing.Color.LightGray;
            this.txtRuta.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtRuta.Enabled = false;
            this.txtRuta.Location = new System.Drawing.Point(848, 248);
            this.txtRuta.Margin = new System.Windows.Forms.Padding(4);
            this.txtRuta.Name = "txtRuta";
            this.txtRuta.Size = new System.Drawing.Size(429, 24);
            this.txtRuta.TabIndex = 15;
            this.txtRuta.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // checkedListBoxSalidas
            // 
            this.checkedListBoxSalidas.BackColor = System.Drawing.Color.LightGray;
            this.checkedListBoxSalidas.FormattingEnabled = true;
            this.checkedListBoxSalidas.Items.AddRange(new object[] {
            "PDF",
            "HTML",
            "Excel",
            "JSon"});
            this.checkedListBoxSalidas.Location = new System.Drawing.Point(848, 289);
            this.checkedListBoxSalidas.Margin = new System.Windows.Forms.Padding(4);
            this.checkedListBoxSalidas.Name = "checkedListBoxSalidas";
            this.checkedListBoxSalidas.Size = new System.Drawing.Size(235, 88);
            this.checkedListBoxSalidas.TabIndex = 14;
            // 
            // cmdProcesarSalida
            // 
            this.cmdProcesarSalida.Enabled = false;
            this.cmdProcesarSalida.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdProcesarSalida.ForeColor = System.Drawing.Color.Black;
            this.cmdProcesarSalida.Location = new System.Drawing.Point(1165, 422);
            this.cmdProcesarSalida.Margin = new System.Windows.Forms.Padding(4);
            this.cmdProcesarSalida.Name = "cmdProcesarSalida";
            this.cmdProcesarSalida.Size = new System.Drawing.Size(111, 36);
            this.cmdProcesarSalida.TabIndex = 13;
            this.cmdProcesarSalida.Text = "Exportar";
            this.cmdProcesarSalida.UseVisualStyleBackColor = true;
            this.cmdProcesarSalida.Click += new System.EventHandler(this.cmdProcesarSalida_Click);
            // 
            // chartEstadoProcesamiento
            // 
            this.chartEstadoProcesamiento.BackColor = System.Drawing.Color.LightGray;
            chartArea1.BackColor = System.Drawing.Color.LightGray;
            chartArea1.Name = "ChartArea1";
            this.chartEstadoProcesamiento.ChartAreas.Add(chartArea1);
            legend1.BackColor = System.Drawing.Color.LightGray;
            legend1.Name = "Legend1";
            this.chartEstadoProcesamiento.Legends.Add(legend1);
            this.chartEstadoProcesamiento.Location = new System.Drawing.Point(385, 106);
            this.chartEstadoProcesamiento.Margin = new System.Windows.Forms.Padding(4);
            this.chartEstadoProcesamiento.Name = "chartEstadoProcesamiento";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chartEstadoProcesamiento.Series.Add(series1);
            this.chartEstadoProcesamiento.Size = new System.Drawing.Size(455, 310);
            this.chartEstadoProcesamiento.TabIndex = 12;
            this.chartEstadoProcesamiento.Text = "chart1";
            // 
            // txtLoteDuracion
            // 
            this.txtLoteDuracion.BackColor = System.Drawing.Color.LightGray;
            this.txtLoteDuracion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoteDuracion.Enabled = false;
            this.txtLoteDuracion.Location = new System.Drawing.Point(1031, 98);
            this.txtLoteDuracion.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoteDuracion.Name = "txtLoteDuracion";
            this.txtLoteDuracion.Size = new System.Drawing.Size(245, 24);
            this.txtLoteDuracion.TabIndex = 11;
            // 
            // txtLoteFechaHora
            // 
            this.txtLoteFechaHora.BackColor = System.Drawing.Color.LightGray;
            this.txtLoteFechaHora.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoteFechaHora.Enabled = false;
            this.txtLoteFechaHora.Location = new System.Drawing.Point(599, 56);
            this.txtLoteFechaHora.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoteFechaHora.Name = "txtLoteFechaHora";
            this.txtLoteFechaHora.Size = new System.Drawing.Size(245, 24);
            this.txtLoteFechaHora.TabIndex = 10;
            this.txtLoteFechaHora.TextChanged += new System.EventHandler(this.txtLoteFechaHora_TextChanged);
            // 
            // txtLoteEstadoActual
            // 
            this.txtLoteEstadoActual.BackColor = System.Drawing.Color.LightGray;
            this.txtLoteEstadoActual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoteEstadoActual.Enabled = false;
            this.txtLoteEstadoActual.Location = new System.Drawing.Point(1031, 56);
            this.txtLoteEstadoActual.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoteEstadoActual.Name = "txtLoteEstadoActual";
            this.txtLoteEstadoActual.Size = new System.Drawing.Size(245, 24);
            this.txtLoteEstadoActual.TabIndex = 9;
            // 
            // txtLoteNombre
            // 
            this.txtLoteNombre.BackColor = System.Drawing.Color.LightGray;
            this.txtLoteNombre.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLoteNombre.Enabled = false;
            this.txtLoteNombre.Location = new System.Drawing.Point(599, 15);
            this.txtLoteNombre.Margin = new System.Windows.Forms.Padding(4);
            this.txtLoteNombre.Name = "txtLoteNombre";
            this.txtLoteNombre.Size = new System.Drawing.Size(678, 24);
            this.txtLoteNombre.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(221, 51);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(61, 25);
            this.label5.TabIndex = 7;
            this.label5.Text = "Hasta:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(19, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "Desde:";
            // 
            // cmdEstadoFiltrar
            // 
            this.cmdEstadoFiltrar.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdEstadoFiltrar.ForeColor = System.Drawing.Color.Black;
            this.cmdEstadoFiltrar.Location = new System.Drawing.Point(302, 12);
            this.cmdEstadoFiltrar.Margin = new System.Windows.Forms.Padding(4);
            this.cmdEstadoFiltrar.Name = "cmdEstadoFiltrar";
            this.cmdEstadoFiltrar.Size = new System.Drawing.Size(75, 36);
            this.cmdEstadoFiltrar.TabIndex = 5;
            this.cmdEstadoFiltrar.Text = "Filtrar";
            this.cmdEstadoFiltrar.UseVisualStyleBackColor = true;
            this.cmdEstadoFiltrar.Click += new System.EventHandler(this.cmdEstadoFiltrar_Click);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTo.Location = new System.Drawing.Point(221, 80);
            this.dateTimePickerTo.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(155, 31);
            this.dateTimePickerTo.TabIndex = 4;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(19, 80);
            this.dateTimePickerFrom.Margin = new System.Windows.Forms.Padding(4);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(155, 31);
            this.dateTimePickerFrom.TabIndex = 3;
            // 
            // cmbUsuarios
            // 
            this.cmbUsuarios.BackColor = System.Drawing.Color.LightGray;
            this.cmbUsuarios.FormattingEnabled = true;
            this.cmbUsuarios.Location = new System.Drawing.Point(19, 12);
            this.cmbUsuarios.Margin = new System.Windows.Forms.Padding(4);
            this.cmbUsuarios.Name = "cmbUsuarios";
            this.cmbUsuarios.Size = new System.Drawing.Size(273, 33);
            this.cmbUsuarios.TabIndex = 2;
            // 
            // treeLotes
            // 
            this.treeLotes.BackColor = System.Drawing.Color.Silver;
            this.treeLotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeLotes.Location = new System.Drawing.Point(19, 120);
            this.treeLotes.Margin = new System.Windows.Forms.Padding(4);
            this.treeLotes.Name = "treeLotes";
            this.treeLotes.Size = new System.Drawing.Size(359, 339);
            this.treeLotes.TabIndex = 1;
            this.treeLotes.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeLotes_AfterSelect);
            this.treeLotes.Click += new System.EventHandler(this.treeLotes_Click);
            // 
            // tabConfiguracion
            // 
            this.tabConfiguracion.BackColor = System.Drawing.Color.Black;
            this.tabConfiguracion.Controls.Add(this.lblCargando);
            this.tabConfiguracion.Controls.Add(this.tableLayoutPanelConfiguration);
            this.tabConfiguracion.Controls.Add(this.cmdConfiguracion);
            this.tabConfiguracion.Location = new System.Drawing.Point(4, 34);
            this.tabConfiguracion.Margin = new System.Windows.Forms.Padding(4);
            this.tabConfiguracion.Name = "tabConfiguracion";
            this.tabConfiguracion.Padding = new System.Windows.Forms.Padding(4);
            this.tabConfiguracion.Size = new System.Drawing.Size(1314, 527);
            this.tabConfiguracion.TabIndex = 4;
            this.tabConfiguracion.Text = "Configuración";
            // 
            // lblCargando
            // 
            this.lblCargando.AutoSize = true;
            this.lblCargando.Location = new System.Drawing.Point(8, 20);
            this.lblCargando.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCargando.Name = "lblCargando";
            this.lblCargando.Size = new System.Drawing.Size(102, 25);
            this.lblCargando.TabIndex = 13;
            this.lblCargando.Text = "Cargando...";
            this.lblCargando.Visible = false;
            // 
            // tableLayoutPanelConfiguration
            // 
            this.tableLayoutPanelConfiguration.AutoScroll = true;
            this.tableLayoutPanelConfiguration.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.tableLayoutPanelConfiguration.ColumnCount = 3;
            this.tableLayoutPanelConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.924528F));
            this.tableLayoutPanelConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.07547F));
            this.tableLayoutPanelConfiguration.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanelConfiguration.Location = new System.Drawing.Point(8, 49);
            this.tableLayoutPanelConfiguration.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanelConfiguration.Name = "tableLayoutPanelConfiguration";
            this.tableLayoutPanelConfiguration.RowCount = 2;
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.387096F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.612904F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanelConfiguration.Size = new System.Drawing.Size(1260, 176);
            this.tableLayoutPanelConfiguration.TabIndex = 12;
            // 
            // cmdConfiguracion
            // 
            this.cmdConfiguracion.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.cmdConfiguracion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdConfiguracion.Location = new System.Drawing.Point(1036, 232);
            this.cmdConfiguracion.Margin = new System.Windows.Forms.Padding(4);
            this.cmdConfiguracion.Name = "cmdConfiguracion";
            this.cmdConfiguracion.Size = new System.Drawing.Size(231, 34);
            this.cmdConfiguracion.TabIndex = 9;
            this.cmdConfiguracion.Text = "Recargar Configuración";
            this.cmdConfiguracion.UseVisualStyleBackColor = false;
            this.cmdConfiguracion.Click += new System.EventHandler(this.cmdConfiguracion_Click);
            // 
            // lblConfiguracion
            // 
            this.lblConfiguracion.AutoSize = true;
            this.lblConfiguracion.Location = new System.Drawing.Point(619, 55);
            this.lblConfiguracion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblConfiguracion.Name = "lblConfiguracion";
            this.lblConfiguracion.Size = new System.Drawing.Size(0, 25);
            this.lblConfiguracion.TabIndex = 10;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.LightGray;
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusProcesosActivos,
            this.ToolStripStatusFirma});
            this.statusStrip1.Location = new System.Drawing.Point(0, 584);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 18, 0);
            this.statusStrip1.Size = new System.Drawing.Size(1338, 32);
            this.statusStrip1.TabIndex = 11;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusProcesosActivos
            // 
            this.toolStripStatusProcesosActivos.Name = "toolStripStatusProcesosActivos";
            this.toolStripStatusProcesosActivos.Size = new System.Drawing.Size(0, 25);
            // 
            // ToolStripStatusFirma
            // 
            this.ToolStripStatusFirma.Name = "ToolStripStatusFirma";
            this.ToolStripStatusFirma.Size = new System.Drawing.Size(179, 25);
            this.ToolStripStatusFirma.Text = "toolStripStatusLabel1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 25F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Desktop;
            this.ClientSize = new System.Drawing.Size(1338, 616);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lblConfiguracion);
            this.Controls.Add(this.tabMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.tabMain.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabLotes.ResumeLayout(false);
            this.tabControlMasivo.ResumeLayout(false);
            this.tabMasivo1.ResumeLayout(false);
            this.tabMasivo1.PerformLayout();
            this.tabMasivo2.ResumeLayout(false);
            this.tabMasivo2.PerformLayout();
            this.tabMasivo3.ResumeLayout(false);
            this.tabMasivo3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartEstadoProcesamiento)).EndInit();
            this.tabConfiguracion.ResumeLayout(false);
            this.tabConfiguracion.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ComboBox cmbHilos;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button cmdProceso;
        private System.Windows.Forms.Button cmdDetenerProceso;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button cmdConfiguracion;
        private System.Windows.Forms.Label lblConfiguracion;
        private System.Windows.Forms.TabPage tabConfiguracion;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelConfiguration;
        private System.Windows.Forms.Label lblCargando;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtPIN;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdCargarFirma;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusProcesosActivos;
        private System.Windows.Forms.ToolStripStatusLabel ToolStripStatusFirma;
        private System.Windows.Forms.Button cmdDescargarFirma;
        private System.Windows.Forms.TabPage tabLotes;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.TextBox txtFileName;
        private System.Windows.Forms.Button btnSelectFile;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsuario;
        private System.Windows.Forms.Button cmdLogin;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.TextBox txtUsuario;
        private System.Windows.Forms.TextBox txtNombreLote;
        private System.Windows.Forms.Label lblNombreLote;
        private System.Windows.Forms.TabControl tabControlMasivo;
        private System.Windows.Forms.TabPage tabMasivo1;
        private System.Windows.Forms.TabPage tabMasivo2;
        private System.Windows.Forms.TabPage tabMasivo3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnValidarNombreLote;
        private System.Windows.Forms.TreeView treeLotes;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbUsuarios;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button cmdEstadoFiltrar;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtLoteDuracion;
        private System.Windows.Forms.TextBox txtLoteFechaHora;
        private System.Windows.Forms.TextBox txtLoteEstadoActual;
        private System.Windows.Forms.TextBox txtLoteNombre;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartEstadoProcesamiento;
        private System.Windows.Forms.Button cmdProcesarSalida;
        private System.Windows.Forms.CheckedListBox checkedListBoxSalidas;
        private System.Windows.Forms.TextBox txtRuta;
        private System.Windows.Forms.Button cmdRuta;
        private System.Windows.Forms.ProgressBar prgExports;
        private System.Windows.Forms.Label lblMensaje;
        private System.Windows.Forms.Button cmdRefrescar;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLoteCantidad;
        private System.Windows.Forms.Label lblPrioridad;
        private System.Windows.Forms.ComboBox cmbPrioridad;
        private System.Windows.Forms.Button cmdRetry;
        private System.Windows.Forms.Button cmdCancelar;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button cmdLimpiarLogProcesamiento;
        private System.Windows.Forms.TextBox txtLogProcesamiento;
        private System.Windows.Forms.Button cmdLimpiarLogActividad;
        private System.Windows.Forms.TextBox txtLogActividad;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnVer;
    }
}
