namespace ValneRen
{
    partial class Frm_options
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_titre1 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtb_case1 = new System.Windows.Forms.TextBox();
            this.txtb_case2 = new System.Windows.Forms.TextBox();
            this.txtb_case3 = new System.Windows.Forms.TextBox();
            this.txtb_case4 = new System.Windows.Forms.TextBox();
            this.rdB_Groupe1 = new System.Windows.Forms.RadioButton();
            this.rdB_Groupe2 = new System.Windows.Forms.RadioButton();
            this.rdB_imposer = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // lbl_titre1
            // 
            this.lbl_titre1.AutoSize = true;
            this.lbl_titre1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_titre1.Location = new System.Drawing.Point(12, 13);
            this.lbl_titre1.Name = "lbl_titre1";
            this.lbl_titre1.Size = new System.Drawing.Size(155, 20);
            this.lbl_titre1.TabIndex = 10;
            this.lbl_titre1.Text = "Options des buildings :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(188, 16);
            this.label1.TabIndex = 11;
            this.label1.Text = "Données AGNBuildingHeight à utiliser:";
            // 
            // txtb_case1
            // 
            this.txtb_case1.Location = new System.Drawing.Point(87, 115);
            this.txtb_case1.MaxLength = 3;
            this.txtb_case1.Name = "txtb_case1";
            this.txtb_case1.Size = new System.Drawing.Size(25, 20);
            this.txtb_case1.TabIndex = 15;
            this.txtb_case1.Leave += new System.EventHandler(this.txtb_case1_Leave);
            // 
            // txtb_case2
            // 
            this.txtb_case2.Location = new System.Drawing.Point(118, 115);
            this.txtb_case2.MaxLength = 3;
            this.txtb_case2.Name = "txtb_case2";
            this.txtb_case2.Size = new System.Drawing.Size(25, 20);
            this.txtb_case2.TabIndex = 15;
            this.txtb_case2.TextChanged += new System.EventHandler(this.txtb_case2_TextChanged);
            // 
            // txtb_case3
            // 
            this.txtb_case3.Location = new System.Drawing.Point(149, 115);
            this.txtb_case3.MaxLength = 3;
            this.txtb_case3.Name = "txtb_case3";
            this.txtb_case3.Size = new System.Drawing.Size(25, 20);
            this.txtb_case3.TabIndex = 15;
            this.txtb_case3.TextChanged += new System.EventHandler(this.txtb_case3_TextChanged);
            // 
            // txtb_case4
            // 
            this.txtb_case4.Location = new System.Drawing.Point(180, 115);
            this.txtb_case4.MaxLength = 3;
            this.txtb_case4.Name = "txtb_case4";
            this.txtb_case4.Size = new System.Drawing.Size(25, 20);
            this.txtb_case4.TabIndex = 15;
            this.txtb_case4.TextChanged += new System.EventHandler(this.txtb_case4_TextChanged);
            // 
            // rdB_Groupe1
            // 
            this.rdB_Groupe1.AutoSize = true;
            this.rdB_Groupe1.Location = new System.Drawing.Point(16, 71);
            this.rdB_Groupe1.Name = "rdB_Groupe1";
            this.rdB_Groupe1.Size = new System.Drawing.Size(66, 17);
            this.rdB_Groupe1.TabIndex = 16;
            this.rdB_Groupe1.TabStop = true;
            this.rdB_Groupe1.Text = "Groupe1";
            this.rdB_Groupe1.UseVisualStyleBackColor = true;
            this.rdB_Groupe1.CheckedChanged += new System.EventHandler(this.rdB_Groupe1_CheckedChanged);
            // 
            // rdB_Groupe2
            // 
            this.rdB_Groupe2.AutoSize = true;
            this.rdB_Groupe2.Location = new System.Drawing.Point(15, 94);
            this.rdB_Groupe2.Name = "rdB_Groupe2";
            this.rdB_Groupe2.Size = new System.Drawing.Size(69, 17);
            this.rdB_Groupe2.TabIndex = 16;
            this.rdB_Groupe2.TabStop = true;
            this.rdB_Groupe2.Text = "Groupe 2";
            this.rdB_Groupe2.UseVisualStyleBackColor = true;
            this.rdB_Groupe2.CheckedChanged += new System.EventHandler(this.rdB_Groupe2_CheckedChanged);
            // 
            // rdB_imposer
            // 
            this.rdB_imposer.AutoSize = true;
            this.rdB_imposer.Location = new System.Drawing.Point(15, 116);
            this.rdB_imposer.Name = "rdB_imposer";
            this.rdB_imposer.Size = new System.Drawing.Size(62, 17);
            this.rdB_imposer.TabIndex = 16;
            this.rdB_imposer.TabStop = true;
            this.rdB_imposer.Text = "Imposer";
            this.rdB_imposer.UseVisualStyleBackColor = true;
            this.rdB_imposer.CheckedChanged += new System.EventHandler(this.rdB_imposer_CheckedChanged);
            // 
            // Frm_options
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 170);
            this.Controls.Add(this.rdB_imposer);
            this.Controls.Add(this.rdB_Groupe2);
            this.Controls.Add(this.rdB_Groupe1);
            this.Controls.Add(this.txtb_case4);
            this.Controls.Add(this.txtb_case3);
            this.Controls.Add(this.txtb_case2);
            this.Controls.Add(this.txtb_case1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbl_titre1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_options";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Options";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_options_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_titre1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtb_case1;
        private System.Windows.Forms.TextBox txtb_case2;
        private System.Windows.Forms.TextBox txtb_case3;
        private System.Windows.Forms.TextBox txtb_case4;
        private System.Windows.Forms.RadioButton rdB_Groupe1;
        private System.Windows.Forms.RadioButton rdB_Groupe2;
        private System.Windows.Forms.RadioButton rdB_imposer;
    }
}
