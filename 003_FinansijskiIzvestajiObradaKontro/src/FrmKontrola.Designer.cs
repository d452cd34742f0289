using FinansijskiIzvestaji.Logika.StrukturaEA;
using FinansijskiIzvestaji.Logika.ModelADO;
using FinansijskiIzvestaji.Logika.Controllers_I_ManagersI;

namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    partial class FrmKontrola
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKontrola));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblRezultatPretrage = new System.Windows.Forms.Label();
            this.tsStanjeRegistra = new System.Windows.Forms.ToolStrip();
            this.tslblStanjeRegistra = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnSwitchPanelKontrole1 = new System.Windows.Forms.ToolStripButton();
            this.tsBtnKontrolaObveznik = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tlpStanjeRegistra = new System.Windows.Forms.TableLayoutPanel();
            this.grbParamFIPretraga = new System.Windows.Forms.GroupBox();
            this.upitnik = new System.Windows.Forms.PictureBox();
            this.btnClearFields = new System.Windows.Forms.Button();
            this.blackLockIncorrect = new System.Windows.Forms.PictureBox();
            this.nastavkUnosa = new System.Windows.Forms.PictureBox();
            this.o_redUnlock = new System.Windows.Forms.PictureBox();
            this.k_redUnlock = new System.Windows.Forms.PictureBox();
            this.greenLock32 = new System.Windows.Forms.PictureBox();
            this.greenLockIncorrect = new System.Windows.Forms.PictureBox();
            this.greenLockCorrect = new System.Windows.Forms.PictureBox();
            this.txtProtokol = new System.Windows.Forms.TextBox();
            this.lblProtokol = new System.Windows.Forms.Label();
            this.cbxPeriod = new System.Windows.Forms.ComboBox();
            this.btnSifrarnikVrstaPosla = new System.Windows.Forms.Button();
            this.txtSifraVrstePosla = new System.Windows.Forms.TextBox();
            this.lblSifOpstine = new System.Windows.Forms.Label();
            this.btnSifrarnikDelatnosti = new System.Windows.Forms.Button();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.txtJIB = new System.Windows.Forms.TextBox();
            this.lblVrstaPosla = new System.Windows.Forms.Label();
            this.lblJib = new System.Windows.Forms.Label();
            this.lblStanjeIzvestaja = new System.Windows.Forms.Label();
            this.txtSifraOpstine = new System.Windows.Forms.TextBox();
            this.cbxStanjeIzvestaja = new System.Windows.Forms.ComboBox();
            this.btnSifrarnikOpstina = new System.Windows.Forms.Button();
            this.txtSifraDelatnosti = new System.Windows.Forms.TextBox();
            this.lblSifraDelatnosti = new System.Windows.Forms.Label();
            this.lblGodina = new System.Windows.Forms.Label();
            this.txtGodina = new System.Windows.Forms.TextBox();
            this.dgvStanjeRegistra = new System.Windows.Forms.DataGridView();
            this.btnPretrazi = new System.Windows.Forms.Button();
            this.lblBrojObveznika = new System.Windows.Forms.Label();
            this.lblHeaderObveznici = new System.Windows.Forms.Label();
            this.tlpOdabraniIzvestaj = new System.Windows.Forms.TableLayoutPanel();
            this.btnPregled = new System.Windows.Forms.Button();
            this.txtOdabraniIzvestaj = new System.Windows.Forms.TextBox();
            this.lblOdabrIzvestHeader = new System.Windows.Forms.Label();
            this.tlpKorisnikInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblOvlastenja = new System.Windows.Forms.Label();
            this.lblHeaderPristupOpstinama = new System.Windows.Forms.Label();
            this.lblOpstine = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblHeaderKorisnikInfo = new System.Windows.Forms.Label();
            this.lblHeaderVrstaKorisnika = new System.Windows.Forms.Label();
            this.lblHeaderOvlastenja = new System.Windows.Forms.Label();
            this.tlpKontrola = new System.Windows.Forms.TableLayoutPanel();
            this.dgvIzvestaj = new GridDodatak();
            this.lblObveznik = new System.Windows.Forms.Label();
            this.lblFinansijskiIzvestaj = new System.Windows.Forms.Label();
            this.lblRezultatKontrole = new System.Windows.Forms.Label();
            this.txtRezultatKontrole = new System.Windows.Forms.TextBox();
            this.pKontrolaAkcije = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnObrisiRed = new System.Windows.Forms.Button();
            this.btnIzlazIspravka = new System.Windows.Forms.Button();
            this.btnPonistiIzmene = new System.Windows.Forms.Button();
            this.btnSaveIspravke = new System.Windows.Forms.Button();
            this.btnIspravka = new System.Windows.Forms.Button();
            this.lblVrstaKontrole = new System.Windows.Forms.Label();
            this.cbxVrsteIzvestaja = new System.Windows.Forms.ComboBox();
            this.cbxVrstaKontrole = new System.Windows.Forms.ComboBox();
            this.lblVrsteIzvestaja = new System.Windows.Forms.Label();
            this.tsTxtRezKontroleKomande = new System.Windows.Forms.ToolStrip();
            this.tsBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDefaultFontSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsIspravkaIzvestaja = new System.Windows.Forms.ToolStrip();
            this.tsBtnSwitchPanelKontrole2 = new System.Windows.Forms.ToolStripButton();
            this.tslblIspravkaIzvestaja = new System.Windows.Forms.ToolStripLabel();
            this.tsBtnKontrolaIzvestaj = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tsBtnAopi = new System.Windows.Forms.ToolStripButton();
            this.tsBtnPregledIzmena = new System.Windows.Forms.ToolStripButton();
            this.tsbtnPDF = new System.Windows.Forms.ToolStripButton();
            this.tsbtnDnevnikKorekcija = new System.Windows.Forms.ToolStripButton();
            this.tsbtnRadniciNaFI = new System.Windows.Forms.ToolStripButton();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsStanjeRegistra.SuspendLayout();
            this.tlpStanjeRegistra.SuspendLayout();
            this.grbParamFIPretraga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upitnik)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackLockIncorrect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nastavkUnosa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.o_redUnlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.k_redUnlock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLock32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLockIncorrect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLockCorrect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStanjeRegistra)).BeginInit();
            this.tlpOdabraniIzvestaj.SuspendLayout();
            this.tlpKorisnikInfo.SuspendLayout();
            this.tlpKontrola.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIzvestaj)).BeginInit();
            this.pKontrolaAkcije.SuspendLayout();
            this.tsTxtRezKontroleKomande.SuspendLayout();
            this.tsIspravkaIzvestaja.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.CausesValidation = false;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Panel1.Controls.Add(this.lblRezultatPretrage);
            this.splitContainer1.Panel1.Controls.Add(this.tsStanjeRegistra);
            this.splitContainer1.Panel1.Controls.Add(this.tlpStanjeRegistra);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.CausesValidation = false;
            this.splitContainer1.Panel2.Controls.Add(this.tlpKontrola);
            this.splitContainer1.Panel2.Controls.Add(this.tsIspravkaIzvestaja);
            this.splitContainer1.Panel2.Enabled = false;
            this.splitContainer1.Size = new System.Drawing.Size(1481, 721);
            this.splitContainer1.SplitterDistance = 533;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // lblRezultatPretrage
            // 
            this.lblRezultatPretrage.AutoSize = true;
            this.lblRezultatPretrage.Location = new System.Drawing.Point(67, 578);
            this.lblRezultatPretrage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRezultatPretrage.Name = "lblRezultatPretrage";
            this.lblRezultatPretrage.Size = new System.Drawing.Size(0, 17);
            this.lblRezultatPretrage.TabIndex = 19;
            // 
            // tsStanjeRegistra
            // 
            this.tsStanjeRegistra.AutoSize = false;
            this.tsStanjeRegistra.BackColor = System.Drawing.Color.Lavender;
            this.tsStanjeRegistra.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.tsStanjeRegistra.GripMargin = new System.Windows.Forms.Padding(1);
            this.tsStanjeRegistra.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsStanjeRegistra.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblStanjeRegistra,
            this.tsBtnSwitchPanelKontrole1,
            this.tsBtnKontrolaObveznik,
            this.toolStripSeparator1});
            this.tsStanjeRegistra.Location = new System.Drawing.Point(0, 0);
            this.tsStanjeRegistra.Name = "tsStanjeRegistra";
            this.tsStanjeRegistra.Size = new System.Drawing.Size(529, 37);
            this.tsStanjeRegistra.TabIndex = 0;
            this.tsStanjeRegistra.Text = "toolStrip1";
            // 
            // tslblStanjeRegistra
            // 
            this.tslblStanjeRegistra.AutoSize = false;
            this.tslblStanjeRegistra.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblStanjeRegistra.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.tslblStanjeRegistra.Name = "tslblStanjeRegistra";
            this.tslblStanjeRegistra.Size = new System.Drawing.Size(120, 27);
            this.tslblStanjeRegistra.Text = "STANJE REGISTRA";
            // 
            // tsBtnSwitchPanelKontrole1
            // 
            this.tsBtnSwitchPanelKontrole1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtnSwitchPanelKontrole1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSwitchPanelKontrole1.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSwitchPanelKontrole1.Image")));
            this.tsBtnSwitchPanelKontrole1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSwitchPanelKontrole1.Name = "tsBtnSwitchPanelKontrole1";
            this.tsBtnSwitchPanelKontrole1.Size = new System.Drawing.Size(29, 34);
            this.tsBtnSwitchPanelKontrole1.Text = "Pomeranje graničnika";
            this.tsBtnSwitchPanelKontrole1.Click += new System.EventHandler(this.tsBtnSwitchPanelKontrole1_Click);
            // 
            // tsBtnKontrolaObveznik
            // 
            this.tsBtnKontrolaObveznik.AutoSize = false;
            this.tsBtnKontrolaObveznik.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnKontrolaObveznik.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnKontrolaObveznik.Image")));
            this.tsBtnKontrolaObveznik.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnKontrolaObveznik.Name = "tsBtnKontrolaObveznik";
            this.tsBtnKontrolaObveznik.Size = new System.Drawing.Size(33, 32);
            this.tsBtnKontrolaObveznik.Text = "Pokretanje kontrole";
            this.tsBtnKontrolaObveznik.Click += new System.EventHandler(this.tsBtnKontrolaObveznik_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 37);
            // 
            // tlpStanjeRegistra
            // 
            this.tlpStanjeRegistra.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlpStanjeRegistra.ColumnCount = 2;
            this.tlpStanjeRegistra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStanjeRegistra.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tlpStanjeRegistra.Controls.Add(this.grbParamFIPretraga, 1, 2);
            this.tlpStanjeRegistra.Controls.Add(this.dgvStanjeRegistra, 0, 2);
            this.tlpStanjeRegistra.Controls.Add(this.btnPretrazi, 1, 3);
            this.tlpStanjeRegistra.Controls.Add(this.lblBrojObveznika, 1, 1);
            this.tlpStanjeRegistra.Controls.Add(this.lblHeaderObveznici, 0, 1);
            this.tlpStanjeRegistra.Controls.Add(this.tlpOdabraniIzvestaj, 0, 0);
            this.tlpStanjeRegistra.Controls.Add(this.tlpKorisnikInfo, 1, 0);
            this.tlpStanjeRegistra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpStanjeRegistra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpStanjeRegistra.Location = new System.Drawing.Point(0, 0);
            this.tlpStanjeRegistra.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpStanjeRegistra.Name = "tlpStanjeRegistra";
            this.tlpStanjeRegistra.Padding = new System.Windows.Forms.Padding(0, 37, 0, 0);
            this.tlpStanjeRegistra.RowCount = 5;
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 233F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 353F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 78F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStanjeRegistra.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tlpStanjeRegistra.Size = new System.Drawing.Size(529, 717);
            this.tlpStanjeRegistra.TabIndex = 23;
            // 
            // grbParamFIPretraga
            // 
            this.grbParamFIPretraga.Controls.Add(this.upitnik);
            this.grbParamFIPretraga.Controls.Add(this.btnClearFields);
            this.grbParamFIPretraga.Controls.Add(this.blackLockIncorrect);
            this.grbParamFIPretraga.Controls.Add(this.nastavkUnosa);
            this.grbParamFIPretraga.Controls.Add(this.o_redUnlock);
            this.grbParamFIPretraga.Controls.Add(this.k_redUnlock);
            this.grbParamFIPretraga.Controls.Add(this.greenLock32);
            this.grbParamFIPretraga.Controls.Add(this.greenLockIncorrect);
            this.grbParamFIPretraga.Controls.Add(this.greenLockCorrect);
            this.grbParamFIPretraga.Controls.Add(this.txtProtokol);
            this.grbParamFIPretraga.Controls.Add(this.lblProtokol);
            this.grbParamFIPretraga.Controls.Add(this.cbxPeriod);
            this.grbParamFIPretraga.Controls.Add(this.btnSifrarnikVrstaPosla);
            this.grbParamFIPretraga.Controls.Add(this.txtSifraVrstePosla);
            this.grbParamFIPretraga.Controls.Add(this.lblSifOpstine);
            this.grbParamFIPretraga.Controls.Add(this.btnSifrarnikDelatnosti);
            this.grbParamFIPretraga.Controls.Add(this.lblPeriod);
            this.grbParamFIPretraga.Controls.Add(this.txtJIB);
            this.grbParamFIPretraga.Controls.Add(this.lblVrstaPosla);
            this.grbParamFIPretraga.Controls.Add(this.lblJib);
            this.grbParamFIPretraga.Controls.Add(this.lblStanjeIzvestaja);
            this.grbParamFIPretraga.Controls.Add(this.txtSifraOpstine);
            this.grbParamFIPretraga.Controls.Add(this.cbxStanjeIzvestaja);
            this.grbParamFIPretraga.Controls.Add(this.btnSifrarnikOpstina);
            this.grbParamFIPretraga.Controls.Add(this.txtSifraDelatnosti);
            this.grbParamFIPretraga.Controls.Add(this.lblSifraDelatnosti);
            this.grbParamFIPretraga.Controls.Add(this.lblGodina);
            this.grbParamFIPretraga.Controls.Add(this.txtGodina);
            this.grbParamFIPretraga.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbParamFIPretraga.Location = new System.Drawing.Point(133, 326);
            this.grbParamFIPretraga.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbParamFIPretraga.Name = "grbParamFIPretraga";
            this.grbParamFIPretraga.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grbParamFIPretraga.Size = new System.Drawing.Size(392, 345);
            this.grbParamFIPretraga.TabIndex = 18;
            this.grbParamFIPretraga.TabStop = false;
            this.grbParamFIPretraga.Text = "Parametri izveštaja u Registru";
            // 
            // upitnik
            // 
            this.upitnik.Image = ((System.Drawing.Image)(resources.GetObject("upitnik.Image")));
            this.upitnik.Location = new System.Drawing.Point(336, 23);
            this.upitnik.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.upitnik.Name = "upitnik";
            this.upitnik.Size = new System.Drawing.Size(49, 21);
            this.upitnik.TabIndex = 30;
            this.upitnik.TabStop = false;
            this.upitnik.Visible = false;
            // 
            // btnClearFields
            // 
            this.btnClearFields.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFields.Image")));
            this.btnClearFields.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClearFields.Location = new System.Drawing.Point(116, 304);
            this.btnClearFields.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClearFields.Name = "btnClearFields";
            this.btnClearFields.Size = new System.Drawing.Size(257, 34);
            this.btnClearFields.TabIndex = 29;
            this.btnClearFields.Text = "Poništavanje kriterijuma pretrage";
            this.btnClearFields.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClearFields.UseVisualStyleBackColor = true;
            this.btnClearFields.Click += new System.EventHandler(this.btnClearFields_Click);
            // 
            // blackLockIncorrect
            // 
            this.blackLockIncorrect.Image = ((System.Drawing.Image)(resources.GetObject("blackLockIncorrect.Image")));
            this.blackLockIncorrect.Location = new System.Drawing.Point(289, 21);
            this.blackLockIncorrect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.blackLockIncorrect.Name = "blackLockIncorrect";
            this.blackLockIncorrect.Size = new System.Drawing.Size(39, 23);
            this.blackLockIncorrect.TabIndex = 28;
            this.blackLockIncorrect.TabStop = false;
            this.blackLockIncorrect.Visible = false;
            // 
            // nastavkUnosa
            // 
            this.nastavkUnosa.BackColor = System.Drawing.Color.Transparent;
            this.nastavkUnosa.Image = ((System.Drawing.Image)(resources.GetObject("nastavkUnosa.Image")));
            this.nastavkUnosa.Location = new System.Drawing.Point(336, 183);
            this.nastavkUnosa.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.nastavkUnosa.Name = "nastavkUnosa";
            this.nastavkUnosa.Size = new System.Drawing.Size(49, 43);
            this.nastavkUnosa.TabIndex = 27;
            this.nastavkUnosa.TabStop = false;
            this.nastavkUnosa.Visible = false;
            // 
            // o_redUnlock
            // 
            this.o_redUnlock.Image = ((System.Drawing.Image)(resources.GetObject("o_redUnlock.Image")));
            this.o_redUnlock.Location = new System.Drawing.Point(277, 186);
            this.o_redUnlock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.o_redUnlock.Name = "o_redUnlock";
            this.o_redUnlock.Size = new System.Drawing.Size(39, 30);
            this.o_redUnlock.TabIndex = 26;
            this.o_redUnlock.TabStop = false;
            this.o_redUnlock.Visible = false;
            // 
            // k_redUnlock
            // 
            this.k_redUnlock.Image = ((System.Drawing.Image)(resources.GetObject("k_redUnlock.Image")));
            this.k_redUnlock.Location = new System.Drawing.Point(343, 134);
            this.k_redUnlock.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.k_redUnlock.Name = "k_redUnlock";
            this.k_redUnlock.Size = new System.Drawing.Size(51, 32);
            this.k_redUnlock.TabIndex = 25;
            this.k_redUnlock.TabStop = false;
            this.k_redUnlock.Visible = false;
            // 
            // greenLock32
            // 
            this.greenLock32.Image = ((System.Drawing.Image)(resources.GetObject("greenLock32.Image")));
            this.greenLock32.Location = new System.Drawing.Point(275, 132);
            this.greenLock32.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.greenLock32.Name = "greenLock32";
            this.greenLock32.Size = new System.Drawing.Size(41, 34);
            this.greenLock32.TabIndex = 24;
            this.greenLock32.TabStop = false;
            this.greenLock32.Visible = false;
            // 
            // greenLockIncorrect
            // 
            this.greenLockIncorrect.Image = ((System.Drawing.Image)(resources.GetObject("greenLockIncorrect.Image")));
            this.greenLockIncorrect.Location = new System.Drawing.Point(337, 89);
            this.greenLockIncorrect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.greenLockIncorrect.Name = "greenLockIncorrect";
            this.greenLockIncorrect.Size = new System.Drawing.Size(56, 38);
            this.greenLockIncorrect.TabIndex = 23;
            this.greenLockIncorrect.TabStop = false;
            this.greenLockIncorrect.Visible = false;
            // 
            // greenLockCorrect
            // 
            this.greenLockCorrect.Image = ((System.Drawing.Image)(resources.GetObject("greenLockCorrect.Image")));
            this.greenLockCorrect.Location = new System.Drawing.Point(275, 85);
            this.greenLockCorrect.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.greenLockCorrect.Name = "greenLockCorrect";
            this.greenLockCorrect.Size = new System.Drawing.Size(55, 36);
            this.greenLockCorrect.TabIndex = 22;
            this.greenLockCorrect.TabStop = false;
            this.greenLockCorrect.Visible = false;
            // 
            // txtProtokol
            // 
            this.txtProtokol.Location = new System.Drawing.Point(116, 49);
            this.txtProtokol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtProtokol.Name = "txtProtokol";
            this.txtProtokol.Size = new System.Drawing.Size(152, 23);
            this.txtProtokol.TabIndex = 6;
            this.txtProtokol.Validating += new System.ComponentModel.CancelEventHandler(this.txtProtokol_Validating);
            // 
            // lblProtokol
            // 
            this.lblProtokol.AutoSize = true;
            this.lblProtokol.Location = new System.Drawing.Point(52, 53);
            this.lblProtokol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblProtokol.Name = "lblProtokol";
            this.lblProtokol.Size = new System.Drawing.Size(64, 17);
            this.lblProtokol.TabIndex = 21;
            this.lblProtokol.Text = "Protokol:";
            // 
            // cbxPeriod
            // 
            this.cbxPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxPeriod.FormattingEnabled = true;
            this.cbxPeriod.Location = new System.Drawing.Point(116, 110);
            this.cbxPeriod.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbxPeriod.Name = "cbxPeriod";
            this.cbxPeriod.Size = new System.Drawing.Size(121, 26);
            this.cbxPeriod.TabIndex = 8;
            this.cbxPeriod.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.onMouseWheel);
            // 
            // btnSifrarnikVrstaPosla
            // 
            this.btnSifrarnikVrstaPosla.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSifrarnikVrstaPosla.Location = new System.Drawing.Point(179, 175);
            this.btnSifrarnikVrstaPosla.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSifrarnikVrstaPosla.Name = "btnSifrarnikVrstaPosla";
            this.btnSifrarnikVrstaPosla.Size = new System.Drawing.Size(41, 25);
            this.btnSifrarnikVrstaPosla.TabIndex = 11;
            this.btnSifrarnikVrstaPosla.Text = "...";
            this.btnSifrarnikVrstaPosla.UseVisualStyleBackColor = true;
            this.btnSifrarnikVrstaPosla.Click += new System.EventHandler(this.btnSifrarnikVrstaPosla_Click);
            // 
            // txtSifraVrstePosla
            // 
            this.txtSifraVrstePosla.Location = new System.Drawing.Point(117, 175);
            this.txtSifraVrstePosla.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSifraVrstePosla.Name = "txtSifraVrstePosla";
            this.txtSifraVrstePosla.Size = new System.Drawing.Size(52, 23);
            this.txtSifraVrstePosla.TabIndex = 10;
            this.txtSifraVrstePosla.Validating += new System.ComponentModel.CancelEventHandler(this.txtSifraVrstePosla_Validating);
            // 
            // lblSifOpstine
            // 
            this.lblSifOpstine.AutoSize = true;
            this.lblSifOpstine.Location = new System.Drawing.Point(23, 242);
            this.lblSifOpstine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSifOpstine.Name = "lblSifOpstine";
            this.lblSifOpstine.Size = new System.Drawing.Size(91, 17);
            this.lblSifOpstine.TabIndex = 3;
            this.lblSifOpstine.Text = "Šifra opštine:";
            // 
            // btnSifrarnikDelatnosti
            // 
            this.btnSifrarnikDelatnosti.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSifrarnikDelatnosti.Location = new System.Drawing.Point(187, 207);
            this.btnSifrarnikDelatnosti.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSifrarnikDelatnosti.Name = "btnSifrarnikDelatnosti";
            this.btnSifrarnikDelatnosti.Size = new System.Drawing.Size(36, 25);
            this.btnSifrarnikDelatnosti.TabIndex = 13;
            this.btnSifrarnikDelatnosti.Text = "...";
            this.btnSifrarnikDelatnosti.UseVisualStyleBackColor = true;
            this.btnSifrarnikDelatnosti.Click += new System.EventHandler(this.btnSifrarnikDelatnosti_Click);
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(64, 113);
            this.lblPeriod.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(53, 17);
            this.lblPeriod.TabIndex = 4;
            this.lblPeriod.Text = "Period:";
            // 
            // txtJIB
            // 
            this.txtJIB.Location = new System.Drawing.Point(116, 143);
            this.txtJIB.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtJIB.Name = "txtJIB";
            this.txtJIB.Size = new System.Drawing.Size(117, 23);
            this.txtJIB.TabIndex = 9;
            this.txtJIB.Validating += new System.ComponentModel.CancelEventHandler(this.txtJIB_Validating);
            // 
            // lblVrstaPosla
            // 
            this.lblVrstaPosla.AutoSize = true;
            this.lblVrstaPosla.Location = new System.Drawing.Point(4, 178);
            this.lblVrstaPosla.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVrstaPosla.Name = "lblVrstaPosla";
            this.lblVrstaPosla.Size = new System.Drawing.Size(114, 17);
            this.lblVrstaPosla.TabIndex = 5;
            this.lblVrstaPosla.Text = "Šifra vrste posla:";
            // 
            // lblJib
            // 
            this.lblJib.AutoSize = true;
            this.lblJib.Location = new System.Drawing.Point(80, 149);
            this.lblJib.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblJib.Name = "lblJib";
            this.lblJib.Size = new System.Drawing.Size(31, 17);
            this.lblJib.TabIndex = 13;
            this.lblJib.Text = "JIB:";
            // 
            // lblStanjeIzvestaja
            // 
            this.lblStanjeIzvestaja.AutoSize = true;
            this.lblStanjeIzvestaja.Location = new System.Drawing.Point(5, 274);
            this.lblStanjeIzvestaja.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStanjeIzvestaja.Name = "lblStanjeIzvestaja";
            this.lblStanjeIzvestaja.Size = new System.Drawing.Size(111, 17);
            this.lblStanjeIzvestaja.TabIndex = 1;
            this.lblStanjeIzvestaja.Text = "Stanje izveštaja:";
            // 
            // txtSifraOpstine
            // 
            this.txtSifraOpstine.Location = new System.Drawing.Point(117, 239);
            this.txtSifraOpstine.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSifraOpstine.Name = "txtSifraOpstine";
            this.txtSifraOpstine.Size = new System.Drawing.Size(48, 23);
            this.txtSifraOpstine.TabIndex = 14;
            this.txtSifraOpstine.Validating += new System.ComponentModel.CancelEventHandler(this.txtSifraOpstine_Validating);
            // 
            // cbxStanjeIzvestaja
            // 
            this.cbxStanjeIzvestaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStanjeIzvestaja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxStanjeIzvestaja.FormattingEnabled = true;
            this.cbxStanjeIzvestaja.Location = new System.Drawing.Point(117, 271);
            this.cbxStanjeIzvestaja.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbxStanjeIzvestaja.Name = "cbxStanjeIzvestaja";
            this.cbxStanjeIzvestaja.Size = new System.Drawing.Size(252, 26);
            this.cbxStanjeIzvestaja.TabIndex = 15;
            this.cbxStanjeIzvestaja.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.onMouseWheel);
            // 
            // btnSifrarnikOpstina
            // 
            this.btnSifrarnikOpstina.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSifrarnikOpstina.Location = new System.Drawing.Point(167, 239);
            this.btnSifrarnikOpstina.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSifrarnikOpstina.Name = "btnSifrarnikOpstina";
            this.btnSifrarnikOpstina.Size = new System.Drawing.Size(36, 25);
            this.btnSifrarnikOpstina.TabIndex = 14;
            this.btnSifrarnikOpstina.Text = "...";
            this.btnSifrarnikOpstina.UseVisualStyleBackColor = true;
            this.btnSifrarnikOpstina.Click += new System.EventHandler(this.btnSifrarnikOpstina_Click);
            // 
            // txtSifraDelatnosti
            // 
            this.txtSifraDelatnosti.Location = new System.Drawing.Point(117, 207);
            this.txtSifraDelatnosti.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSifraDelatnosti.Name = "txtSifraDelatnosti";
            this.txtSifraDelatnosti.Size = new System.Drawing.Size(65, 23);
            this.txtSifraDelatnosti.TabIndex = 12;
            this.txtSifraDelatnosti.Validating += new System.ComponentModel.CancelEventHandler(this.txtSifraDelatnosti_Validating);
            // 
            // lblSifraDelatnosti
            // 
            this.lblSifraDelatnosti.AutoSize = true;
            this.lblSifraDelatnosti.Location = new System.Drawing.Point(12, 212);
            this.lblSifraDelatnosti.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSifraDelatnosti.Name = "lblSifraDelatnosti";
            this.lblSifraDelatnosti.Size = new System.Drawing.Size(106, 17);
            this.lblSifraDelatnosti.TabIndex = 11;
            this.lblSifraDelatnosti.Text = "Šifra delatnosti:";
            // 
            // lblGodina
            // 
            this.lblGodina.AutoSize = true;
            this.lblGodina.Location = new System.Drawing.Point(57, 82);
            this.lblGodina.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblGodina.Name = "lblGodina";
            this.lblGodina.Size = new System.Drawing.Size(58, 17);
            this.lblGodina.TabIndex = 2;
            this.lblGodina.Text = "Godina:";
            // 
            // txtGodina
            // 
            this.txtGodina.Location = new System.Drawing.Point(116, 80);
            this.txtGodina.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtGodina.Name = "txtGodina";
            this.txtGodina.Size = new System.Drawing.Size(47, 23);
            this.txtGodina.TabIndex = 7;
            this.txtGodina.Validating += new System.ComponentModel.CancelEventHandler(this.txtGodina_Validating);
            // 
            // dgvStanjeRegistra
            // 
            this.dgvStanjeRegistra.AllowUserToAddRows = false;
            this.dgvStanjeRegistra.AllowUserToDeleteRows = false;
            this.dgvStanjeRegistra.AllowUserToResizeColumns = false;
            this.dgvStanjeRegistra.AllowUserToResizeRows = false;
            this.dgvStanjeRegistra.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dgvStanjeRegistra.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.dgvStanjeRegistra.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvStanjeRegistra.CausesValidation = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvStanjeRegistra.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvStanjeRegistra.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.Padding = new System.Windows.Forms.Padding(2);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvStanjeRegistra.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvStanjeRegistra.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvStanjeRegistra.Location = new System.Drawing.Point(4, 326);
            this.dgvStanjeRegistra.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.dgvStanjeRegistra.MultiSelect = false;
            this.dgvStanjeRegistra.Name = "dgvStanjeRegistra";
            this.dgvStanjeRegistra.ReadOnly = true;
            this.dgvStanjeRegistra.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.tlpStanjeRegistra.SetRowSpan(this.dgvStanjeRegistra, 3);
            this.dgvStanjeRegistra.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.dgvStanjeRegistra.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvStanjeRegistra.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvStanjeRegistra.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvStanjeRegistra.Size = new System.Drawing.Size(121, 387);
            this.dgvStanjeRegistra.TabIndex = 4;
            this.dgvStanjeRegistra.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvStanjeRegistra_CellClick);
            this.dgvStanjeRegistra.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvStanjeRegistra_RowPostPaint);
            // 
            // btnPretrazi
            // 
            this.btnPretrazi.BackColor = System.Drawing.Color.Snow;
            this.btnPretrazi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnPretrazi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPretrazi.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPretrazi.FlatAppearance.BorderSize = 2;
            this.btnPretrazi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPretrazi.Image = ((System.Drawing.Image)(resources.GetObject("btnPretrazi.Image")));
            this.btnPretrazi.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPretrazi.Location = new System.Drawing.Point(133, 679);
            this.btnPretrazi.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPretrazi.Name = "btnPretrazi";
            this.btnPretrazi.Size = new System.Drawing.Size(392, 70);
            this.btnPretrazi.TabIndex = 16;
            this.btnPretrazi.Text = "PRETRAŽIVANJE";
            this.btnPretrazi.UseVisualStyleBackColor = false;
            this.btnPretrazi.Click += new System.EventHandler(this.btnPretrazi_Click);
            // 
            // lblBrojObveznika
            // 
            this.lblBrojObveznika.AutoSize = true;
            this.lblBrojObveznika.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBrojObveznika.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblBrojObveznika.Location = new System.Drawing.Point(133, 270);
            this.lblBrojObveznika.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBrojObveznika.Name = "lblBrojObveznika";
            this.lblBrojObveznika.Size = new System.Drawing.Size(392, 52);
            this.lblBrojObveznika.TabIndex = 6;
            this.lblBrojObveznika.Text = "Broj pronađenih obveznika po zadatom kriterijumu: ";
            this.lblBrojObveznika.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderObveznici
            // 
            this.lblHeaderObveznici.AutoSize = true;
            this.lblHeaderObveznici.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHeaderObveznici.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderObveznici.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeaderObveznici.Location = new System.Drawing.Point(4, 270);
            this.lblHeaderObveznici.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeaderObveznici.Name = "lblHeaderObveznici";
            this.lblHeaderObveznici.Size = new System.Drawing.Size(121, 52);
            this.lblHeaderObveznici.TabIndex = 3;
            this.lblHeaderObveznici.Text = "OBVEZNICI";
            this.lblHeaderObveznici.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tlpOdabraniIzvestaj
            // 
            this.tlpOdabraniIzvestaj.ColumnCount = 2;
            this.tlpOdabraniIzvestaj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpOdabraniIzvestaj.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 340F));
            this.tlpOdabraniIzvestaj.Controls.Add(this.btnPregled, 1, 0);
            this.tlpOdabraniIzvestaj.Controls.Add(this.txtOdabraniIzvestaj, 0, 1);
            this.tlpOdabraniIzvestaj.Controls.Add(this.lblOdabrIzvestHeader, 0, 0);
            this.tlpOdabraniIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpOdabraniIzvestaj.Location = new System.Drawing.Point(1, 38);
            this.tlpOdabraniIzvestaj.Margin = new System.Windows.Forms.Padding(1);
            this.tlpOdabraniIzvestaj.Name = "tlpOdabraniIzvestaj";
            this.tlpOdabraniIzvestaj.RowCount = 2;
            this.tlpOdabraniIzvestaj.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tlpOdabraniIzvestaj.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlpOdabraniIzvestaj.Size = new System.Drawing.Size(127, 231);
            this.tlpOdabraniIzvestaj.TabIndex = 24;
            // 
            // btnPregled
            // 
            this.btnPregled.BackColor = System.Drawing.Color.Snow;
            this.btnPregled.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPregled.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnPregled.FlatAppearance.BorderSize = 4;
            this.btnPregled.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPregled.Image = ((System.Drawing.Image)(resources.GetObject("btnPregled.Image")));
            this.btnPregled.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPregled.Location = new System.Drawing.Point(-213, 0);
            this.btnPregled.Margin = new System.Windows.Forms.Padding(0);
            this.btnPregled.Name = "btnPregled";
            this.btnPregled.Size = new System.Drawing.Size(340, 44);
            this.btnPregled.TabIndex = 2;
            this.btnPregled.Text = "PREGLED";
            this.btnPregled.UseVisualStyleBackColor = false;
            this.btnPregled.Click += new System.EventHandler(this.btnPregled_Click);
            // 
            // txtOdabraniIzvestaj
            // 
            this.txtOdabraniIzvestaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(240)))), ((int)(((byte)(250)))));
            this.txtOdabraniIzvestaj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tlpOdabraniIzvestaj.SetColumnSpan(this.txtOdabraniIzvestaj, 2);
            this.txtOdabraniIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtOdabraniIzvestaj.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOdabraniIzvestaj.Location = new System.Drawing.Point(4, 48);
            this.txtOdabraniIzvestaj.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtOdabraniIzvestaj.Multiline = true;
            this.txtOdabraniIzvestaj.Name = "txtOdabraniIzvestaj";
            this.txtOdabraniIzvestaj.ReadOnly = true;
            this.txtOdabraniIzvestaj.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtOdabraniIzvestaj.Size = new System.Drawing.Size(119, 179);
            this.txtOdabraniIzvestaj.TabIndex = 1;
            this.txtOdabraniIzvestaj.Text = "NIJEDAN IZVEŠTAJ NIJE ODABRAN";
            // 
            // lblOdabrIzvestHeader
            // 
            this.lblOdabrIzvestHeader.AutoSize = true;
            this.lblOdabrIzvestHeader.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblOdabrIzvestHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblOdabrIzvestHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOdabrIzvestHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOdabrIzvestHeader.Location = new System.Drawing.Point(4, 0);
            this.lblOdabrIzvestHeader.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOdabrIzvestHeader.Name = "lblOdabrIzvestHeader";
            this.lblOdabrIzvestHeader.Size = new System.Drawing.Size(1, 44);
            this.lblOdabrIzvestHeader.TabIndex = 0;
            this.lblOdabrIzvestHeader.Text = "ODABRANI IZVEŠTAJ ZA KONTROLU: (klik na JIB obveznika u evidenciji)";
            this.lblOdabrIzvestHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpKorisnikInfo
            // 
            this.tlpKorisnikInfo.BackColor = System.Drawing.Color.Lavender;
            this.tlpKorisnikInfo.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.InsetDouble;
            this.tlpKorisnikInfo.ColumnCount = 2;
            this.tlpKorisnikInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 36.08247F));
            this.tlpKorisnikInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 63.91753F));
            this.tlpKorisnikInfo.Controls.Add(this.lblOvlastenja, 0, 4);
            this.tlpKorisnikInfo.Controls.Add(this.lblHeaderPristupOpstinama, 0, 2);
            this.tlpKorisnikInfo.Controls.Add(this.lblOpstine, 1, 2);
            this.tlpKorisnikInfo.Controls.Add(this.lblUserName, 1, 1);
            this.tlpKorisnikInfo.Controls.Add(this.lblHeaderKorisnikInfo, 0, 0);
            this.tlpKorisnikInfo.Controls.Add(this.lblHeaderVrstaKorisnika, 0, 1);
            this.tlpKorisnikInfo.Controls.Add(this.lblHeaderOvlastenja, 0, 3);
            this.tlpKorisnikInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKorisnikInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tlpKorisnikInfo.ForeColor = System.Drawing.Color.DarkSlateGray;
            this.tlpKorisnikInfo.Location = new System.Drawing.Point(133, 41);
            this.tlpKorisnikInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpKorisnikInfo.Name = "tlpKorisnikInfo";
            this.tlpKorisnikInfo.RowCount = 5;
            this.tlpKorisnikInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tlpKorisnikInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tlpKorisnikInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tlpKorisnikInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tlpKorisnikInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlpKorisnikInfo.Size = new System.Drawing.Size(392, 225);
            this.tlpKorisnikInfo.TabIndex = 5;
            // 
            // lblOvlastenja
            // 
            this.lblOvlastenja.AutoSize = true;
            this.tlpKorisnikInfo.SetColumnSpan(this.lblOvlastenja, 2);
            this.lblOvlastenja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOvlastenja.Location = new System.Drawing.Point(7, 156);
            this.lblOvlastenja.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOvlastenja.Name = "lblOvlastenja";
            this.lblOvlastenja.Size = new System.Drawing.Size(378, 66);
            this.lblOvlastenja.TabIndex = 4;
            this.lblOvlastenja.Text = "ovl";
            this.lblOvlastenja.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderPristupOpstinama
            // 
            this.lblHeaderPristupOpstinama.AutoSize = true;
            this.lblHeaderPristupOpstinama.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderPristupOpstinama.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeaderPristupOpstinama.Location = new System.Drawing.Point(7, 80);
            this.lblHeaderPristupOpstinama.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeaderPristupOpstinama.Name = "lblHeaderPristupOpstinama";
            this.lblHeaderPristupOpstinama.Size = new System.Drawing.Size(130, 43);
            this.lblHeaderPristupOpstinama.TabIndex = 2;
            this.lblHeaderPristupOpstinama.Text = "Pravo pristupa opštinama: ";
            this.lblHeaderPristupOpstinama.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblOpstine
            // 
            this.lblOpstine.AutoSize = true;
            this.lblOpstine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpstine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOpstine.Location = new System.Drawing.Point(148, 80);
            this.lblOpstine.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOpstine.Name = "lblOpstine";
            this.lblOpstine.Size = new System.Drawing.Size(237, 43);
            this.lblOpstine.TabIndex = 5;
            this.lblOpstine.Text = "opstine";
            this.lblOpstine.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUserName.Location = new System.Drawing.Point(148, 44);
            this.lblUserName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(237, 33);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "ime:";
            this.lblUserName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderKorisnikInfo
            // 
            this.lblHeaderKorisnikInfo.AutoSize = true;
            this.lblHeaderKorisnikInfo.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlpKorisnikInfo.SetColumnSpan(this.lblHeaderKorisnikInfo, 2);
            this.lblHeaderKorisnikInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderKorisnikInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblHeaderKorisnikInfo.Image")));
            this.lblHeaderKorisnikInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHeaderKorisnikInfo.Location = new System.Drawing.Point(7, 3);
            this.lblHeaderKorisnikInfo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeaderKorisnikInfo.Name = "lblHeaderKorisnikInfo";
            this.lblHeaderKorisnikInfo.Size = new System.Drawing.Size(378, 38);
            this.lblHeaderKorisnikInfo.TabIndex = 6;
            this.lblHeaderKorisnikInfo.Text = "PRIJAVLJENI KORISNIK";
            this.lblHeaderKorisnikInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblHeaderVrstaKorisnika
            // 
            this.lblHeaderVrstaKorisnika.AutoSize = true;
            this.lblHeaderVrstaKorisnika.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderVrstaKorisnika.Location = new System.Drawing.Point(7, 44);
            this.lblHeaderVrstaKorisnika.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeaderVrstaKorisnika.Name = "lblHeaderVrstaKorisnika";
            this.lblHeaderVrstaKorisnika.Size = new System.Drawing.Size(130, 33);
            this.lblHeaderVrstaKorisnika.TabIndex = 1;
            this.lblHeaderVrstaKorisnika.Text = "VrstaKorisnika";
            this.lblHeaderVrstaKorisnika.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHeaderOvlastenja
            // 
            this.lblHeaderOvlastenja.AutoSize = true;
            this.tlpKorisnikInfo.SetColumnSpan(this.lblHeaderOvlastenja, 2);
            this.lblHeaderOvlastenja.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHeaderOvlastenja.Location = new System.Drawing.Point(7, 126);
            this.lblHeaderOvlastenja.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHeaderOvlastenja.Name = "lblHeaderOvlastenja";
            this.lblHeaderOvlastenja.Size = new System.Drawing.Size(378, 27);
            this.lblHeaderOvlastenja.TabIndex = 3;
            this.lblHeaderOvlastenja.Text = "Ovlaštenja: ";
            this.lblHeaderOvlastenja.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpKontrola
            // 
            this.tlpKontrola.BackColor = System.Drawing.Color.WhiteSmoke;
            this.tlpKontrola.CausesValidation = false;
            this.tlpKontrola.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetDouble;
            this.tlpKontrola.ColumnCount = 2;
            this.tlpKontrola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKontrola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 541F));
            this.tlpKontrola.Controls.Add(this.dgvIzvestaj, 0, 3);
            this.tlpKontrola.Controls.Add(this.lblObveznik, 0, 2);
            this.tlpKontrola.Controls.Add(this.lblFinansijskiIzvestaj, 0, 1);
            this.tlpKontrola.Controls.Add(this.lblRezultatKontrole, 1, 1);
            this.tlpKontrola.Controls.Add(this.txtRezultatKontrole, 1, 3);
            this.tlpKontrola.Controls.Add(this.pKontrolaAkcije, 0, 0);
            this.tlpKontrola.Controls.Add(this.tsTxtRezKontroleKomande, 1, 2);
            this.tlpKontrola.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKontrola.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpKontrola.Location = new System.Drawing.Point(0, 37);
            this.tlpKontrola.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tlpKontrola.Name = "tlpKontrola";
            this.tlpKontrola.RowCount = 4;
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 95F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 54F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKontrola.Size = new System.Drawing.Size(939, 680);
            this.tlpKontrola.TabIndex = 26;
            // 
            // dgvIzvestaj
            // 
            this.dgvIzvestaj.AllowUserToDeleteRows = false;
            this.dgvIzvestaj.AllowUserToResizeColumns = false;
            this.dgvIzvestaj.AllowUserToResizeRows = false;
            this.dgvIzvestaj.BackgroundColor = System.Drawing.SystemColors.ActiveBorder;
            this.dgvIzvestaj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvIzvestaj.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIzvestaj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIzvestaj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIzvestaj.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIzvestaj.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvIzvestaj.GridColor = System.Drawing.Color.LightGray;
            this.dgvIzvestaj.Location = new System.Drawing.Point(10, 204);
            this.dgvIzvestaj.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dgvIzvestaj.MultiSelect = false;
            this.dgvIzvestaj.Name = "dgvIzvestaj";
            this.dgvIzvestaj.ReadOnly = true;
            this.dgvIzvestaj.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIzvestaj.RowHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvIzvestaj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvIzvestaj.Size = new System.Drawing.Size(375, 467);
            this.dgvIzvestaj.TabIndex = 1;
            this.dgvIzvestaj.TabStop = false;
            this.dgvIzvestaj.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIzvestaj_CellValidating);
            this.dgvIzvestaj.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIzvestaj_DataError);
            this.dgvIzvestaj.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvIzvestaj_EditingControlShowing);
            this.dgvIzvestaj.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvIzvestaj_RowPostPaint);
            this.dgvIzvestaj.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvIzvestaj_RowValidating);
            this.dgvIzvestaj.SelectionChanged += new System.EventHandler(this.dgvIzvestaj_SelectionChanged);
            this.dgvIzvestaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvIzvestaj_KeyPress);
            // 
            // lblObveznik
            // 
            this.lblObveznik.AutoSize = true;
            this.lblObveznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObveznik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObveznik.ForeColor = System.Drawing.Color.Black;
            this.lblObveznik.Location = new System.Drawing.Point(7, 145);
            this.lblObveznik.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblObveznik.Name = "lblObveznik";
            this.lblObveznik.Size = new System.Drawing.Size(381, 46);
            this.lblObveznik.TabIndex = 23;
            this.lblObveznik.Text = "Obveznik";
            this.lblObveznik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFinansijskiIzvestaj
            // 
            this.lblFinansijskiIzvestaj.AutoSize = true;
            this.lblFinansijskiIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFinansijskiIzvestaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinansijskiIzvestaj.ForeColor = System.Drawing.Color.Black;
            this.lblFinansijskiIzvestaj.Location = new System.Drawing.Point(7, 101);
            this.lblFinansijskiIzvestaj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFinansijskiIzvestaj.Name = "lblFinansijskiIzvestaj";
            this.lblFinansijskiIzvestaj.Size = new System.Drawing.Size(381, 37);
            this.lblFinansijskiIzvestaj.TabIndex = 2;
            this.lblFinansijskiIzvestaj.Text = "KOMPLETAN FINANSIJSKI IZVEŠTAJ";
            this.lblFinansijskiIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRezultatKontrole
            // 
            this.lblRezultatKontrole.AutoSize = true;
            this.lblRezultatKontrole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRezultatKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRezultatKontrole.Location = new System.Drawing.Point(399, 101);
            this.lblRezultatKontrole.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRezultatKontrole.Name = "lblRezultatKontrole";
            this.lblRezultatKontrole.Size = new System.Drawing.Size(533, 37);
            this.lblRezultatKontrole.TabIndex = 4;
            this.lblRezultatKontrole.Text = "Rezultat kontrole:";
            this.lblRezultatKontrole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRezultatKontrole
            // 
            this.txtRezultatKontrole.BackColor = System.Drawing.Color.White;
            this.txtRezultatKontrole.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRezultatKontrole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRezultatKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRezultatKontrole.Location = new System.Drawing.Point(399, 202);
            this.txtRezultatKontrole.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtRezultatKontrole.Multiline = true;
            this.txtRezultatKontrole.Name = "txtRezultatKontrole";
            this.txtRezultatKontrole.ReadOnly = true;
            this.txtRezultatKontrole.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRezultatKontrole.Size = new System.Drawing.Size(533, 471);
            this.txtRezultatKontrole.TabIndex = 3;
            // 
            // pKontrolaAkcije
            // 
            this.pKontrolaAkcije.CausesValidation = false;
            this.tlpKontrola.SetColumnSpan(this.pKontrolaAkcije, 2);
            this.pKontrolaAkcije.Controls.Add(this.checkBox1);
            this.pKontrolaAkcije.Controls.Add(this.button1);
            this.pKontrolaAkcije.Controls.Add(this.btnObrisiRed);
            this.pKontrolaAkcije.Controls.Add(this.btnIzlazIspravka);
            this.pKontrolaAkcije.Controls.Add(this.btnPonistiIzmene);
            this.pKontrolaAkcije.Controls.Add(this.btnSaveIspravke);
            this.pKontrolaAkcije.Controls.Add(this.btnIspravka);
            this.pKontrolaAkcije.Controls.Add(this.lblVrstaKontrole);
            this.pKontrolaAkcije.Controls.Add(this.cbxVrsteIzvestaja);
            this.pKontrolaAkcije.Controls.Add(this.cbxVrstaKontrole);
            this.pKontrolaAkcije.Controls.Add(this.lblVrsteIzvestaja);
            this.pKontrolaAkcije.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pKontrolaAkcije.Location = new System.Drawing.Point(7, 7);
            this.pKontrolaAkcije.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.pKontrolaAkcije.Name = "pKontrolaAkcije";
            this.pKontrolaAkcije.Size = new System.Drawing.Size(925, 87);
            this.pKontrolaAkcije.TabIndex = 24;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(907, 42);
            this.button1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(156, 46);
            this.button1.TabIndex = 31;
            this.button1.Text = "Korekcija veličine subjekta";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnObrisiRed
            // 
            this.btnObrisiRed.BackColor = System.Drawing.Color.Transparent;
            this.btnObrisiRed.CausesValidation = false;
            this.btnObrisiRed.Image = ((System.Drawing.Image)(resources.GetObject("btnObrisiRed.Image")));
            this.btnObrisiRed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnObrisiRed.Location = new System.Drawing.Point(733, 42);
            this.btnObrisiRed.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnObrisiRed.Name = "btnObrisiRed";
            this.btnObrisiRed.Size = new System.Drawing.Size(156, 46);
            this.btnObrisiRed.TabIndex = 30;
            this.btnObrisiRed.Text = "Brisanje AOP-a";
            this.btnObrisiRed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnObrisiRed.UseVisualStyleBackColor = false;
            this.btnObrisiRed.Visible = false;
            this.btnObrisiRed.Click += new System.EventHandler(this.btnObrisiRed_Click);
            // 
            // btnIzlazIspravka
            // 
            this.btnIzlazIspravka.Image = ((System.Drawing.Image)(resources.GetObject("btnIzlazIspravka.Image")));
            this.btnIzlazIspravka.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIzlazIspravka.Location = new System.Drawing.Point(543, 42);
            this.btnIzlazIspravka.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnIzlazIspravka.Name = "btnIzlazIspravka";
            this.btnIzlazIspravka.Size = new System.Drawing.Size(156, 46);
            this.btnIzlazIspravka.TabIndex = 29;
            this.btnIzlazIspravka.Text = "Izlazak iz ispravke";
            this.btnIzlazIspravka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIzlazIspravka.UseVisualStyleBackColor = true;
            this.btnIzlazIspravka.Visible = false;
            this.btnIzlazIspravka.Click += new System.EventHandler(this.btnIzlazIspravka_Click);
            // 
            // btnPonistiIzmene
            // 
            this.btnPonistiIzmene.Image = ((System.Drawing.Image)(resources.GetObject("btnPonistiIzmene.Image")));
            this.btnPonistiIzmene.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPonistiIzmene.Location = new System.Drawing.Point(359, 42);
            this.btnPonistiIzmene.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnPonistiIzmene.Name = "btnPonistiIzmene";
            this.btnPonistiIzmene.Size = new System.Drawing.Size(176, 46);
            this.btnPonistiIzmene.TabIndex = 28;
            this.btnPonistiIzmene.Text = "Poništavanje izmena";
            this.btnPonistiIzmene.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPonistiIzmene.UseVisualStyleBackColor = true;
            this.btnPonistiIzmene.Visible = false;
            this.btnPonistiIzmene.Click += new System.EventHandler(this.btnPonistiIzmene_Click);
            // 
            // btnSaveIspravke
            // 
            this.btnSaveIspravke.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveIspravke.Image")));
            this.btnSaveIspravke.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveIspravke.Location = new System.Drawing.Point(201, 42);
            this.btnSaveIspravke.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSaveIspravke.Name = "btnSaveIspravke";
            this.btnSaveIspravke.Size = new System.Drawing.Size(149, 46);
            this.btnSaveIspravke.TabIndex = 27;
            this.btnSaveIspravke.Text = "Čuvanje izmena";
            this.btnSaveIspravke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveIspravke.UseVisualStyleBackColor = true;
            this.btnSaveIspravke.Visible = false;
            this.btnSaveIspravke.Click += new System.EventHandler(this.btnSaveIspravke_Click);
            // 
            // btnIspravka
            // 
            this.btnIspravka.Image = ((System.Drawing.Image)(resources.GetObject("btnIspravka.Image")));
            this.btnIspravka.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnIspravka.Location = new System.Drawing.Point(4, 42);
            this.btnIspravka.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnIspravka.Name = "btnIspravka";
            this.btnIspravka.Size = new System.Drawing.Size(189, 46);
            this.btnIspravka.TabIndex = 24;
            this.btnIspravka.Text = textIspravkaPoc;
            this.btnIspravka.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnIspravka.UseVisualStyleBackColor = true;
            this.btnIspravka.Click += new System.EventHandler(this.btnIspravka_Click);
            // 
            // lblVrstaKontrole
            // 
            this.lblVrstaKontrole.AutoSize = true;
            this.lblVrstaKontrole.Location = new System.Drawing.Point(4, 7);
            this.lblVrstaKontrole.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVrstaKontrole.Name = "lblVrstaKontrole";
            this.lblVrstaKontrole.Size = new System.Drawing.Size(100, 17);
            this.lblVrstaKontrole.TabIndex = 20;
            this.lblVrstaKontrole.Text = "Vrsta kontrole:";
            // 
            // cbxVrsteIzvestaja
            // 
            this.cbxVrsteIzvestaja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVrsteIzvestaja.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxVrsteIzvestaja.FormattingEnabled = true;
            this.cbxVrsteIzvestaja.Location = new System.Drawing.Point(465, 4);
            this.cbxVrsteIzvestaja.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbxVrsteIzvestaja.Name = "cbxVrsteIzvestaja";
            this.cbxVrsteIzvestaja.Size = new System.Drawing.Size(376, 28);
            this.cbxVrsteIzvestaja.TabIndex = 21;
            this.cbxVrsteIzvestaja.SelectionChangeCommitted += new System.EventHandler(this.cbxVrsteIzvestaja_SelectionChangeCommitted);
            this.cbxVrsteIzvestaja.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.onMouseWheel);
            // 
            // cbxVrstaKontrole
            // 
            this.cbxVrstaKontrole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVrstaKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxVrstaKontrole.FormattingEnabled = true;
            this.cbxVrstaKontrole.Location = new System.Drawing.Point(112, 4);
            this.cbxVrstaKontrole.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbxVrstaKontrole.Name = "cbxVrstaKontrole";
            this.cbxVrstaKontrole.Size = new System.Drawing.Size(211, 28);
            this.cbxVrstaKontrole.TabIndex = 19;
            this.cbxVrstaKontrole.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.onMouseWheel);
            // 
            // lblVrsteIzvestaja
            // 
            this.lblVrsteIzvestaja.AutoSize = true;
            this.lblVrsteIzvestaja.Location = new System.Drawing.Point(349, 10);
            this.lblVrsteIzvestaja.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVrsteIzvestaja.Name = "lblVrsteIzvestaja";
            this.lblVrsteIzvestaja.Size = new System.Drawing.Size(108, 17);
            this.lblVrsteIzvestaja.TabIndex = 22;
            this.lblVrsteIzvestaja.Text = "Vrsta izveštaja: ";
            // 
            // tsTxtRezKontroleKomande
            // 
            this.tsTxtRezKontroleKomande.AutoSize = false;
            this.tsTxtRezKontroleKomande.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsTxtRezKontroleKomande.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.tsTxtRezKontroleKomande.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnZoomIn,
            this.tsBtnZoomOut,
            this.tsBtnDefaultFontSize,
            this.toolStripSeparator2});
            this.tsTxtRezKontroleKomande.Location = new System.Drawing.Point(395, 141);
            this.tsTxtRezKontroleKomande.Name = "tsTxtRezKontroleKomande";
            this.tsTxtRezKontroleKomande.Size = new System.Drawing.Size(541, 54);
            this.tsTxtRezKontroleKomande.TabIndex = 25;
            // 
            // tsBtnZoomIn
            // 
            this.tsBtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomIn.Image")));
            this.tsBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomIn.Name = "tsBtnZoomIn";
            this.tsBtnZoomIn.Size = new System.Drawing.Size(34, 51);
            this.tsBtnZoomIn.Text = "Povećavanje slova";
            this.tsBtnZoomIn.Click += new System.EventHandler(this.tsBtnZoomIn_Click);
            // 
            // tsBtnZoomOut
            // 
            this.tsBtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomOut.Image")));
            this.tsBtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomOut.Name = "tsBtnZoomOut";
            this.tsBtnZoomOut.Size = new System.Drawing.Size(34, 51);
            this.tsBtnZoomOut.Text = "Smanjivanje slova";
            this.tsBtnZoomOut.Click += new System.EventHandler(this.tsBtnZoomOut_Click);
            // 
            // tsBtnDefaultFontSize
            // 
            this.tsBtnDefaultFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDefaultFontSize.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDefaultFontSize.Image")));
            this.tsBtnDefaultFontSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDefaultFontSize.Name = "tsBtnDefaultFontSize";
            this.tsBtnDefaultFontSize.Size = new System.Drawing.Size(34, 51);
            this.tsBtnDefaultFontSize.Text = "Standardna veličina slova";
            this.tsBtnDefaultFontSize.Click += new System.EventHandler(this.tsBtnDefaultFontSize_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 54);
            // 
            // tsIspravkaIzvestaja
            // 
            this.tsIspravkaIzvestaja.AutoSize = false;
            this.tsIspravkaIzvestaja.BackColor = System.Drawing.Color.Lavender;
            this.tsIspravkaIzvestaja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsIspravkaIzvestaja.GripMargin = new System.Windows.Forms.Padding(1);
            this.tsIspravkaIzvestaja.ImageScalingSize = new System.Drawing.Size(25, 25);
            this.tsIspravkaIzvestaja.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnSwitchPanelKontrole2,
            this.tslblIspravkaIzvestaja,
            this.tsBtnKontrolaIzvestaj,
            this.tsBtnPrint,
            this.tsBtnAopi,
            this.tsBtnPregledIzmena,
            this.tsbtnPDF,
            this.tsbtnDnevnikKorekcija,
            this.tsbtnRadniciNaFI});
            this.tsIspravkaIzvestaja.Location = new System.Drawing.Point(0, 0);
            this.tsIspravkaIzvestaja.Name = "tsIspravkaIzvestaja";
            this.tsIspravkaIzvestaja.Size = new System.Drawing.Size(939, 37);
            this.tsIspravkaIzvestaja.TabIndex = 5;
            this.tsIspravkaIzvestaja.Text = "PREGLED I KONTROLA ";
            // 
            // tsBtnSwitchPanelKontrole2
            // 
            this.tsBtnSwitchPanelKontrole2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnSwitchPanelKontrole2.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSwitchPanelKontrole2.Image")));
            this.tsBtnSwitchPanelKontrole2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnSwitchPanelKontrole2.Name = "tsBtnSwitchPanelKontrole2";
            this.tsBtnSwitchPanelKontrole2.Size = new System.Drawing.Size(29, 34);
            this.tsBtnSwitchPanelKontrole2.Text = "Pomeranje graničnika";
            this.tsBtnSwitchPanelKontrole2.Click += new System.EventHandler(this.tsBtnSwitchPanelKontrole2_Click);
            // 
            // tslblIspravkaIzvestaja
            // 
            this.tslblIspravkaIzvestaja.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tslblIspravkaIzvestaja.Name = "tslblIspravkaIzvestaja";
            this.tslblIspravkaIzvestaja.Size = new System.Drawing.Size(256, 34);
            this.tslblIspravkaIzvestaja.Text = "PREGLED I KONTROLA IZVEŠTAJA ";
            // 
            // tsBtnKontrolaIzvestaj
            // 
            this.tsBtnKontrolaIzvestaj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnKontrolaIzvestaj.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnKontrolaIzvestaj.Image")));
            this.tsBtnKontrolaIzvestaj.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnKontrolaIzvestaj.Name = "tsBtnKontrolaIzvestaj";
            this.tsBtnKontrolaIzvestaj.Size = new System.Drawing.Size(29, 34);
            this.tsBtnKontrolaIzvestaj.Text = "Pokretanje kontrole";
            this.tsBtnKontrolaIzvestaj.Click += new System.EventHandler(this.tsBtnKontrolaIzvestaj_Click);
            // 
            // tsBtnPrint
            // 
            this.tsBtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPrint.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPrint.Image")));
            this.tsBtnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPrint.Name = "tsBtnPrint";
            this.tsBtnPrint.Size = new System.Drawing.Size(29, 34);
            this.tsBtnPrint.Text = "Štampanje";
            this.tsBtnPrint.Visible = false;
            this.tsBtnPrint.Click += new System.EventHandler(this.tsBtnPrint_Click);
            // 
            // tsBtnAopi
            // 
            this.tsBtnAopi.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnAopi.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnAopi.Image")));
            this.tsBtnAopi.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnAopi.Name = "tsBtnAopi";
            this.tsBtnAopi.Size = new System.Drawing.Size(29, 34);
            this.tsBtnAopi.Text = "Pregled aopa";
            this.tsBtnAopi.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tsBtnPregledIzmena
            // 
            this.tsBtnPregledIzmena.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnPregledIzmena.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPregledIzmena.Image")));
            this.tsBtnPregledIzmena.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnPregledIzmena.Name = "tsBtnPregledIzmena";
            this.tsBtnPregledIzmena.Size = new System.Drawing.Size(29, 34);
            this.tsBtnPregledIzmena.Text = "načinjenih nakon poslednjeg čuvanja ";
            this.tsBtnPregledIzmena.ToolTipText = "Pregled izmena načinjenih nakon poslednjeg čuvanja izmena";
            this.tsBtnPregledIzmena.Click += new System.EventHandler(this.tsBtnPregledIzmena_Click);
            // 
            // tsbtnPDF
            // 
            this.tsbtnPDF.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbtnPDF.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnPDF.Image")));
            this.tsbtnPDF.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnPDF.Name = "tsbtnPDF";
            this.tsbtnPDF.Size = new System.Drawing.Size(29, 34);
            this.tsbtnPDF.Text = "Eksport izveštaja u PDF formatu";
            this.tsbtnPDF.Visible = false;
            this.tsbtnPDF.Click += new System.EventHandler(this.tsbtnPDF_Click);
            // 
            // tsbtnDnevnikKorekcija
            // 
            this.tsbtnDnevnikKorekcija.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnDnevnikKorekcija.BackColor = System.Drawing.Color.Transparent;
            this.tsbtnDnevnikKorekcija.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbtnDnevnikKorekcija.BackgroundImage")));
            this.tsbtnDnevnikKorekcija.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnDnevnikKorekcija.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbtnDnevnikKorekcija.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDnevnikKorekcija.Image")));
            this.tsbtnDnevnikKorekcija.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnDnevnikKorekcija.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.tsbtnDnevnikKorekcija.Name = "tsbtnDnevnikKorekcija";
            this.tsbtnDnevnikKorekcija.Padding = new System.Windows.Forms.Padding(3);
            this.tsbtnDnevnikKorekcija.Size = new System.Drawing.Size(152, 34);
            this.tsbtnDnevnikKorekcija.Text = "Dnevnik korekcija";
            this.tsbtnDnevnikKorekcija.Visible = false;
            // 
            // tsbtnRadniciNaFI
            // 
            this.tsbtnRadniciNaFI.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbtnRadniciNaFI.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tsbtnRadniciNaFI.BackgroundImage")));
            this.tsbtnRadniciNaFI.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsbtnRadniciNaFI.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnRadniciNaFI.Image")));
            this.tsbtnRadniciNaFI.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbtnRadniciNaFI.Margin = new System.Windows.Forms.Padding(0, 1, 3, 2);
            this.tsbtnRadniciNaFI.Name = "tsbtnRadniciNaFI";
            this.tsbtnRadniciNaFI.Padding = new System.Windows.Forms.Padding(3);
            this.tsbtnRadniciNaFI.Size = new System.Drawing.Size(134, 34);
            this.tsbtnRadniciNaFI.Text = "Ko je radio?";
            this.tsbtnRadniciNaFI.Visible = false;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(858, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(291, 21);
            this.checkBox1.TabIndex = 32;
            this.checkBox1.Text = "Označi prethodnu godinu kao korigovanu";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // FrmKontrola
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1481, 721);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FrmKontrola";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KONTROLA I ISPRAVKA FINANSIJSKIH IZVEŠTAJA";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmKontrola_FormClosing);
            this.Load += new System.EventHandler(this.FrmKontrola_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tsStanjeRegistra.ResumeLayout(false);
            this.tsStanjeRegistra.PerformLayout();
            this.tlpStanjeRegistra.ResumeLayout(false);
            this.tlpStanjeRegistra.PerformLayout();
            this.grbParamFIPretraga.ResumeLayout(false);
            this.grbParamFIPretraga.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upitnik)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blackLockIncorrect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nastavkUnosa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.o_redUnlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.k_redUnlock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLock32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLockIncorrect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.greenLockCorrect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvStanjeRegistra)).EndInit();
            this.tlpOdabraniIzvestaj.ResumeLayout(false);
            this.tlpOdabraniIzvestaj.PerformLayout();
            this.tlpKorisnikInfo.ResumeLayout(false);
            this.tlpKorisnikInfo.PerformLayout();
            this.tlpKontrola.ResumeLayout(false);
            this.tlpKontrola.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIzvestaj)).EndInit();
            this.pKontrolaAkcije.ResumeLayout(false);
            this.pKontrolaAkcije.PerformLayout();
            this.tsTxtRezKontroleKomande.ResumeLayout(false);
            this.tsTxtRezKontroleKomande.PerformLayout();
            this.tsIspravkaIzvestaja.ResumeLayout(false);
            this.tsIspravkaIzvestaja.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.Label lblSifOpstine;
        private System.Windows.Forms.Label lblVrstaPosla;
        private System.Windows.Forms.ComboBox cbxPeriod;
        private System.Windows.Forms.TextBox txtSifraOpstine;
        private System.Windows.Forms.Button btnSifrarnikOpstina;
        private System.Windows.Forms.TextBox txtSifraDelatnosti;
        private System.Windows.Forms.Label lblSifraDelatnosti;
        private System.Windows.Forms.ComboBox cbxStanjeIzvestaja;
        private System.Windows.Forms.TextBox txtJIB;
        private System.Windows.Forms.Label lblJib;
        private System.Windows.Forms.Button btnSifrarnikDelatnosti;
        private System.Windows.Forms.Button btnSifrarnikVrstaPosla;
        private System.Windows.Forms.TextBox txtSifraVrstePosla;
        private GridDodatak dgvIzvestaj;
        private System.Windows.Forms.Label lblFinansijskiIzvestaj;
        private System.Windows.Forms.TextBox txtRezultatKontrole;
        private System.Windows.Forms.Label lblRezultatKontrole;
        private System.Windows.Forms.GroupBox grbParamFIPretraga;
        private System.Windows.Forms.Label lblStanjeIzvestaja;
        private System.Windows.Forms.ToolStrip tsIspravkaIzvestaja;
        private System.Windows.Forms.ToolStripLabel tslblIspravkaIzvestaja;
        private System.Windows.Forms.ToolStrip tsStanjeRegistra;
        private System.Windows.Forms.ToolStripLabel tslblStanjeRegistra;
        private System.Windows.Forms.DataGridView dgvStanjeRegistra;
        private System.Windows.Forms.ToolStripButton tsBtnKontrolaObveznik;
        private System.Windows.Forms.ToolStripButton tsBtnSwitchPanelKontrole1;
        private System.Windows.Forms.ToolStripButton tsBtnSwitchPanelKontrole2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Label lblVrstaKontrole;
        private System.Windows.Forms.ComboBox cbxVrstaKontrole;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblRezultatPretrage;
        private System.Windows.Forms.Button btnPretrazi;
        private System.Windows.Forms.TextBox txtProtokol;
        private System.Windows.Forms.Label lblProtokol;
        private System.Windows.Forms.Label lblBrojObveznika;
        private System.Windows.Forms.Label lblOdabrIzvestHeader;
        private System.Windows.Forms.TextBox txtOdabraniIzvestaj;
        private System.Windows.Forms.Button btnPregled;
        private System.Windows.Forms.ToolStripButton tsBtnKontrolaIzvestaj;
        private System.Windows.Forms.ToolStripButton tsBtnPrint;
        private System.Windows.Forms.Label lblVrsteIzvestaja;
        private System.Windows.Forms.ComboBox cbxVrsteIzvestaja;
        private System.Windows.Forms.Label lblObveznik;
        private System.Windows.Forms.Button btnIspravka;
        private System.Windows.Forms.TableLayoutPanel tlpKontrola;
        private System.Windows.Forms.TableLayoutPanel tlpStanjeRegistra;
        private System.Windows.Forms.Button btnSaveIspravke;
        private System.Windows.Forms.TextBox txtGodina;
        private System.Windows.Forms.Label lblGodina;
        private System.Windows.Forms.Label lblHeaderObveznici;
        private System.Windows.Forms.TableLayoutPanel tlpOdabraniIzvestaj;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.Label lblHeaderVrstaKorisnika;
        private System.Windows.Forms.Label lblOvlastenja;
        private System.Windows.Forms.Label lblHeaderOvlastenja;
        private System.Windows.Forms.Label lblHeaderPristupOpstinama;
        private System.Windows.Forms.Label lblOpstine;
        private System.Windows.Forms.TableLayoutPanel tlpKorisnikInfo;
        private System.Windows.Forms.Label lblHeaderKorisnikInfo;
        private System.Windows.Forms.Panel pKontrolaAkcije;
        private System.Windows.Forms.PictureBox greenLockCorrect;
        private System.Windows.Forms.PictureBox k_redUnlock;
        private System.Windows.Forms.PictureBox greenLock32;
        private System.Windows.Forms.PictureBox greenLockIncorrect;
        private System.Windows.Forms.PictureBox o_redUnlock;
        private System.Windows.Forms.PictureBox nastavkUnosa;
        private System.Windows.Forms.Button btnIzlazIspravka;
        private System.Windows.Forms.Button btnPonistiIzmene;
        private System.Windows.Forms.PictureBox blackLockIncorrect;
        private System.Windows.Forms.ToolStripButton tsBtnAopi;
        private System.Windows.Forms.ToolStripButton tsBtnPregledIzmena;
        private System.Windows.Forms.Button btnObrisiRed;
        private System.Windows.Forms.Button btnClearFields;
        private System.Windows.Forms.ToolStrip tsTxtRezKontroleKomande;
        private System.Windows.Forms.ToolStripButton tsBtnZoomIn;
        private System.Windows.Forms.ToolStripButton tsBtnZoomOut;
        private System.Windows.Forms.ToolStripButton tsBtnDefaultFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.PictureBox upitnik;
        private System.Windows.Forms.ToolStripButton tsbtnPDF;
        private System.Windows.Forms.ToolStripButton tsbtnDnevnikKorekcija;
        private System.Windows.Forms.ToolStripButton tsbtnRadniciNaFI;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
