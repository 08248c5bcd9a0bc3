namespace ValneRen
{
    partial class Frm_about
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
            this.lbl_version = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbl_titre1
            // 
            this.lbl_titre1.AutoSize = true;
            this.lbl_titre1.Font = new System.Drawing.Font("Arial Narrow", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_titre1.Location = new System.Drawing.Point(12, 13);
            this.lbl_titre1.Name = "lbl_titre1";
            this.lbl_titre1.Size = new System.Drawing.Size(112, 20);
            this.lbl_titre1.TabIndex = 0;
            this.lbl_titre1.Text = "AGN Merge Tool";
            // 
            // lbl_version
            // 
            this.lbl_version.AutoSize = true;
            this.lbl_version.Location = new System.Drawing.Point(13, 43);
            this.lbl_version.Name = "lbl_version";
            this.lbl_version.Size = new System.Drawing.Size(42, 13);
            this.lbl_version.TabIndex = 1;
            this.lbl_version.Text = "Version";
            // 
            // Frm_about
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 70);
            this.Controls.Add(this.lbl_version);
            this.Controls.Add(this.lbl_titre1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Frm_about";
            this.Text = "A propos";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label lbl_titre1;
        private System.Windows.Forms.Label lbl_version;
    }
}
