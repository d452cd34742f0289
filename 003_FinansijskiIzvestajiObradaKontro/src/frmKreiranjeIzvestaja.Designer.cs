namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    partial class frmKreiranjeIzvestaja
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKreiranjeIzvestaja));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tlpKontrola = new System.Windows.Forms.TableLayoutPanel();
            this.lblObveznik = new System.Windows.Forms.Label();
            this.lblFinansijskiIzvestaj = new System.Windows.Forms.Label();
            this.lblRezultatKontrole = new System.Windows.Forms.Label();
            this.txtRezultatKontrole = new System.Windows.Forms.TextBox();
            this.pKontrolaAkcije = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnPokreniKontrolu = new System.Windows.Forms.Button();
            this.btnKreiranjeIzvestaja = new System.Windows.Forms.Button();
            this.btnSaveIspravke = new System.Windows.Forms.Button();
            this.lblVrstaKontrole = new System.Windows.Forms.Label();
            this.cbxVrsteIzvestaja = new System.Windows.Forms.ComboBox();
            this.cbxVrstaKontrole = new System.Windows.Forms.ComboBox();
            this.lblVrsteIzvestaja = new System.Windows.Forms.Label();
            this.tsTxtRezKontroleKomande = new System.Windows.Forms.ToolStrip();
            this.tsBtnZoomIn = new System.Windows.Forms.ToolStripButton();
            this.tsBtnZoomOut = new System.Windows.Forms.ToolStripButton();
            this.tsBtnDefaultFontSize = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.dgvIzvestaj = new GridDodatak();
            this.tlpKontrola.SuspendLayout();
            this.pKontrolaAkcije.SuspendLayout();
            this.tsTxtRezKontroleKomande.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIzvestaj)).BeginInit();
            this.SuspendLayout();
            // 
            // tlpKontrola
            // 
            this.tlpKontrola.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tlpKontrola.CausesValidation = false;
            this.tlpKontrola.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tlpKontrola.ColumnCount = 2;
            this.tlpKontrola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKontrola.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 591F));
            this.tlpKontrola.Controls.Add(this.dgvIzvestaj, 0, 3);
            this.tlpKontrola.Controls.Add(this.lblObveznik, 0, 2);
            this.tlpKontrola.Controls.Add(this.lblFinansijskiIzvestaj, 0, 1);
            this.tlpKontrola.Controls.Add(this.lblRezultatKontrole, 1, 1);
            this.tlpKontrola.Controls.Add(this.txtRezultatKontrole, 1, 3);
            this.tlpKontrola.Controls.Add(this.pKontrolaAkcije, 0, 0);
            this.tlpKontrola.Controls.Add(this.tsTxtRezKontroleKomande, 1, 2);
            this.tlpKontrola.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpKontrola.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.tlpKontrola.Location = new System.Drawing.Point(0, 0);
            this.tlpKontrola.Margin = new System.Windows.Forms.Padding(4);
            this.tlpKontrola.Name = "tlpKontrola";
            this.tlpKontrola.RowCount = 4;
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tlpKontrola.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpKontrola.Size = new System.Drawing.Size(1215, 830);
            this.tlpKontrola.TabIndex = 27;
            // 
            // lblObveznik
            // 
            this.lblObveznik.AutoSize = true;
            this.lblObveznik.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lblObveznik.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblObveznik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblObveznik.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblObveznik.ForeColor = System.Drawing.Color.Black;
            this.lblObveznik.Location = new System.Drawing.Point(6, 160);
            this.lblObveznik.Margin = new System.Windows.Forms.Padding(4);
            this.lblObveznik.Name = "lblObveznik";
            this.lblObveznik.Size = new System.Drawing.Size(610, 34);
            this.lblObveznik.TabIndex = 23;
            this.lblObveznik.Text = "Obveznik";
            this.lblObveznik.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblFinansijskiIzvestaj
            // 
            this.lblFinansijskiIzvestaj.AutoSize = true;
            this.lblFinansijskiIzvestaj.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lblFinansijskiIzvestaj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFinansijskiIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFinansijskiIzvestaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFinansijskiIzvestaj.ForeColor = System.Drawing.Color.Black;
            this.lblFinansijskiIzvestaj.Location = new System.Drawing.Point(6, 120);
            this.lblFinansijskiIzvestaj.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFinansijskiIzvestaj.Name = "lblFinansijskiIzvestaj";
            this.lblFinansijskiIzvestaj.Size = new System.Drawing.Size(610, 34);
            this.lblFinansijskiIzvestaj.TabIndex = 2;
            this.lblFinansijskiIzvestaj.Text = "KOMPLETAN FINANSIJSKI IZVEŠTAJ";
            this.lblFinansijskiIzvestaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRezultatKontrole
            // 
            this.lblRezultatKontrole.AutoSize = true;
            this.lblRezultatKontrole.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.lblRezultatKontrole.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRezultatKontrole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblRezultatKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRezultatKontrole.Location = new System.Drawing.Point(626, 120);
            this.lblRezultatKontrole.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblRezultatKontrole.Name = "lblRezultatKontrole";
            this.lblRezultatKontrole.Size = new System.Drawing.Size(583, 34);
            this.lblRezultatKontrole.TabIndex = 4;
            this.lblRezultatKontrole.Text = "Rezultat kontrole:";
            this.lblRezultatKontrole.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtRezultatKontrole
            // 
            this.txtRezultatKontrole.BackColor = System.Drawing.Color.White;
            this.txtRezultatKontrole.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtRezultatKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRezultatKontrole.Location = new System.Drawing.Point(626, 204);
            this.txtRezultatKontrole.Margin = new System.Windows.Forms.Padding(4);
            this.txtRezultatKontrole.Multiline = true;
            this.txtRezultatKontrole.Name = "txtRezultatKontrole";
            this.txtRezultatKontrole.ReadOnly = true;
            this.txtRezultatKontrole.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtRezultatKontrole.Size = new System.Drawing.Size(583, 620);
            this.txtRezultatKontrole.TabIndex = 3;
            // 
            // pKontrolaAkcije
            // 
            this.pKontrolaAkcije.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pKontrolaAkcije.BackgroundImage")));
            this.pKontrolaAkcije.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.pKontrolaAkcije.CausesValidation = false;
            this.tlpKontrola.SetColumnSpan(this.pKontrolaAkcije, 2);
            this.pKontrolaAkcije.Controls.Add(this.checkBox1);
            this.pKontrolaAkcije.Controls.Add(this.button2);
            this.pKontrolaAkcije.Controls.Add(this.button1);
            this.pKontrolaAkcije.Controls.Add(this.btnImport);
            this.pKontrolaAkcije.Controls.Add(this.btnPokreniKontrolu);
            this.pKontrolaAkcije.Controls.Add(this.btnKreiranjeIzvestaja);
            this.pKontrolaAkcije.Controls.Add(this.btnSaveIspravke);
            this.pKontrolaAkcije.Controls.Add(this.lblVrstaKontrole);
            this.pKontrolaAkcije.Controls.Add(this.cbxVrsteIzvestaja);
            this.pKontrolaAkcije.Controls.Add(this.cbxVrstaKontrole);
            this.pKontrolaAkcije.Controls.Add(this.lblVrsteIzvestaja);
            this.pKontrolaAkcije.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pKontrolaAkcije.Location = new System.Drawing.Point(6, 6);
            this.pKontrolaAkcije.Margin = new System.Windows.Forms.Padding(4);
            this.pKontrolaAkcije.Name = "pKontrolaAkcije";
            this.pKontrolaAkcije.Size = new System.Drawing.Size(1203, 108);
            this.pKontrolaAkcije.TabIndex = 24;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(1003, 48);
            this.button2.Margin = new System.Windows.Forms.Padding(4);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(131, 46);
            this.button2.TabIndex = 35;
            this.button2.Text = "Provjera veličine subjekta";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(864, 48);
            this.button1.Margin = new System.Windows.Forms.Padding(4);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(131, 46);
            this.button1.TabIndex = 34;
            this.button1.Text = "Korekcija veličine subjekta";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnImport
            // 
            this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
            this.btnImport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnImport.Location = new System.Drawing.Point(743, 48);
            this.btnImport.Margin = new System.Windows.Forms.Padding(4);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(100, 46);
            this.btnImport.TabIndex = 33;
            this.btnImport.Text = "Import";
            this.btnImport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnPokreniKontrolu
            // 
            this.btnPokreniKontrolu.BackColor = System.Drawing.Color.Transparent;
            this.btnPokreniKontrolu.Image = ((System.Drawing.Image)(resources.GetObject("btnPokreniKontrolu.Image")));
            this.btnPokreniKontrolu.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPokreniKontrolu.Location = new System.Drawing.Point(165, 48);
            this.btnPokreniKontrolu.Margin = new System.Windows.Forms.Padding(4);
            this.btnPokreniKontrolu.Name = "btnPokreniKontrolu";
            this.btnPokreniKontrolu.Size = new System.Drawing.Size(179, 46);
            this.btnPokreniKontrolu.TabIndex = 32;
            this.btnPokreniKontrolu.Text = "Pokretanje kontrole ";
            this.btnPokreniKontrolu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPokreniKontrolu.UseVisualStyleBackColor = false;
            this.btnPokreniKontrolu.Click += new System.EventHandler(this.btnPokreniKontrolu_Click);
            // 
            // btnKreiranjeIzvestaja
            // 
            this.btnKreiranjeIzvestaja.Image = ((System.Drawing.Image)(resources.GetObject("btnKreiranjeIzvestaja.Image")));
            this.btnKreiranjeIzvestaja.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKreiranjeIzvestaja.Location = new System.Drawing.Point(353, 48);
            this.btnKreiranjeIzvestaja.Margin = new System.Windows.Forms.Padding(4);
            this.btnKreiranjeIzvestaja.Name = "btnKreiranjeIzvestaja";
            this.btnKreiranjeIzvestaja.Size = new System.Drawing.Size(168, 46);
            this.btnKreiranjeIzvestaja.TabIndex = 31;
            this.btnKreiranjeIzvestaja.Text = "Kreiranje izveštaja";
            this.btnKreiranjeIzvestaja.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKreiranjeIzvestaja.UseVisualStyleBackColor = true;
            this.btnKreiranjeIzvestaja.Click += new System.EventHandler(this.btnKreiranjeIzvestaja_Click);
            // 
            // btnSaveIspravke
            // 
            this.btnSaveIspravke.Image = ((System.Drawing.Image)(resources.GetObject("btnSaveIspravke.Image")));
            this.btnSaveIspravke.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveIspravke.Location = new System.Drawing.Point(7, 48);
            this.btnSaveIspravke.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveIspravke.Name = "btnSaveIspravke";
            this.btnSaveIspravke.Size = new System.Drawing.Size(149, 46);
            this.btnSaveIspravke.TabIndex = 27;
            this.btnSaveIspravke.Text = "Čuvanje izmena";
            this.btnSaveIspravke.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnSaveIspravke.UseVisualStyleBackColor = true;
            this.btnSaveIspravke.Click += new System.EventHandler(this.btnSaveIspravke_Click);
            // 
            // lblVrstaKontrole
            // 
            this.lblVrstaKontrole.AutoSize = true;
            this.lblVrstaKontrole.BackColor = System.Drawing.Color.Transparent;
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
            this.cbxVrsteIzvestaja.Margin = new System.Windows.Forms.Padding(4);
            this.cbxVrsteIzvestaja.Name = "cbxVrsteIzvestaja";
            this.cbxVrsteIzvestaja.Size = new System.Drawing.Size(376, 28);
            this.cbxVrsteIzvestaja.TabIndex = 21;
            this.cbxVrsteIzvestaja.SelectionChangeCommitted += new System.EventHandler(this.cbxVrsteIzvestaja_SelectionChangeCommitted);
            // 
            // cbxVrstaKontrole
            // 
            this.cbxVrstaKontrole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxVrstaKontrole.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbxVrstaKontrole.FormattingEnabled = true;
            this.cbxVrstaKontrole.Location = new System.Drawing.Point(112, 4);
            this.cbxVrstaKontrole.Margin = new System.Windows.Forms.Padding(4);
            this.cbxVrstaKontrole.Name = "cbxVrstaKontrole";
            this.cbxVrstaKontrole.Size = new System.Drawing.Size(211, 28);
            this.cbxVrstaKontrole.TabIndex = 19;
            // 
            // lblVrsteIzvestaja
            // 
            this.lblVrsteIzvestaja.AutoSize = true;
            this.lblVrsteIzvestaja.BackColor = System.Drawing.Color.Transparent;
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
            this.tsTxtRezKontroleKomande.Location = new System.Drawing.Point(622, 156);
            this.tsTxtRezKontroleKomande.Name = "tsTxtRezKontroleKomande";
            this.tsTxtRezKontroleKomande.Size = new System.Drawing.Size(591, 42);
            this.tsTxtRezKontroleKomande.TabIndex = 25;
            // 
            // tsBtnZoomIn
            // 
            this.tsBtnZoomIn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsBtnZoomIn.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomIn.Image")));
            this.tsBtnZoomIn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomIn.Name = "tsBtnZoomIn";
            this.tsBtnZoomIn.Size = new System.Drawing.Size(34, 39);
            this.tsBtnZoomIn.Text = "Povećavanje slova";
            this.tsBtnZoomIn.Click += new System.EventHandler(this.tsBtnZoomIn_Click);
            // 
            // tsBtnZoomOut
            // 
            this.tsBtnZoomOut.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnZoomOut.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZoomOut.Image")));
            this.tsBtnZoomOut.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnZoomOut.Name = "tsBtnZoomOut";
            this.tsBtnZoomOut.Size = new System.Drawing.Size(34, 39);
            this.tsBtnZoomOut.Text = "Smanjivanje slova";
            this.tsBtnZoomOut.Click += new System.EventHandler(this.tsBtnZoomOut_Click);
            // 
            // tsBtnDefaultFontSize
            // 
            this.tsBtnDefaultFontSize.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtnDefaultFontSize.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDefaultFontSize.Image")));
            this.tsBtnDefaultFontSize.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtnDefaultFontSize.Name = "tsBtnDefaultFontSize";
            this.tsBtnDefaultFontSize.Size = new System.Drawing.Size(34, 39);
            this.tsBtnDefaultFontSize.Text = "Standardna veličina slova";
            this.tsBtnDefaultFontSize.Click += new System.EventHandler(this.tsBtnDefaultFontSize_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 42);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(864, 10);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(291, 21);
            this.checkBox1.TabIndex = 36;
            this.checkBox1.Text = "Označi prethodnu godinu kao korigovanu";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // dgvIzvestaj
            // 
            this.dgvIzvestaj.AllowUserToAddRows = false;
            this.dgvIzvestaj.AllowUserToDeleteRows = false;
            this.dgvIzvestaj.AllowUserToResizeColumns = false;
            this.dgvIzvestaj.AllowUserToResizeRows = false;
            this.dgvIzvestaj.BackgroundColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvIzvestaj.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvIzvestaj.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIzvestaj.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvIzvestaj.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.LightSteelBlue;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvIzvestaj.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvIzvestaj.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvIzvestaj.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.dgvIzvestaj.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgvIzvestaj.Location = new System.Drawing.Point(9, 206);
            this.dgvIzvestaj.Margin = new System.Windows.Forms.Padding(7, 6, 7, 6);
            this.dgvIzvestaj.MultiSelect = false;
            this.dgvIzvestaj.Name = "dgvIzvestaj";
            this.dgvIzvestaj.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvIzvestaj.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvIzvestaj.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dgvIzvestaj.Size = new System.Drawing.Size(604, 616);
            this.dgvIzvestaj.TabIndex = 1;
            this.dgvIzvestaj.TabStop = false;
            this.dgvIzvestaj.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvIzvestaj_CellValidating);
            this.dgvIzvestaj.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvIzvestaj_DataError);
            this.dgvIzvestaj.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvIzvestaj_RowPostPaint);
            // 
            // frmKreiranjeIzvestaja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.ClientSize = new System.Drawing.Size(1215, 830);
            this.Controls.Add(this.tlpKontrola);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "frmKreiranjeIzvestaja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Popunjavanje obrasca finansijskog izveštaja";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmKreiranjeIzvestaja_FormClosing);
            this.Load += new System.EventHandler(this.frmKreiranjeIzvestaja_Load);
            this.tlpKontrola.ResumeLayout(false);
            this.tlpKontrola.PerformLayout();
            this.pKontrolaAkcije.ResumeLayout(false);
            this.pKontrolaAkcije.PerformLayout();
            this.tsTxtRezKontroleKomande.ResumeLayout(false);
            this.tsTxtRezKontroleKomande.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIzvestaj)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tlpKontrola;
        private GridDodatak dgvIzvestaj;
        private System.Windows.Forms.Label lblObveznik;
        private System.Windows.Forms.Label lblFinansijskiIzvestaj;
        private System.Windows.Forms.Label lblRezultatKontrole;
        private System.Windows.Forms.TextBox txtRezultatKontrole;
        private System.Windows.Forms.Panel pKontrolaAkcije;
        private System.Windows.Forms.Button btnKreiranjeIzvestaja;
        private System.Windows.Forms.Button btnSaveIspravke;
        private System.Windows.Forms.Label lblVrstaKontrole;
        private System.Windows.Forms.ComboBox cbxVrsteIzvestaja;
        private System.Windows.Forms.ComboBox cbxVrstaKontrole;
        private System.Windows.Forms.Label lblVrsteIzvestaja;
        private System.Windows.Forms.ToolStrip tsTxtRezKontroleKomande;
        private System.Windows.Forms.ToolStripButton tsBtnZoomIn;
        private System.Windows.Forms.ToolStripButton tsBtnZoomOut;
        private System.Windows.Forms.ToolStripButton tsBtnDefaultFontSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Button btnPokreniKontrolu;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
