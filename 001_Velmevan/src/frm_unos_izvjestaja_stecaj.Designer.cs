namespace Velmevan
{
    partial class frm_unos_izvjestaja_stecaj
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the controls of the entry form and wires them to the handlers in the other parts
        /// of the class (frm_unos_izvjestaja_stecaj.cs, .2 ... .6).
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.unosPreduzećaUStečajuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.provjeraF1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.oProgramuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iZLAZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.iZLAZToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.iMPORTIZVJESTAJAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.txt_jib = new System.Windows.Forms.TextBox();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.txt_maticni = new System.Windows.Forms.TextBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.txt_nazivPreduzeca = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.txt_sjediste = new System.Windows.Forms.TextBox();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.txt_sifraOpstine = new System.Windows.Forms.TextBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.txt_nazivOpstine = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.txt_sifraDjelatnosti = new System.Windows.Forms.TextBox();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.txt_vecinskiV = new System.Windows.Forms.TextBox();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.txt_telefon = new System.Windows.Forms.MaskedTextBox();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.txt_email = new System.Windows.Forms.TextBox();
            this.textBox32 = new System.Windows.Forms.TextBox();
            this.txt_web = new System.Windows.Forms.TextBox();
            this.textBox33 = new System.Windows.Forms.TextBox();
            this.cmbVelicina = new System.Windows.Forms.ComboBox();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.cmbVlasnistvo = new System.Windows.Forms.ComboBox();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.cmbOkviriFP = new System.Windows.Forms.ComboBox();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.cmbStatusmaPromjena = new System.Windows.Forms.ComboBox();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.cmbKonsolidovan = new System.Windows.Forms.ComboBox();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.cmbNovoosnovano = new System.Windows.Forms.ComboBox();
            this.textBox42 = new System.Windows.Forms.TextBox();
            this.cmbSjedisteInostranstvo1 = new System.Windows.Forms.ComboBox();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.txt_pocetakIzvPer1 = new System.Windows.Forms.MaskedTextBox();
            this.textBox47 = new System.Windows.Forms.TextBox();
            this.txt_stanjeNaDan = new System.Windows.Forms.MaskedTextBox();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.txt_datumZaprimanja1 = new System.Windows.Forms.MaskedTextBox();
            this.btn_provjera = new System.Windows.Forms.Button();
            this.bt_pretraga = new System.Windows.Forms.Button();
            this.gb_vrstaposla = new System.Windows.Forms.GroupBox();
            this.rb_preduzeca = new System.Windows.Forms.RadioButton();
            this.rb_dvoj_knjigov = new System.Windows.Forms.RadioButton();
            this.rb_dpl = new System.Windows.Forms.RadioButton();
            this.rb_preduzetnici = new System.Windows.Forms.RadioButton();
            this.rb_banke = new System.Windows.Forms.RadioButton();
            this.rb_budkorisnici = new System.Windows.Forms.RadioButton();
            this.rb_osiguranja = new System.Windows.Forms.RadioButton();
            this.rb_pifovi = new System.Windows.Forms.RadioButton();
            this.gp_vrsta_izvj = new System.Windows.Forms.GroupBox();
            this.rb_godisnji = new System.Windows.Forms.RadioButton();
            this.rb_polugod = new System.Windows.Forms.RadioButton();
            this.VANPERIODA = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.mtb_godina = new System.Windows.Forms.MaskedTextBox();
            this.lbl_period = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkStatus = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cb_licFederacija = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_ovlastenoL = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAngazovanjeOL = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_LicencaOL = new System.Windows.Forms.MaskedTextBox();
            this.txt_LicencaOLFBIH = new System.Windows.Forms.MaskedTextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_mailOL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_telefonOL = new System.Windows.Forms.MaskedTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_faxOL = new System.Windows.Forms.MaskedTextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.bt_otvori_unos = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnNastavi = new System.Windows.Forms.Button();
            this.btn_izlaz = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTipObjasnjenje = new System.Windows.Forms.ToolTip(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider5 = new System.Windows.Forms.ErrorProvider(this.components);
            this.emailErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.NazivErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.SjedisteErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NazivErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SjedisteErrorProvider)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.gb_vrstaposla.SuspendLayout();
            this.gp_vrsta_izvj.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.unosPreduzećaUStečajuToolStripMenuItem,
                this.iMPORTIZVJESTAJAToolStripMenuItem,
                this.provjeraF1ToolStripMenuItem,
                this.oProgramuToolStripMenuItem,
                this.iZLAZToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1000, 24);
            // 
            // unosPreduzećaUStečajuToolStripMenuItem
            // 
            this.unosPreduzećaUStečajuToolStripMenuItem.Name = "unosPreduzećaUStečajuToolStripMenuItem";
            this.unosPreduzećaUStečajuToolStripMenuItem.Text = "UNOS PREDUZEĆA U STEČAJU";
            this.unosPreduzećaUStečajuToolStripMenuItem.Click += new System.EventHandler(this.unosPreduzećaUStečajuToolStripMenuItem_Click);
            // 
            // iMPORTIZVJESTAJAToolStripMenuItem
            // 
            this.iMPORTIZVJESTAJAToolStripMenuItem.Name = "iMPORTIZVJESTAJAToolStripMenuItem";
            this.iMPORTIZVJESTAJAToolStripMenuItem.Text = "IMPORT IZVJEŠTAJA";
            this.iMPORTIZVJESTAJAToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem,
                this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem});
            this.iMPORTIZVJESTAJAToolStripMenuItem.Click += new System.EventHandler(this.iMPORTIZVJESTAJAToolStripMenuItem_Click);
            // 
            // importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem
            // 
            this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem.Name = "importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem";
            this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem.Text = "Import izvještaja bez protokola (UNOS NOVOG)";
            this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem.Click += new System.EventHandler(this.importIzvjestajaBezProtokolaUNOSNOVOGToolStripMenuItem_Click);
            // 
            // nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem
            // 
            this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem.Name = "nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem";
            this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem.Text = "Nastavak importa (PROTOKOL VEĆ POSTOJI)";
            this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem.Click += new System.EventHandler(this.nastavakImportaPROTOKOLVECPOSTOJIToolStripMenuItem_Click);
            // 
            // provjeraF1ToolStripMenuItem
            // 
            this.provjeraF1ToolStripMenuItem.Name = "provjeraF1ToolStripMenuItem";
            this.provjeraF1ToolStripMenuItem.Text = "PROVJERA (F1)";
            this.provjeraF1ToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.provjeraF1ToolStripMenuItem.Click += new System.EventHandler(this.provjeraF1ToolStripMenuItem_Click);
            // 
            // oProgramuToolStripMenuItem
            // 
            this.oProgramuToolStripMenuItem.Name = "oProgramuToolStripMenuItem";
            this.oProgramuToolStripMenuItem.Text = "O PROGRAMU";
            this.oProgramuToolStripMenuItem.Click += new System.EventHandler(this.oProgramuToolStripMenuItem_Click);
            // 
            // iZLAZToolStripMenuItem
            // 
            this.iZLAZToolStripMenuItem.Name = "iZLAZToolStripMenuItem";
            this.iZLAZToolStripMenuItem.Text = "IZLAZ";
            this.iZLAZToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.iZLAZToolStripMenuItem1});
            this.iZLAZToolStripMenuItem.Click += new System.EventHandler(this.iZLAZToolStripMenuItem_Click);
            // 
            // iZLAZToolStripMenuItem1
            // 
            this.iZLAZToolStripMenuItem1.Name = "iZLAZToolStripMenuItem1";
            this.iZLAZToolStripMenuItem1.Text = "Izlaz iz programa";
            this.iZLAZToolStripMenuItem1.Click += new System.EventHandler(this.iZLAZToolStripMenuItem1_Click_1);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.panel1);
            this.groupBox4.Location = new System.Drawing.Point(10, 30);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(565, 600);
            this.groupBox4.Text = "Podaci o pravnom licu";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.btn_provjera);
            this.panel1.Controls.Add(this.bt_pretraga);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 285F));
            this.tableLayoutPanel1.Controls.Add(this.textBox14, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txt_jib, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txt_maticni, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.textBox22, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txt_nazivPreduzeca, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.textBox23, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txt_sjediste, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.textBox24, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.txt_sifraOpstine, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBox25, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.txt_nazivOpstine, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.textBox26, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.txt_sifraDjelatnosti, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBox27, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.txt_vecinskiV, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.textBox29, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.txt_telefon, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.textBox30, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.txt_email, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.textBox32, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.txt_web, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.textBox33, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.cmbVelicina, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.textBox34, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.cmbVlasnistvo, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.textBox36, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.cmbOkviriFP, 1, 13);
            this.tableLayoutPanel1.Controls.Add(this.textBox37, 0, 14);
            this.tableLayoutPanel1.Controls.Add(this.cmbStatusmaPromjena, 1, 14);
            this.tableLayoutPanel1.Controls.Add(this.textBox39, 0, 15);
            this.tableLayoutPanel1.Controls.Add(this.cmbKonsolidovan, 1, 15);
            this.tableLayoutPanel1.Controls.Add(this.textBox40, 0, 16);
            this.tableLayoutPanel1.Controls.Add(this.cmbNovoosnovano, 1, 16);
            this.tableLayoutPanel1.Controls.Add(this.textBox42, 0, 17);
            this.tableLayoutPanel1.Controls.Add(this.cmbSjedisteInostranstvo1, 1, 17);
            this.tableLayoutPanel1.Controls.Add(this.textBox43, 0, 18);
            this.tableLayoutPanel1.Controls.Add(this.txt_pocetakIzvPer1, 1, 18);
            this.tableLayoutPanel1.Controls.Add(this.textBox47, 0, 19);
            this.tableLayoutPanel1.Controls.Add(this.txt_stanjeNaDan, 1, 19);
            this.tableLayoutPanel1.Controls.Add(this.textBox51, 0, 20);
            this.tableLayoutPanel1.Controls.Add(this.txt_datumZaprimanja1, 1, 20);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 21;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(465, 567);
            // 
            // textBox14
            // 
            this.textBox14.BackColor = System.Drawing.SystemColors.Control;
            this.textBox14.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox14.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox14.Name = "textBox14";
            this.textBox14.ReadOnly = true;
            this.textBox14.TabStop = false;
            this.textBox14.Text = "JIB";
            // 
            // txt_jib
            // 
            this.txt_jib.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_jib.Name = "txt_jib";
            this.txt_jib.TabIndex = 0;
            this.txt_jib.TextChanged += new System.EventHandler(this.txt_jib_TextChanged_1);
            this.txt_jib.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_jib_KeyPress);
            this.txt_jib.DoubleClick += new System.EventHandler(this.txt_jib_DoubleClick);
            // 
            // textBox16
            // 
            this.textBox16.BackColor = System.Drawing.SystemColors.Control;
            this.textBox16.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox16.Name = "textBox16";
            this.textBox16.ReadOnly = true;
            this.textBox16.TabStop = false;
            this.textBox16.Text = "Matični broj";
            // 
            // txt_maticni
            // 
            this.txt_maticni.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_maticni.Name = "txt_maticni";
            this.txt_maticni.TabIndex = 1;
            this.txt_maticni.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_maticni_KeyPress);
            this.txt_maticni.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_maticni_KeyDown);
            this.txt_maticni.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MB_color);
            this.txt_maticni.Leave += new System.EventHandler(this.MB_color_clear);
            // 
            // textBox22
            // 
            this.textBox22.BackColor = System.Drawing.SystemColors.Control;
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox22.Name = "textBox22";
            this.textBox22.ReadOnly = true;
            this.textBox22.TabStop = false;
            this.textBox22.Text = "Naziv preduzeća";
            // 
            // txt_nazivPreduzeca
            // 
            this.txt_nazivPreduzeca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_nazivPreduzeca.Name = "txt_nazivPreduzeca";
            this.txt_nazivPreduzeca.TabIndex = 2;
            this.txt_nazivPreduzeca.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_nazivPreduzeca_KeyDown);
            this.txt_nazivPreduzeca.Leave += new System.EventHandler(this.provjeriNaziv);
            // 
            // textBox23
            // 
            this.textBox23.BackColor = System.Drawing.SystemColors.Control;
            this.textBox23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox23.Name = "textBox23";
            this.textBox23.ReadOnly = true;
            this.textBox23.TabStop = false;
            this.textBox23.Text = "Sjedište";
            // 
            // txt_sjediste
            // 
            this.txt_sjediste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_sjediste.Name = "txt_sjediste";
            this.txt_sjediste.TabIndex = 3;
            this.txt_sjediste.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sjediste_KeyDown);
            this.txt_sjediste.Leave += new System.EventHandler(this.provjeriSjediste);
            // 
            // textBox24
            // 
            this.textBox24.BackColor = System.Drawing.SystemColors.Control;
            this.textBox24.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox24.Name = "textBox24";
            this.textBox24.ReadOnly = true;
            this.textBox24.TabStop = false;
            this.textBox24.Text = "Šifra opštine";
            // 
            // txt_sifraOpstine
            // 
            this.txt_sifraOpstine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_sifraOpstine.Name = "txt_sifraOpstine";
            this.txt_sifraOpstine.TabIndex = 4;
            this.txt_sifraOpstine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_KeyPress);
            // 
            // textBox25
            // 
            this.textBox25.BackColor = System.Drawing.SystemColors.Control;
            this.textBox25.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox25.Name = "textBox25";
            this.textBox25.ReadOnly = true;
            this.textBox25.TabStop = false;
            this.textBox25.Text = "Naziv opštine";
            // 
            // txt_nazivOpstine
            // 
            this.txt_nazivOpstine.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_nazivOpstine.Name = "txt_nazivOpstine";
            this.txt_nazivOpstine.TabIndex = 5;
            this.txt_nazivOpstine.ReadOnly = true;
            // 
            // textBox26
            // 
            this.textBox26.BackColor = System.Drawing.SystemColors.Control;
            this.textBox26.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox26.Name = "textBox26";
            this.textBox26.ReadOnly = true;
            this.textBox26.TabStop = false;
            this.textBox26.Text = "Šifra djelatnosti";
            // 
            // txt_sifraDjelatnosti
            // 
            this.txt_sifraDjelatnosti.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_sifraDjelatnosti.Name = "txt_sifraDjelatnosti";
            this.txt_sifraDjelatnosti.TabIndex = 6;
            this.txt_sifraDjelatnosti.TextChanged += new System.EventHandler(this.provjeriSifruDjelatnosti);
            this.txt_sifraDjelatnosti.Leave += new System.EventHandler(this.provjeriSifru);
            this.txt_sifraDjelatnosti.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txt_sifraDjelatnosti_MouseDoubleClick);
            // 
            // textBox27
            // 
            this.textBox27.BackColor = System.Drawing.SystemColors.Control;
            this.textBox27.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox27.Name = "textBox27";
            this.textBox27.ReadOnly = true;
            this.textBox27.TabStop = false;
            this.textBox27.Text = "Većinski vlasnik";
            // 
            // txt_vecinskiV
            // 
            this.txt_vecinskiV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_vecinskiV.Name = "txt_vecinskiV";
            this.txt_vecinskiV.TabIndex = 7;
            this.txt_vecinskiV.TextChanged += new System.EventHandler(this.txt_vecinskiV_TextChanged);
            this.txt_vecinskiV.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_vecinskiV_KeyDown);
            this.txt_vecinskiV.Validated += new System.EventHandler(this.txt_vecinskiV_Validated);
            // 
            // textBox29
            // 
            this.textBox29.BackColor = System.Drawing.SystemColors.Control;
            this.textBox29.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox29.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox29.Name = "textBox29";
            this.textBox29.ReadOnly = true;
            this.textBox29.TabStop = false;
            this.textBox29.Text = "Telefon";
            // 
            // txt_telefon
            // 
            this.txt_telefon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_telefon.Mask = "000/000-000";
            this.txt_telefon.Name = "txt_telefon";
            this.txt_telefon.TabIndex = 8;
            this.txt_telefon.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.txt_telefon_MaskInputRejected);
            // 
            // textBox30
            // 
            this.textBox30.BackColor = System.Drawing.SystemColors.Control;
            this.textBox30.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox30.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox30.Name = "textBox30";
            this.textBox30.ReadOnly = true;
            this.textBox30.TabStop = false;
            this.textBox30.Text = "E-mail";
            // 
            // txt_email
            // 
            this.txt_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_email.Name = "txt_email";
            this.txt_email.TabIndex = 9;
            this.txt_email.Validating += new System.ComponentModel.CancelEventHandler(this.txt_email_Validating);
            // 
            // textBox32
            // 
            this.textBox32.BackColor = System.Drawing.SystemColors.Control;
            this.textBox32.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox32.Name = "textBox32";
            this.textBox32.ReadOnly = true;
            this.textBox32.TabStop = false;
            this.textBox32.Text = "Web adresa";
            // 
            // txt_web
            // 
            this.txt_web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_web.Name = "txt_web";
            this.txt_web.TabIndex = 10;
            // 
            // textBox33
            // 
            this.textBox33.BackColor = System.Drawing.SystemColors.Control;
            this.textBox33.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox33.Name = "textBox33";
            this.textBox33.ReadOnly = true;
            this.textBox33.TabStop = false;
            this.textBox33.Text = "Veličina pravnog lica";
            // 
            // cmbVelicina
            // 
            this.cmbVelicina.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbVelicina.Name = "cmbVelicina";
            this.cmbVelicina.TabIndex = 11;
            // 
            // textBox34
            // 
            this.textBox34.BackColor = System.Drawing.SystemColors.Control;
            this.textBox34.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox34.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox34.Name = "textBox34";
            this.textBox34.ReadOnly = true;
            this.textBox34.TabStop = false;
            this.textBox34.Text = "Vlasništvo";
            // 
            // cmbVlasnistvo
            // 
            this.cmbVlasnistvo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbVlasnistvo.Name = "cmbVlasnistvo";
            this.cmbVlasnistvo.TabIndex = 12;
            // 
            // textBox36
            // 
            this.textBox36.BackColor = System.Drawing.SystemColors.Control;
            this.textBox36.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox36.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox36.Name = "textBox36";
            this.textBox36.ReadOnly = true;
            this.textBox36.TabStop = false;
            this.textBox36.Text = "Primijenjeni standardi";
            // 
            // cmbOkviriFP
            // 
            this.cmbOkviriFP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbOkviriFP.Name = "cmbOkviriFP";
            this.cmbOkviriFP.TabIndex = 13;
            // 
            // textBox37
            // 
            this.textBox37.BackColor = System.Drawing.SystemColors.Control;
            this.textBox37.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox37.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox37.Name = "textBox37";
            this.textBox37.ReadOnly = true;
            this.textBox37.TabStop = false;
            this.textBox37.Text = "Statusna promjena";
            // 
            // cmbStatusmaPromjena
            // 
            this.cmbStatusmaPromjena.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbStatusmaPromjena.Name = "cmbStatusmaPromjena";
            this.cmbStatusmaPromjena.TabIndex = 14;
            this.cmbStatusmaPromjena.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // textBox39
            // 
            this.textBox39.BackColor = System.Drawing.SystemColors.Control;
            this.textBox39.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox39.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox39.Name = "textBox39";
            this.textBox39.ReadOnly = true;
            this.textBox39.TabStop = false;
            this.textBox39.Text = "Konsolidovani izvještaj";
            // 
            // cmbKonsolidovan
            // 
            this.cmbKonsolidovan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbKonsolidovan.Name = "cmbKonsolidovan";
            this.cmbKonsolidovan.TabIndex = 15;
            // 
            // textBox40
            // 
            this.textBox40.BackColor = System.Drawing.SystemColors.Control;
            this.textBox40.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox40.Name = "textBox40";
            this.textBox40.ReadOnly = true;
            this.textBox40.TabStop = false;
            this.textBox40.Text = "Novoosnovano";
            // 
            // cmbNovoosnovano
            // 
            this.cmbNovoosnovano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbNovoosnovano.Name = "cmbNovoosnovano";
            this.cmbNovoosnovano.TabIndex = 16;
            this.cmbNovoosnovano.SelectedIndexChanged += new System.EventHandler(this.cmbNovoosnovano_SelectedIndexChanged);
            // 
            // textBox42
            // 
            this.textBox42.BackColor = System.Drawing.SystemColors.Control;
            this.textBox42.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox42.Name = "textBox42";
            this.textBox42.ReadOnly = true;
            this.textBox42.TabStop = false;
            this.textBox42.Text = "Sjedište u inostranstvu";
            // 
            // cmbSjedisteInostranstvo1
            // 
            this.cmbSjedisteInostranstvo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSjedisteInostranstvo1.Name = "cmbSjedisteInostranstvo1";
            this.cmbSjedisteInostranstvo1.TabIndex = 17;
            this.cmbSjedisteInostranstvo1.SelectedIndexChanged += new System.EventHandler(this.cmbSjedisteInostranstvo_SelectedIndexChanged);
            // 
            // textBox43
            // 
            this.textBox43.BackColor = System.Drawing.SystemColors.Control;
            this.textBox43.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox43.Name = "textBox43";
            this.textBox43.ReadOnly = true;
            this.textBox43.TabStop = false;
            this.textBox43.Text = "Početak izvještajnog perioda";
            // 
            // txt_pocetakIzvPer1
            // 
            this.txt_pocetakIzvPer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_pocetakIzvPer1.Mask = "00/00/0000";
            this.txt_pocetakIzvPer1.Name = "txt_pocetakIzvPer1";
            this.txt_pocetakIzvPer1.TabIndex = 18;
            // 
            // textBox47
            // 
            this.textBox47.BackColor = System.Drawing.SystemColors.Control;
            this.textBox47.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox47.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox47.Name = "textBox47";
            this.textBox47.ReadOnly = true;
            this.textBox47.TabStop = false;
            this.textBox47.Text = "Stanje na dan";
            // 
            // txt_stanjeNaDan
            // 
            this.txt_stanjeNaDan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_stanjeNaDan.Mask = "00/00/0000";
            this.txt_stanjeNaDan.Name = "txt_stanjeNaDan";
            this.txt_stanjeNaDan.TabIndex = 19;
            // 
            // textBox51
            // 
            this.textBox51.BackColor = System.Drawing.SystemColors.Control;
            this.textBox51.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox51.Name = "textBox51";
            this.textBox51.ReadOnly = true;
            this.textBox51.TabStop = false;
            this.textBox51.Text = "Datum zaprimanja";
            // 
            // txt_datumZaprimanja1
            // 
            this.txt_datumZaprimanja1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_datumZaprimanja1.Mask = "00/00/0000";
            this.txt_datumZaprimanja1.Name = "txt_datumZaprimanja1";
            this.txt_datumZaprimanja1.TabIndex = 20;
            // 
            // btn_provjera
            // 
            this.btn_provjera.Location = new System.Drawing.Point(470, 1);
            this.btn_provjera.Size = new System.Drawing.Size(80, 25);
            this.btn_provjera.Name = "btn_provjera";
            this.btn_provjera.Text = "Provjera";
            this.btn_provjera.UseVisualStyleBackColor = true;
            this.btn_provjera.Click += new System.EventHandler(this.btn_provjera_Click);
            // 
            // bt_pretraga
            // 
            this.bt_pretraga.Location = new System.Drawing.Point(470, 109);
            this.bt_pretraga.Size = new System.Drawing.Size(80, 25);
            this.bt_pretraga.Name = "bt_pretraga";
            this.bt_pretraga.Text = "Opštine";
            this.bt_pretraga.UseVisualStyleBackColor = true;
            this.bt_pretraga.Click += new System.EventHandler(this.bt_pretraga_Click);
            // 
            // gb_vrstaposla
            // 
            this.gb_vrstaposla.Controls.Add(this.rb_preduzeca);
            this.gb_vrstaposla.Controls.Add(this.rb_dvoj_knjigov);
            this.gb_vrstaposla.Controls.Add(this.rb_dpl);
            this.gb_vrstaposla.Controls.Add(this.rb_preduzetnici);
            this.gb_vrstaposla.Controls.Add(this.rb_banke);
            this.gb_vrstaposla.Controls.Add(this.rb_budkorisnici);
            this.gb_vrstaposla.Controls.Add(this.rb_osiguranja);
            this.gb_vrstaposla.Controls.Add(this.rb_pifovi);
            this.gb_vrstaposla.Location = new System.Drawing.Point(585, 30);
            this.gb_vrstaposla.Name = "gb_vrstaposla";
            this.gb_vrstaposla.Size = new System.Drawing.Size(405, 120);
            this.gb_vrstaposla.Text = "Vrsta posla";
            // 
            // rb_preduzeca
            // 
            this.rb_preduzeca.Location = new System.Drawing.Point(10, 20);
            this.rb_preduzeca.Name = "rb_preduzeca";
            this.rb_preduzeca.Size = new System.Drawing.Size(190, 22);
            this.rb_preduzeca.Text = "Preduzeća";
            this.rb_preduzeca.UseVisualStyleBackColor = true;
            this.rb_preduzeca.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_dvoj_knjigov
            // 
            this.rb_dvoj_knjigov.Location = new System.Drawing.Point(10, 43);
            this.rb_dvoj_knjigov.Name = "rb_dvoj_knjigov";
            this.rb_dvoj_knjigov.Size = new System.Drawing.Size(190, 22);
            this.rb_dvoj_knjigov.Text = "Dvojno knjigovodstvo";
            this.rb_dvoj_knjigov.UseVisualStyleBackColor = true;
            this.rb_dvoj_knjigov.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_dpl
            // 
            this.rb_dpl.Location = new System.Drawing.Point(10, 66);
            this.rb_dpl.Name = "rb_dpl";
            this.rb_dpl.Size = new System.Drawing.Size(190, 22);
            this.rb_dpl.Text = "Druga pravna lica";
            this.rb_dpl.UseVisualStyleBackColor = true;
            this.rb_dpl.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_preduzetnici
            // 
            this.rb_preduzetnici.Location = new System.Drawing.Point(10, 89);
            this.rb_preduzetnici.Name = "rb_preduzetnici";
            this.rb_preduzetnici.Size = new System.Drawing.Size(190, 22);
            this.rb_preduzetnici.Text = "Preduzetnici";
            this.rb_preduzetnici.UseVisualStyleBackColor = true;
            this.rb_preduzetnici.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_banke
            // 
            this.rb_banke.Location = new System.Drawing.Point(210, 20);
            this.rb_banke.Name = "rb_banke";
            this.rb_banke.Size = new System.Drawing.Size(190, 22);
            this.rb_banke.Text = "Banke";
            this.rb_banke.UseVisualStyleBackColor = true;
            this.rb_banke.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_budkorisnici
            // 
            this.rb_budkorisnici.Location = new System.Drawing.Point(210, 43);
            this.rb_budkorisnici.Name = "rb_budkorisnici";
            this.rb_budkorisnici.Size = new System.Drawing.Size(190, 22);
            this.rb_budkorisnici.Text = "Budžetski korisnici";
            this.rb_budkorisnici.UseVisualStyleBackColor = true;
            this.rb_budkorisnici.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_osiguranja
            // 
            this.rb_osiguranja.Location = new System.Drawing.Point(210, 66);
            this.rb_osiguranja.Name = "rb_osiguranja";
            this.rb_osiguranja.Size = new System.Drawing.Size(190, 22);
            this.rb_osiguranja.Text = "Osiguranja";
            this.rb_osiguranja.UseVisualStyleBackColor = true;
            this.rb_osiguranja.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // rb_pifovi
            // 
            this.rb_pifovi.Location = new System.Drawing.Point(210, 89);
            this.rb_pifovi.Name = "rb_pifovi";
            this.rb_pifovi.Size = new System.Drawing.Size(190, 22);
            this.rb_pifovi.Text = "Investicioni fondovi";
            this.rb_pifovi.UseVisualStyleBackColor = true;
            this.rb_pifovi.CheckedChanged += new System.EventHandler(this.omoguciVrstaPoslaEvent);
            // 
            // gp_vrsta_izvj
            // 
            this.gp_vrsta_izvj.Controls.Add(this.rb_godisnji);
            this.gp_vrsta_izvj.Controls.Add(this.rb_polugod);
            this.gp_vrsta_izvj.Controls.Add(this.VANPERIODA);
            this.gp_vrsta_izvj.Location = new System.Drawing.Point(585, 155);
            this.gp_vrsta_izvj.Name = "gp_vrsta_izvj";
            this.gp_vrsta_izvj.Size = new System.Drawing.Size(290, 50);
            this.gp_vrsta_izvj.Text = "Vrsta izvještaja";
            // 
            // rb_godisnji
            // 
            this.rb_godisnji.Location = new System.Drawing.Point(10, 20);
            this.rb_godisnji.Name = "rb_godisnji";
            this.rb_godisnji.Size = new System.Drawing.Size(92, 22);
            this.rb_godisnji.Text = "Godišnji";
            this.rb_godisnji.UseVisualStyleBackColor = true;
            // 
            // rb_polugod
            // 
            this.rb_polugod.Location = new System.Drawing.Point(102, 20);
            this.rb_polugod.Name = "rb_polugod";
            this.rb_polugod.Size = new System.Drawing.Size(92, 22);
            this.rb_polugod.Text = "Polugodišnji";
            this.rb_polugod.UseVisualStyleBackColor = true;
            // 
            // VANPERIODA
            // 
            this.VANPERIODA.Location = new System.Drawing.Point(194, 20);
            this.VANPERIODA.Name = "VANPERIODA";
            this.VANPERIODA.Size = new System.Drawing.Size(92, 22);
            this.VANPERIODA.Text = "Van perioda";
            this.VANPERIODA.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.mtb_godina);
            this.groupBox3.Controls.Add(this.lbl_period);
            this.groupBox3.Location = new System.Drawing.Point(880, 155);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(110, 50);
            this.groupBox3.Text = "Godina";
            // 
            // mtb_godina
            // 
            this.mtb_godina.Location = new System.Drawing.Point(10, 19);
            this.mtb_godina.Mask = "0000";
            this.mtb_godina.Name = "mtb_godina";
            this.mtb_godina.Size = new System.Drawing.Size(45, 20);
            this.mtb_godina.MaskInputRejected += new System.Windows.Forms.MaskInputRejectedEventHandler(this.mtb_godina_MaskInputRejected);
            // 
            // lbl_period
            // 
            this.lbl_period.Location = new System.Drawing.Point(58, 22);
            this.lbl_period.Name = "lbl_period";
            this.lbl_period.Size = new System.Drawing.Size(40, 20);
            this.lbl_period.Text = "-12";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkStatus);
            this.groupBox1.Location = new System.Drawing.Point(585, 210);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(405, 95);
            this.groupBox1.Text = "Status preduzeća";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // chkStatus
            // 
            this.chkStatus.CheckOnClick = true;
            this.chkStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkStatus.Items.AddRange(new object[] {
                "Aktivno",
                "U stečaju",
                "U likvidaciji",
                "U mirovanju",
                "Ugašeno"});
            this.chkStatus.MultiColumn = true;
            this.chkStatus.ColumnWidth = 130;
            this.chkStatus.Name = "chkStatus";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txt_ovlastenoL);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbAngazovanjeOL);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txt_LicencaOL);
            this.groupBox2.Controls.Add(this.txt_LicencaOLFBIH);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txt_mailOL);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txt_telefonOL);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txt_faxOL);
            this.groupBox2.Controls.Add(this.cb_licFederacija);
            this.groupBox2.Location = new System.Drawing.Point(585, 310);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(405, 215);
            this.groupBox2.Text = "Ovlašteno lice";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 20);
            this.label1.Text = "Ime i prezime";
            // 
            // txt_ovlastenoL
            // 
            this.txt_ovlastenoL.Location = new System.Drawing.Point(140, 20);
            this.txt_ovlastenoL.Name = "txt_ovlastenoL";
            this.txt_ovlastenoL.Size = new System.Drawing.Size(255, 20);
            this.txt_ovlastenoL.TextChanged += new System.EventHandler(this.txt_ovlastenoL_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.Text = "Angažovanje";
            // 
            // cmbAngazovanjeOL
            // 
            this.cmbAngazovanjeOL.Location = new System.Drawing.Point(140, 47);
            this.cmbAngazovanjeOL.Name = "cmbAngazovanjeOL";
            this.cmbAngazovanjeOL.Size = new System.Drawing.Size(255, 20);
            this.cmbAngazovanjeOL.TextChanged += new System.EventHandler(this.txtVrstaAngazovanja_TextChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 20);
            this.label3.Text = "Licenca";
            // 
            // txt_LicencaOL
            // 
            this.txt_LicencaOL.Location = new System.Drawing.Point(140, 74);
            this.txt_LicencaOL.Mask = "LL?-0000/00";
            this.txt_LicencaOL.Name = "txt_LicencaOL";
            this.txt_LicencaOL.Size = new System.Drawing.Size(255, 20);
            // 
            // cb_licFederacija
            // 
            this.cb_licFederacija.Location = new System.Drawing.Point(10, 102);
            this.cb_licFederacija.Name = "cb_licFederacija";
            this.cb_licFederacija.Size = new System.Drawing.Size(125, 20);
            this.cb_licFederacija.Text = "Licenca iz FBiH";
            this.cb_licFederacija.UseVisualStyleBackColor = true;
            this.cb_licFederacija.CheckedChanged += new System.EventHandler(this.cb_licFederacija_CheckedChanged);
            // 
            // txt_LicencaOLFBIH
            // 
            this.txt_LicencaOLFBIH.Location = new System.Drawing.Point(140, 101);
            this.txt_LicencaOLFBIH.Mask = "00000";
            this.txt_LicencaOLFBIH.Name = "txt_LicencaOLFBIH";
            this.txt_LicencaOLFBIH.Size = new System.Drawing.Size(255, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 131);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 20);
            this.label4.Text = "E-mail";
            // 
            // txt_mailOL
            // 
            this.txt_mailOL.Location = new System.Drawing.Point(140, 128);
            this.txt_mailOL.Name = "txt_mailOL";
            this.txt_mailOL.Size = new System.Drawing.Size(255, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 20);
            this.label5.Text = "Telefon";
            // 
            // txt_telefonOL
            // 
            this.txt_telefonOL.Location = new System.Drawing.Point(140, 155);
            this.txt_telefonOL.Mask = "000/000-000";
            this.txt_telefonOL.Name = "txt_telefonOL";
            this.txt_telefonOL.Size = new System.Drawing.Size(255, 20);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 185);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 20);
            this.label6.Text = "Fax";
            // 
            // txt_faxOL
            // 
            this.txt_faxOL.Location = new System.Drawing.Point(140, 182);
            this.txt_faxOL.Mask = "000/000-000";
            this.txt_faxOL.Name = "txt_faxOL";
            this.txt_faxOL.Size = new System.Drawing.Size(255, 20);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.richTextBox1);
            this.groupBox5.Location = new System.Drawing.Point(585, 530);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(405, 100);
            this.groupBox5.Text = "Poruke";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.richTextBox1.ForeColor = System.Drawing.Color.DarkRed;
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Text = "";
            // 
            // bt_otvori_unos
            // 
            this.bt_otvori_unos.Location = new System.Drawing.Point(10, 640);
            this.bt_otvori_unos.Size = new System.Drawing.Size(170, 32);
            this.bt_otvori_unos.Name = "bt_otvori_unos";
            this.bt_otvori_unos.Text = "Unos van perioda";
            this.bt_otvori_unos.UseVisualStyleBackColor = true;
            this.bt_otvori_unos.Click += new System.EventHandler(this.bt_otvori_unos_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(190, 640);
            this.button1.Size = new System.Drawing.Size(190, 32);
            this.button1.Name = "button1";
            this.button1.Text = "Unos preduzeća u stečaju";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // btnNastavi
            // 
            this.btnNastavi.Location = new System.Drawing.Point(390, 640);
            this.btnNastavi.Size = new System.Drawing.Size(170, 32);
            this.btnNastavi.Name = "btnNastavi";
            this.btnNastavi.Text = "Nastavak unosa";
            this.btnNastavi.UseVisualStyleBackColor = true;
            this.btnNastavi.Click += new System.EventHandler(this.btnNastavi_Click);
            // 
            // btn_izlaz
            // 
            this.btn_izlaz.Location = new System.Drawing.Point(880, 640);
            this.btn_izlaz.Size = new System.Drawing.Size(110, 32);
            this.btn_izlaz.Name = "btn_izlaz";
            this.btn_izlaz.Text = "Izlaz";
            this.btn_izlaz.UseVisualStyleBackColor = true;
            this.btn_izlaz.Click += new System.EventHandler(this.btn_izlaz_Click);
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // errorProvider4
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // errorProvider5
            // 
            this.errorProvider5.ContainerControl = this;
            // 
            // emailErrorProvider
            // 
            this.emailErrorProvider.ContainerControl = this;
            // 
            // NazivErrorProvider
            // 
            this.NazivErrorProvider.ContainerControl = this;
            // 
            // SjedisteErrorProvider
            // 
            this.SjedisteErrorProvider.ContainerControl = this;
            // 
            // frm_unos_izvjestaja_stecaj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 685);
            this.Controls.Add(this.btn_izlaz);
            this.Controls.Add(this.btnNastavi);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bt_otvori_unos);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.gp_vrsta_izvj);
            this.Controls.Add(this.gb_vrstaposla);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frm_unos_izvjestaja_stecaj";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELMEVAN - Unos finansijskih izvještaja";
            this.Load += new System.EventHandler(this.frm_unos_izvjestaja_stecaj_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frm_unos_izvjestaja_stecajClose);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emailErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NazivErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SjedisteErrorProvider)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gb_vrstaposla.ResumeLayout(false);
            this.gp_vrsta_izvj.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_provjera;
        private System.Windows.Forms.Button bt_pretraga;
        private System.Windows.Forms.Button btnNastavi;
        private System.Windows.Forms.ToolStripMenuItem unosPreduzećaUStečajuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem provjeraF1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem oProgramuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iZLAZToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iZLAZToolStripMenuItem1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
    }
}
