namespace Velmevan
{
    partial class frm_brisi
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_brisi));
            this.btn_nastavi = new System.Windows.Forms.Button();
            this.txt_protokol = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_brisi = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_nastavi
            // 
            this.btn_nastavi.Location = new System.Drawing.Point(198, 35);
            this.btn_nastavi.Margin = new System.Windows.Forms.Padding(2);
            this.btn_nastavi.Name = "btn_nastavi";
            this.btn_nastavi.Size = new System.Drawing.Size(86, 22);
            this.btn_nastavi.TabIndex = 0;
            this.btn_nastavi.Text = "Provjeri";
            this.btn_nastavi.UseVisualStyleBackColor = true;
            this.btn_nastavi.Click += new System.EventHandler(this.btn_nastavi_Click);
            // 
            // txt_protokol
            // 
            this.txt_protokol.BackColor = System.Drawing.SystemColors.Info;
            this.txt_protokol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_protokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_protokol.Location = new System.Drawing.Point(12, 35);
            this.txt_protokol.Margin = new System.Windows.Forms.Padding(2);
            this.txt_protokol.Name = "txt_protokol";
            this.txt_protokol.Size = new System.Drawing.Size(160, 23);
            this.txt_protokol.TabIndex = 2;
            this.txt_protokol.Validating += new System.ComponentModel.CancelEventHandler(this.txt_protokol_Validating);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(9, 7);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(323, 17);
            this.label1.TabIndex = 5;
            this.label1.Text = "Unesite protokol za koji želite da izbrišete izvještaj";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // btn_brisi
            // 
            this.btn_brisi.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_brisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_brisi.Location = new System.Drawing.Point(12, 70);
            this.btn_brisi.Margin = new System.Windows.Forms.Padding(2);
            this.btn_brisi.Name = "btn_brisi";
            this.btn_brisi.Size = new System.Drawing.Size(129, 50);
            this.btn_brisi.TabIndex = 6;
            this.btn_brisi.Text = "Briši izvještaj";
            this.btn_brisi.UseVisualStyleBackColor = true;
            this.btn_brisi.Click += new System.EventHandler(this.btn_brisi_Click_1);
            // 
            // frm_brisi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.ClientSize = new System.Drawing.Size(563, 131);
            this.Controls.Add(this.btn_brisi);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_protokol);
            this.Controls.Add(this.btn_nastavi);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_brisi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Brisanje izvjestaja";
            this.Load += new System.EventHandler(this.frm_brisi_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_nastavi;
        private System.Windows.Forms.TextBox txt_protokol;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button btn_brisi;
        private System.Windows.Forms.Timer timer1;
    }
}
