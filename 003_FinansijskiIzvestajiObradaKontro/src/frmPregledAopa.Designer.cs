namespace FinansijskiIzvestaji.Obrada.Kontrola.Klijent.Win
{
    partial class frmPregledAopa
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvPregledAopa = new System.Windows.Forms.DataGridView();
            this.lblVrstaPosla = new System.Windows.Forms.Label();
            this.txtSifraVP = new System.Windows.Forms.TextBox();
            this.btnSifrarnikVP = new System.Windows.Forms.Button();
            this.lblVrstaKontrole = new System.Windows.Forms.Label();
            this.cbxVrstaKontrole = new System.Windows.Forms.ComboBox();
            this.btnPravilaKontrole = new System.Windows.Forms.Button();
            this.lblGridAopiHeader = new System.Windows.Forms.Label();
            this.lblPeriod = new System.Windows.Forms.Label();
            this.cbxPeriod = new System.Windows.Forms.ComboBox();
            this.btnPrikazi = new System.Windows.Forms.Button();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGodina = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPregledAopa)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvPregledAopa
            // 
            this.dgvPregledAopa.AllowUserToAddRows = false;
            this.dgvPregledAopa.AllowUserToDeleteRows = false;
            this.dgvPregledAopa.AllowUserToResizeColumns = false;
            this.dgvPregledAopa.AllowUserToResizeRows = false;
            this.dgvPregledAopa.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(3);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPregledAopa.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPregledAopa.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPregledAopa.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvPregledAopa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvPregledAopa.Location = new System.Drawing.Point(5, 46);
            this.dgvPregledAopa.Name = "dgvPregledAopa";
            this.dgvPregledAopa.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvPregledAopa.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvPregledAopa.RowHeadersVisible = false;
            this.dgvPregledAopa.Size = new System.Drawing.Size(439, 502);
            this.dgvPregledAopa.TabIndex = 0;
            this.dgvPregledAopa.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvPregledAopa_RowPostPaint);
            // 
            // lblVrstaPosla
            // 
            this.lblVrstaPosla.AutoSize = true;
            this.lblVrstaPosla.Location = new System.Drawing.Point(12, 125);
            this.lblVrstaPosla.Name = "lblVrstaPosla";
            this.lblVrstaPosla.Size = new System.Drawing.Size(85, 13);
            this.lblVrstaPosla.TabIndex = 2;
            this.lblVrstaPosla.Text = "Šifra vrste posla:";
            // 
            // txtSifraVP
            // 
            this.txtSifraVP.Location = new System.Drawing.Point(15, 141);
            this.txtSifraVP.Name = "txtSifraVP";
            this.txtSifraVP.ReadOnly = true;
            this.txtSifraVP.Size = new System.Drawing.Size(43, 20);
            this.txtSifraVP.TabIndex = 3;
            this.txtSifraVP.Validating += new System.ComponentModel.CancelEventHandler(this.txtSifraVP_Validating);
            // 
            // btnSifrarnikVP
            // 
            this.btnSifrarnikVP.Location = new System.Drawing.Point(64, 141);
            this.btnSifrarnikVP.Name = "btnSifrarnikVP";
            this.btnSifrarnikVP.Size = new System.Drawing.Size(35, 23);
            this.btnSifrarnikVP.TabIndex = 4;
            this.btnSifrarnikVP.Text = "...";
            this.btnSifrarnikVP.UseVisualStyleBackColor = true;
            this.btnSifrarnikVP.Click += new System.EventHandler(this.btnSifrarnikVP_Click);
            // 
            // lblVrstaKontrole
            // 
            this.lblVrstaKontrole.AutoSize = true;
            this.lblVrstaKontrole.Location = new System.Drawing.Point(15, 167);
            this.lblVrstaKontrole.Name = "lblVrstaKontrole";
            this.lblVrstaKontrole.Size = new System.Drawing.Size(75, 13);
            this.lblVrstaKontrole.TabIndex = 6;
            this.lblVrstaKontrole.Text = "Vrsta kontrole:";
            this.lblVrstaKontrole.Visible = false;
            // 
            // cbxVrstaKontrole
            // 
            this.cbxVrstaKontrole.FormattingEnabled = true;
            this.cbxVrstaKontrole.Location = new System.Drawing.Point(15, 183);
            this.cbxVrstaKontrole.Name = "cbxVrstaKontrole";
            this.cbxVrstaKontrole.Size = new System.Drawing.Size(186, 21);
            this.cbxVrstaKontrole.TabIndex = 7;
            this.cbxVrstaKontrole.Visible = false;
            // 
            // btnPravilaKontrole
            // 
            this.btnPravilaKontrole.Location = new System.Drawing.Point(15, 239);
            this.btnPravilaKontrole.Name = "btnPravilaKontrole";
            this.btnPravilaKontrole.Size = new System.Drawing.Size(186, 23);
            this.btnPravilaKontrole.TabIndex = 8;
            this.btnPravilaKontrole.Text = "PREGLED PRAVILA KONTROLE";
            this.btnPravilaKontrole.UseVisualStyleBackColor = true;
            this.btnPravilaKontrole.Visible = false;
            // 
            // lblGridAopiHeader
            // 
            this.lblGridAopiHeader.AutoSize = true;
            this.lblGridAopiHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.lblGridAopiHeader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGridAopiHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGridAopiHeader.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblGridAopiHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGridAopiHeader.Location = new System.Drawing.Point(2, 2);
            this.lblGridAopiHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lblGridAopiHeader.Name = "lblGridAopiHeader";
            this.lblGridAopiHeader.Size = new System.Drawing.Size(445, 39);
            this.lblGridAopiHeader.TabIndex = 9;
            this.lblGridAopiHeader.Text = "AOPI";
            this.lblGridAopiHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPeriod
            // 
            this.lblPeriod.AutoSize = true;
            this.lblPeriod.Location = new System.Drawing.Point(12, 84);
            this.lblPeriod.Name = "lblPeriod";
            this.lblPeriod.Size = new System.Drawing.Size(40, 13);
            this.lblPeriod.TabIndex = 10;
            this.lblPeriod.Text = "Period:";
            // 
            // cbxPeriod
            // 
            this.cbxPeriod.FormattingEnabled = true;
            this.cbxPeriod.Location = new System.Drawing.Point(15, 100);
            this.cbxPeriod.Name = "cbxPeriod";
            this.cbxPeriod.Size = new System.Drawing.Size(121, 21);
            this.cbxPeriod.TabIndex = 11;
            // 
            // btnPrikazi
            // 
            this.btnPrikazi.Location = new System.Drawing.Point(15, 210);
            this.btnPrikazi.Name = "btnPrikazi";
            this.btnPrikazi.Size = new System.Drawing.Size(75, 23);
            this.btnPrikazi.TabIndex = 12;
            this.btnPrikazi.Text = "Prikaži";
            this.btnPrikazi.UseVisualStyleBackColor = true;
            this.btnPrikazi.Click += new System.EventHandler(this.button1_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 217F));
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvPregledAopa, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblGridAopiHeader, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 490F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(668, 553);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtGodina);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblPeriod);
            this.panel1.Controls.Add(this.btnPrikazi);
            this.panel1.Controls.Add(this.btnPravilaKontrole);
            this.panel1.Controls.Add(this.cbxPeriod);
            this.panel1.Controls.Add(this.cbxVrstaKontrole);
            this.panel1.Controls.Add(this.lblVrstaPosla);
            this.panel1.Controls.Add(this.lblVrstaKontrole);
            this.panel1.Controls.Add(this.txtSifraVP);
            this.panel1.Controls.Add(this.btnSifrarnikVP);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(452, 5);
            this.panel1.Name = "panel1";
            this.tableLayoutPanel1.SetRowSpan(this.panel1, 2);
            this.panel1.Size = new System.Drawing.Size(211, 543);
            this.panel1.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(118, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "label1";
            this.label1.Visible = false;
            // 
            // txtGodina
            // 
            this.txtGodina.Location = new System.Drawing.Point(23, 287);
            this.txtGodina.Name = "txtGodina";
            this.txtGodina.Size = new System.Drawing.Size(100, 20);
            this.txtGodina.TabIndex = 14;
            // 
            // frmPregledAopa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(668, 553);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmPregledAopa";
            this.ShowIcon = false;
            this.Text = "PREGLED AOPA";
            ((System.ComponentModel.ISupportInitialize)(this.dgvPregledAopa)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvPregledAopa;
        private System.Windows.Forms.Label lblVrstaPosla;
        private System.Windows.Forms.TextBox txtSifraVP;
        private System.Windows.Forms.Button btnSifrarnikVP;
        private System.Windows.Forms.Label lblVrstaKontrole;
        private System.Windows.Forms.ComboBox cbxVrstaKontrole;
        private System.Windows.Forms.Button btnPravilaKontrole;
        private System.Windows.Forms.Label lblGridAopiHeader;
        private System.Windows.Forms.Label lblPeriod;
        private System.Windows.Forms.ComboBox cbxPeriod;
        private System.Windows.Forms.Button btnPrikazi;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGodina;
    }
}
