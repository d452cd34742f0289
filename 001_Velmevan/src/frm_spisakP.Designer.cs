namespace Velmevan
{
    partial class frm_spisakP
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_spisakP));
            this.lbl_napomena = new System.Windows.Forms.Label();
            this.dgv_izbor = new System.Windows.Forms.DataGridView();
            this.btn_odustani = new System.Windows.Forms.Button();
            this.btn_nastavi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_izbor)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_napomena
            // 
            this.lbl_napomena.AutoSize = true;
            this.lbl_napomena.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_napomena.Location = new System.Drawing.Point(10, 7);
            this.lbl_napomena.Name = "lbl_napomena";
            this.lbl_napomena.Size = new System.Drawing.Size(403, 20);
            this.lbl_napomena.TabIndex = 0;
            this.lbl_napomena.Text = "Napomena: Izaberite JIB za koji želite da nastavite unos";
            // 
            // dgv_izbor
            // 
            this.dgv_izbor.AllowUserToAddRows = false;
            this.dgv_izbor.AllowUserToDeleteRows = false;
            this.dgv_izbor.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv_izbor.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.dgv_izbor.BackgroundColor = System.Drawing.SystemColors.InactiveBorder;
            this.dgv_izbor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgv_izbor.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dgv_izbor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_izbor.GridColor = System.Drawing.SystemColors.ActiveCaption;
            this.dgv_izbor.Location = new System.Drawing.Point(10, 45);
            this.dgv_izbor.Name = "dgv_izbor";
            this.dgv_izbor.ReadOnly = true;
            this.dgv_izbor.RowTemplate.Height = 24;
            this.dgv_izbor.Size = new System.Drawing.Size(661, 274);
            this.dgv_izbor.TabIndex = 0;
            this.dgv_izbor.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dgv_izbor_RowPrePaint);
            // 
            // btn_odustani
            // 
            this.btn_odustani.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.btn_odustani.BackgroundImage = global::Velmevan.Properties.Resources.odustani1;
            this.btn_odustani.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_odustani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_odustani.Location = new System.Drawing.Point(402, 344);
            this.btn_odustani.Name = "btn_odustani";
            this.btn_odustani.Size = new System.Drawing.Size(112, 30);
            this.btn_odustani.TabIndex = 2;
            this.btn_odustani.UseVisualStyleBackColor = false;
            this.btn_odustani.Click += new System.EventHandler(this.btn_odustani_Click);
            // 
            // btn_nastavi
            // 
            this.btn_nastavi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(233)))), ((int)(((byte)(233)))));
            this.btn_nastavi.BackgroundImage = global::Velmevan.Properties.Resources.nastavi;
            this.btn_nastavi.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_nastavi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_nastavi.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_nastavi.Location = new System.Drawing.Point(158, 344);
            this.btn_nastavi.Name = "btn_nastavi";
            this.btn_nastavi.Size = new System.Drawing.Size(112, 30);
            this.btn_nastavi.TabIndex = 1;
            this.btn_nastavi.UseVisualStyleBackColor = false;
            this.btn_nastavi.Click += new System.EventHandler(this.btn_nastavi_Click);
            // 
            // frm_spisakP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(680, 392);
            this.Controls.Add(this.btn_odustani);
            this.Controls.Add(this.btn_nastavi);
            this.Controls.Add(this.dgv_izbor);
            this.Controls.Add(this.lbl_napomena);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_spisakP";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Lista izvještaja";
            this.Load += new System.EventHandler(this.frm_spisakP_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_izbor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lbl_napomena;
        private System.Windows.Forms.DataGridView dgv_izbor;
        private System.Windows.Forms.Button btn_nastavi;
        private System.Windows.Forms.Button btn_odustani;
    }
}
