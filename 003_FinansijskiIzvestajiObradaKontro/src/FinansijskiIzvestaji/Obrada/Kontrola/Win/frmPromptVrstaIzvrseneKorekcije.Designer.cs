namespace FinansijskiIzvestaji.Obrada.Kontrola.Win
{
    partial class frmPromptVrstaIzvrseneKorekcije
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
            this.lblVrsteKorekcije = new System.Windows.Forms.Label();
            this.chckdlbVrsteKorekcije = new System.Windows.Forms.CheckedListBox();
            this.btnPotvrda = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblVrsteKorekcije
            // 
            this.lblVrsteKorekcije.AutoSize = true;
            this.lblVrsteKorekcije.Location = new System.Drawing.Point(12, 9);
            this.lblVrsteKorekcije.Name = "lblVrsteKorekcije";
            this.lblVrsteKorekcije.Size = new System.Drawing.Size(124, 13);
            this.lblVrsteKorekcije.TabIndex = 3;
            this.lblVrsteKorekcije.Text = "Vrste izvršenih korekcija:";
            // 
            // chckdlbVrsteKorekcije
            // 
            this.chckdlbVrsteKorekcije.FormattingEnabled = true;
            this.chckdlbVrsteKorekcije.Location = new System.Drawing.Point(12, 37);
            this.chckdlbVrsteKorekcije.Name = "chckdlbVrsteKorekcije";
            this.chckdlbVrsteKorekcije.Size = new System.Drawing.Size(232, 94);
            this.chckdlbVrsteKorekcije.TabIndex = 2;
            // 
            // btnPotvrda
            // 
            this.btnPotvrda.Location = new System.Drawing.Point(12, 148);
            this.btnPotvrda.Name = "btnPotvrda";
            this.btnPotvrda.Size = new System.Drawing.Size(123, 23);
            this.btnPotvrda.TabIndex = 4;
            this.btnPotvrda.Text = "Potvrda izmena";
            this.btnPotvrda.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(12, 227);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(123, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Odustajanje od izmena";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmPromptVrstaIzvrseneKorekcije
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 262);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnPotvrda);
            this.Controls.Add(this.lblVrsteKorekcije);
            this.Controls.Add(this.chckdlbVrsteKorekcije);
            this.Name = "frmPromptVrstaIzvrseneKorekcije";
            this.Text = "Prijava vrste vršenih korekcija";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblVrsteKorekcije;
        private System.Windows.Forms.CheckedListBox chckdlbVrsteKorekcije;
        private System.Windows.Forms.Button btnPotvrda;
        private System.Windows.Forms.Button btnCancel;
    }
}
