/*
 * Merges tile data files (.agn) from two working folders into a third. On load it reads a
 * line-based ini file next to the executable, creates the three working folders and their txt
 * subfolders if they are missing, and shows file counts. The combine button runs the pipeline in
 * order: an optional purge of the txt files, conversion of every .agn to text with agn2txt.exe,
 * and rewriting of files detected as FS9 through an XML dump. Then, for each tile name present in
 * both folders, it builds a merged text from the selected lines of each group and converts it back
 * with txt2agn.exe. Settings (checkboxes, the four building heights, three-entry GUID history
 * lists, the import folder) live in fields and controls shared by these methods. On close they are
 * written back into the ini by replacing the text between '*' markers.
 */
using System;
using System.Windows.Forms;

namespace ValneRen
{
    /// <summary>
    /// Holds both the designer layout and all processing. Every operation runs synchronously on the
    /// UI thread, so long runs block the window, and the Refresh calls are what repaint it during a
    /// run.
    /// </summary>
    public class Frm_principal : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here, and only when disposing is true; the
            // base Form then disposes its child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_principal));
            this.btn_agn2txt = new System.Windows.Forms.Button();
            this.btn_importer = new System.Windows.Forms.Button();
            this.textBox_status = new System.Windows.Forms.TextBox();
            this.btn_import_folder = new System.Windows.Forms.Button();
            this.txtB_importpath = new System.Windows.Forms.TextBox();
            this.folderBrowserDialog_grab = new System.Windows.Forms.FolderBrowserDialog();
            this.grp_Dalles1 = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_FS92FSX = new System.Windows.Forms.Button();
            this.btn_actualise1 = new System.Windows.Forms.Button();
            this.btn_explore1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lbl_titre1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkB_veget1 = new System.Windows.Forms.CheckBox();
            this.lbl_status_rep1 = new System.Windows.Forms.Label();
            this.chkB_build1 = new System.Windows.Forms.CheckBox();
            this.chkB_util_param = new System.Windows.Forms.CheckBox();
            this.grp_Dalles2 = new System.Windows.Forms.GroupBox();
            this.btn_actualise2 = new System.Windows.Forms.Button();
            this.btn_explore2 = new System.Windows.Forms.Button();
            this.lbl_status_imp = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_titre2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.chkB_veget2 = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkB_build2 = new System.Windows.Forms.CheckBox();
            this.lbl_status_rep2 = new System.Windows.Forms.Label();
            this.lbl_status_repcommun = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_titre3 = new System.Windows.Forms.Label();
            this.chkB_purge = new System.Windows.Forms.CheckBox();
            this.btn_option1 = new System.Windows.Forms.Button();
            this.btn_about = new System.Windows.Forms.Button();
            this.btn_explore3 = new System.Windows.Forms.Button();
            this.btn_combine = new System.Windows.Forms.Button();
            this.cbB_GUID_Vegetal = new System.Windows.Forms.ComboBox();
            this.lbl_titre_param = new System.Windows.Forms.Label();
            this.chkB_Guid_Veget = new System.Windows.Forms.CheckBox();
            this.chkB_Guid_Build = new System.Windows.Forms.CheckBox();
            this.cbB_GUID_Building = new System.Windows.Forms.ComboBox();
            this.chkB_Guid_House = new System.Windows.Forms.CheckBox();
            this.cbB_GUID_RowHouse = new System.Windows.Forms.ComboBox();
            this.txtb_case4 = new System.Windows.Forms.TextBox();
            this.txtb_case3 = new System.Windows.Forms.TextBox();
            this.txtb_case2 = new System.Windows.Forms.TextBox();
            this.txtb_case1 = new System.Windows.Forms.TextBox();
            this.rdB_imposer = new System.Windows.Forms.RadioButton();
            this.rdB_Groupe2 = new System.Windows.Forms.RadioButton();
            this.rdB_Groupe1 = new System.Windows.Forms.RadioButton();
            this.grp_AGNbuildingHeight = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.grp_Guid = new System.Windows.Forms.GroupBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.grp_Dalles1.SuspendLayout();
            this.grp_Dalles2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.grp_AGNbuildingHeight.SuspendLayout();
            this.grp_Guid.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_agn2txt
            // 
            this.btn_agn2txt.Location = new System.Drawing.Point(57, 158);
            this.btn_agn2txt.Name = "btn_agn2txt";
            this.btn_agn2txt.Size = new System.Drawing.Size(122, 28);
            this.btn_agn2txt.TabIndex = 0;
            this.btn_agn2txt.Text = "AGN -> TXT";
            this.btn_agn2txt.UseVisualStyleBackColor = true;
            this.btn_agn2txt.Visible = false;
            this.btn_agn2txt.Click += new System.EventHandler(this.btn_agn2txt_Click);
            // 
            // btn_importer
            // 
            this.btn_importer.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_importer.Location = new System.Drawing.Point(378, 154);
            this.btn_importer.Name = "btn_importer";
            this.btn_importer.Size = new System.Drawing.Size(62, 25);
            this.btn_importer.TabIndex = 2;
            this.btn_importer.Text = "importer";
            this.btn_importer.UseVisualStyleBackColor = true;
            this.btn_importer.Click += new System.EventHandler(this.btn_importer_Click);
            // 
            // textBox_status
            // 
            this.textBox_status.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox_status.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox_status.ForeColor = System.Drawing.SystemColors.ControlText;
            this.textBox_status.Location = new System.Drawing.Point(6, 16);
            this.textBox_status.Multiline = true;
            this.textBox_status.Name = "textBox_status";
            this.textBox_status.ReadOnly = true;
            this.textBox_status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox_status.Size = new System.Drawing.Size(384, 211);
            this.textBox_status.TabIndex = 4;
            // 
            // btn_import_folder
            // 
            this.btn_import_folder.BackColor = System.Drawing.SystemColors.Control;
            this.btn_import_folder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_import_folder.Location = new System.Drawing.Point(17, 156);
            this.btn_import_folder.Name = "btn_import_folder";
            this.btn_import_folder.Size = new System.Drawing.Size(25, 21);
            this.btn_import_folder.TabIndex = 5;
            this.btn_import_folder.Text = "...";
            this.btn_import_folder.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_import_folder.UseVisualStyleBackColor = false;
            this.btn_import_folder.Click += new System.EventHandler(this.btn_import_folder_Click);
            // 
            // txtB_importpath
            // 
            this.txtB_importpath.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtB_importpath.Location = new System.Drawing.Point(48, 155);
            this.txtB_importpath.Name = "txtB_importpath";
            this.txtB_importpath.Size = new System.Drawing.Size(324, 22);
            this.txtB_importpath.TabIndex = 4;
            // 
            // grp_Dalles1
            // 
            this.grp_Dalles1.BackColor = System.Drawing.SystemColors.Control;
            this.grp_Dalles1.Controls.Add(this.label8);
            this.grp_Dalles1.Controls.Add(this.btn_FS92FSX);
            this.grp_Dalles1.Controls.Add(this.btn_actualise1);
            this.grp_Dalles1.Controls.Add(this.btn_explore1);
            this.grp_Dalles1.Controls.Add(this.label4);
            this.grp_Dalles1.Controls.Add(this.lbl_titre1);
            this.grp_Dalles1.Controls.Add(this.label2);
            this.grp_Dalles1.Controls.Add(this.chkB_veget1);
            this.grp_Dalles1.Controls.Add(this.lbl_status_rep1);
            this.grp_Dalles1.Controls.Add(this.chkB_build1);
            this.grp_Dalles1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Dalles1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_Dalles1.Location = new System.Drawing.Point(27, 29);
            this.grp_Dalles1.Name = "grp_Dalles1";
            this.grp_Dalles1.Size = new System.Drawing.Size(446, 150);
            this.grp_Dalles1.TabIndex = 6;
            this.grp_Dalles1.TabStop = false;
            this.grp_Dalles1.Text = "Groupe de dalles 1";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(150, 119);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(257, 20);
            this.label8.TabIndex = 20;
            this.label8.Text = "( conversion automatique des AGN FS9 en AGN FSX )";
            // 
            // btn_FS92FSX
            // 
            this.btn_FS92FSX.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_FS92FSX.Location = new System.Drawing.Point(11, 116);
            this.btn_FS92FSX.Name = "btn_FS92FSX";
            this.btn_FS92FSX.Size = new System.Drawing.Size(117, 23);
            this.btn_FS92FSX.TabIndex = 18;
            this.btn_FS92FSX.Text = "Conversion simple";
            this.btn_FS92FSX.UseVisualStyleBackColor = true;
            this.btn_FS92FSX.Click += new System.EventHandler(this.btn_FS92FSX_Click);
            // 
            // btn_actualise1
            // 
            this.btn_actualise1.Image = global::ValneRen.Properties.Resources.icone_actualise;
            this.btn_actualise1.Location = new System.Drawing.Point(168, 57);
            this.btn_actualise1.Name = "btn_actualise1";
            this.btn_actualise1.Size = new System.Drawing.Size(30, 30);
            this.btn_actualise1.TabIndex = 17;
            this.btn_actualise1.UseVisualStyleBackColor = true;
            this.btn_actualise1.Click += new System.EventHandler(this.btn_actualise1_Click);
            // 
            // btn_explore1
            // 
            this.btn_explore1.Image = global::ValneRen.Properties.Resources.icone_explore;
            this.btn_explore1.Location = new System.Drawing.Point(217, 56);
            this.btn_explore1.Name = "btn_explore1";
            this.btn_explore1.Size = new System.Drawing.Size(30, 30);
            this.btn_explore1.TabIndex = 14;
            this.btn_explore1.UseVisualStyleBackColor = true;
            this.btn_explore1.Click += new System.EventHandler(this.btn_explore1_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(7, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(102, 34);
            this.label4.TabIndex = 13;
            this.label4.Text = "cocher les donnees a intégrer.";
            // 
            // lbl_titre1
            // 
            this.lbl_titre1.AutoSize = true;
            this.lbl_titre1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_titre1.Location = new System.Drawing.Point(133, 18);
            this.lbl_titre1.Name = "lbl_titre1";
            this.lbl_titre1.Size = new System.Drawing.Size(118, 16);
            this.lbl_titre1.TabIndex = 12;
            this.lbl_titre1.Text = "Dossier:  building";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(286, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 83);
            this.label2.TabIndex = 11;
            this.label2.Text = "Placer dans ce repertoire l\'ensemble des fichiers .agn que vous souhaitez combiner." +
    " Les donnees de ses fichiers seront intégrés en priorité.";
            // 
            // chkB_veget1
            // 
            this.chkB_veget1.AutoSize = true;
            this.chkB_veget1.Location = new System.Drawing.Point(10, 48);
            this.chkB_veget1.Name = "chkB_veget1";
            this.chkB_veget1.Size = new System.Drawing.Size(84, 20);
            this.chkB_veget1.TabIndex = 10;
            this.chkB_veget1.Text = "Vegetation";
            this.chkB_veget1.UseVisualStyleBackColor = true;
            // 
            // lbl_status_rep1
            // 
            this.lbl_status_rep1.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_rep1.Location = new System.Drawing.Point(134, 35);
            this.lbl_status_rep1.Name = "lbl_status_rep1";
            this.lbl_status_rep1.Size = new System.Drawing.Size(140, 18);
            this.lbl_status_rep1.TabIndex = 8;
            this.lbl_status_rep1.Text = "status rep1";
            // 
            // chkB_build1
            // 
            this.chkB_build1.AutoSize = true;
            this.chkB_build1.Location = new System.Drawing.Point(10, 22);
            this.chkB_build1.Name = "chkB_build1";
            this.chkB_build1.Size = new System.Drawing.Size(78, 20);
            this.chkB_build1.TabIndex = 9;
            this.chkB_build1.Text = "Buildings";
            this.chkB_build1.UseVisualStyleBackColor = true;
            // 
            // chkB_util_param
            // 
            this.chkB_util_param.AutoSize = true;
            this.chkB_util_param.Location = new System.Drawing.Point(798, 47);
            this.chkB_util_param.Name = "chkB_util_param";
            this.chkB_util_param.Size = new System.Drawing.Size(115, 17);
            this.chkB_util_param.TabIndex = 9;
            this.chkB_util_param.Text = "Forcage des GUID";
            this.chkB_util_param.UseVisualStyleBackColor = true;
            // 
            // grp_Dalles2
            // 
            this.grp_Dalles2.Controls.Add(this.btn_actualise2);
            this.grp_Dalles2.Controls.Add(this.btn_explore2);
            this.grp_Dalles2.Controls.Add(this.lbl_status_imp);
            this.grp_Dalles2.Controls.Add(this.label5);
            this.grp_Dalles2.Controls.Add(this.lbl_titre2);
            this.grp_Dalles2.Controls.Add(this.label3);
            this.grp_Dalles2.Controls.Add(this.chkB_veget2);
            this.grp_Dalles2.Controls.Add(this.label1);
            this.grp_Dalles2.Controls.Add(this.chkB_build2);
            this.grp_Dalles2.Controls.Add(this.btn_importer);
            this.grp_Dalles2.Controls.Add(this.btn_import_folder);
            this.grp_Dalles2.Controls.Add(this.lbl_status_rep2);
            this.grp_Dalles2.Controls.Add(this.txtB_importpath);
            this.grp_Dalles2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Dalles2.Location = new System.Drawing.Point(27, 243);
            this.grp_Dalles2.Name = "grp_Dalles2";
            this.grp_Dalles2.Size = new System.Drawing.Size(446, 198);
            this.grp_Dalles2.TabIndex = 7;
            this.grp_Dalles2.TabStop = false;
            this.grp_Dalles2.Text = "Groupe de dalles 2";
            // 
            // btn_actualise2
            // 
            this.btn_actualise2.Image = global::ValneRen.Properties.Resources.icone_actualise;
            this.btn_actualise2.Location = new System.Drawing.Point(168, 60);
            this.btn_actualise2.Name = "btn_actualise2";
            this.btn_actualise2.Size = new System.Drawing.Size(30, 30);
            this.btn_actualise2.TabIndex = 17;
            this.btn_actualise2.UseVisualStyleBackColor = true;
            this.btn_actualise2.Click += new System.EventHandler(this.btn_actualise2_Click);
            // 
            // btn_explore2
            // 
            this.btn_explore2.Image = global::ValneRen.Properties.Resources.icone_explore;
            this.btn_explore2.Location = new System.Drawing.Point(217, 60);
            this.btn_explore2.Name = "btn_explore2";
            this.btn_explore2.Size = new System.Drawing.Size(30, 30);
            this.btn_explore2.TabIndex = 15;
            this.btn_explore2.UseVisualStyleBackColor = true;
            this.btn_explore2.Click += new System.EventHandler(this.btn_explore2_Click);
            // 
            // lbl_status_imp
            // 
            this.lbl_status_imp.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_imp.Location = new System.Drawing.Point(165, 131);
            this.lbl_status_imp.Name = "lbl_status_imp";
            this.lbl_status_imp.Size = new System.Drawing.Size(272, 18);
            this.lbl_status_imp.TabIndex = 16;
            this.lbl_status_imp.Text = "status imp";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(285, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(152, 83);
            this.label5.TabIndex = 14;
            this.label5.Text = "Placer dans ce repertoire l\'ensemble des fichiers .agn que vous souhaitez combiner" +
    " ou choisir le dossier duquel vous souhaitez les importer.";
            // 
            // lbl_titre2
            // 
            this.lbl_titre2.AutoSize = true;
            this.lbl_titre2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_titre2.Location = new System.Drawing.Point(134, 23);
            this.lbl_titre2.Name = "lbl_titre2";
            this.lbl_titre2.Size = new System.Drawing.Size(113, 16);
            this.lbl_titre2.TabIndex = 15;
            this.lbl_titre2.Text = "Dossier:  vegetal";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 34);
            this.label3.TabIndex = 14;
            this.label3.Text = "cocher les donnees a intégrer.";
            // 
            // chkB_veget2
            // 
            this.chkB_veget2.AutoSize = true;
            this.chkB_veget2.Location = new System.Drawing.Point(11, 51);
            this.chkB_veget2.Name = "chkB_veget2";
            this.chkB_veget2.Size = new System.Drawing.Size(84, 20);
            this.chkB_veget2.TabIndex = 12;
            this.chkB_veget2.Text = "Vegetation";
            this.chkB_veget2.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 130);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(146, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Importation automatique :";
            // 
            // chkB_build2
            // 
            this.chkB_build2.AutoSize = true;
            this.chkB_build2.Location = new System.Drawing.Point(11, 25);
            this.chkB_build2.Name = "chkB_build2";
            this.chkB_build2.Size = new System.Drawing.Size(78, 20);
            this.chkB_build2.TabIndex = 11;
            this.chkB_build2.Text = "Buildings";
            this.chkB_build2.UseVisualStyleBackColor = true;
            // 
            // lbl_status_rep2
            // 
            this.lbl_status_rep2.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_rep2.Location = new System.Drawing.Point(134, 39);
            this.lbl_status_rep2.Name = "lbl_status_rep2";
            this.lbl_status_rep2.Size = new System.Drawing.Size(154, 18);
            this.lbl_status_rep2.TabIndex = 8;
            this.lbl_status_rep2.Text = "status rep2";
            // 
            // lbl_status_repcommun
            // 
            this.lbl_status_repcommun.Font = new System.Drawing.Font("Arial Narrow", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_status_repcommun.Location = new System.Drawing.Point(77, 202);
            this.lbl_status_repcommun.Name = "lbl_status_repcommun";
            this.lbl_status_repcommun.Size = new System.Drawing.Size(321, 18);
            this.lbl_status_repcommun.TabIndex = 9;
            this.lbl_status_repcommun.Text = "status repcommun";
            this.lbl_status_repcommun.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.textBox_status);
            this.groupBox1.Controls.Add(this.btn_agn2txt);
            this.groupBox1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.groupBox1.Location = new System.Drawing.Point(517, 294);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(396, 234);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Status";
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // lbl_titre3
            // 
            this.lbl_titre3.AutoSize = true;
            this.lbl_titre3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbl_titre3.Location = new System.Drawing.Point(72, 505);
            this.lbl_titre3.Name = "lbl_titre3";
            this.lbl_titre3.Size = new System.Drawing.Size(290, 16);
            this.lbl_titre3.TabIndex = 18;
            this.lbl_titre3.Text = "Combiner les fichiers dans le dossier: merge";
            // 
            // chkB_purge
            // 
            this.chkB_purge.AutoSize = true;
            this.chkB_purge.Location = new System.Drawing.Point(27, 463);
            this.chkB_purge.Name = "chkB_purge";
            this.chkB_purge.Size = new System.Drawing.Size(143, 17);
            this.chkB_purge.TabIndex = 19;
            this.chkB_purge.Text = "purger les dossiers avant";
            this.chkB_purge.UseVisualStyleBackColor = true;
            // 
            // btn_option1
            // 
            this.btn_option1.Image = global::ValneRen.Properties.Resources.icone_parametre_small1;
            this.btn_option1.Location = new System.Drawing.Point(447, 6);
            this.btn_option1.Name = "btn_option1";
            this.btn_option1.Size = new System.Drawing.Size(26, 26);
            this.btn_option1.TabIndex = 21;
            this.btn_option1.UseVisualStyleBackColor = true;
            this.btn_option1.Click += new System.EventHandler(this.btnOption1_Click);
            // 
            // btn_about
            // 
            this.btn_about.Image = global::ValneRen.Properties.Resources.icone_aide;
            this.btn_about.Location = new System.Drawing.Point(415, 7);
            this.btn_about.Name = "btn_about";
            this.btn_about.Size = new System.Drawing.Size(25, 25);
            this.btn_about.TabIndex = 20;
            this.btn_about.UseVisualStyleBackColor = true;
            this.btn_about.Click += new System.EventHandler(this.btn_about_Click);
            // 
            // btn_explore3
            // 
            this.btn_explore3.Image = global::ValneRen.Properties.Resources.icone_explore;
            this.btn_explore3.Location = new System.Drawing.Point(407, 498);
            this.btn_explore3.Name = "btn_explore3";
            this.btn_explore3.Size = new System.Drawing.Size(30, 30);
            this.btn_explore3.TabIndex = 18;
            this.btn_explore3.UseVisualStyleBackColor = true;
            this.btn_explore3.Click += new System.EventHandler(this.btn_explore3_Click);
            // 
            // btn_combine
            // 
            this.btn_combine.Image = global::ValneRen.Properties.Resources.icone_demarrer;
            this.btn_combine.Location = new System.Drawing.Point(368, 498);
            this.btn_combine.Name = "btn_combine";
            this.btn_combine.Size = new System.Drawing.Size(30, 30);
            this.btn_combine.TabIndex = 3;
            this.btn_combine.UseVisualStyleBackColor = true;
            this.btn_combine.Click += new System.EventHandler(this.btn_combine_Click);
            // 
            // cbB_GUID_Vegetal
            // 
            this.cbB_GUID_Vegetal.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbB_GUID_Vegetal.FormattingEnabled = true;
            this.cbB_GUID_Vegetal.Location = new System.Drawing.Point(103, 52);
            this.cbB_GUID_Vegetal.MaxDropDownItems = 4;
            this.cbB_GUID_Vegetal.Name = "cbB_GUID_Vegetal";
            this.cbB_GUID_Vegetal.Size = new System.Drawing.Size(278, 23);
            this.cbB_GUID_Vegetal.TabIndex = 26;
            this.cbB_GUID_Vegetal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbB_GUID_Vegetal_KeyPress);
            // 
            // lbl_titre_param
            // 
            this.lbl_titre_param.AutoSize = true;
            this.lbl_titre_param.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_titre_param.Location = new System.Drawing.Point(514, 29);
            this.lbl_titre_param.Name = "lbl_titre_param";
            this.lbl_titre_param.Size = new System.Drawing.Size(182, 16);
            this.lbl_titre_param.TabIndex = 28;
            this.lbl_titre_param.Text = "Paramètres de conversion :";
            // 
            // chkB_Guid_Veget
            // 
            this.chkB_Guid_Veget.AutoSize = true;
            this.chkB_Guid_Veget.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_Guid_Veget.Location = new System.Drawing.Point(15, 53);
            this.chkB_Guid_Veget.Name = "chkB_Guid_Veget";
            this.chkB_Guid_Veget.Size = new System.Drawing.Size(76, 20);
            this.chkB_Guid_Veget.TabIndex = 9;
            this.chkB_Guid_Veget.Text = "Vegetation";
            this.chkB_Guid_Veget.UseVisualStyleBackColor = true;
            // 
            // chkB_Guid_Build
            // 
            this.chkB_Guid_Build.AutoSize = true;
            this.chkB_Guid_Build.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_Guid_Build.Location = new System.Drawing.Point(15, 26);
            this.chkB_Guid_Build.Name = "chkB_Guid_Build";
            this.chkB_Guid_Build.Size = new System.Drawing.Size(69, 20);
            this.chkB_Guid_Build.TabIndex = 9;
            this.chkB_Guid_Build.Text = "Buildings";
            this.chkB_Guid_Build.UseVisualStyleBackColor = true;
            // 
            // cbB_GUID_Building
            // 
            this.cbB_GUID_Building.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbB_GUID_Building.FormattingEnabled = true;
            this.cbB_GUID_Building.Location = new System.Drawing.Point(103, 23);
            this.cbB_GUID_Building.MaxDropDownItems = 4;
            this.cbB_GUID_Building.Name = "cbB_GUID_Building";
            this.cbB_GUID_Building.Size = new System.Drawing.Size(278, 23);
            this.cbB_GUID_Building.TabIndex = 26;
            this.cbB_GUID_Building.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbB_GUID_Building_KeyPress);
            // 
            // chkB_Guid_House
            // 
            this.chkB_Guid_House.AutoSize = true;
            this.chkB_Guid_House.Enabled = false;
            this.chkB_Guid_House.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkB_Guid_House.Location = new System.Drawing.Point(15, 82);
            this.chkB_Guid_House.Name = "chkB_Guid_House";
            this.chkB_Guid_House.Size = new System.Drawing.Size(83, 20);
            this.chkB_Guid_House.TabIndex = 9;
            this.chkB_Guid_House.Text = "Row House";
            this.chkB_Guid_House.UseVisualStyleBackColor = true;
            // 
            // cbB_GUID_RowHouse
            // 
            this.cbB_GUID_RowHouse.Enabled = false;
            this.cbB_GUID_RowHouse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbB_GUID_RowHouse.FormattingEnabled = true;
            this.cbB_GUID_RowHouse.Location = new System.Drawing.Point(103, 82);
            this.cbB_GUID_RowHouse.MaxDropDownItems = 4;
            this.cbB_GUID_RowHouse.Name = "cbB_GUID_RowHouse";
            this.cbB_GUID_RowHouse.Size = new System.Drawing.Size(278, 23);
            this.cbB_GUID_RowHouse.TabIndex = 26;
            this.cbB_GUID_RowHouse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbB_GUID_RowHouse_KeyPress);
            // 
            // txtb_case4
            // 
            this.txtb_case4.Location = new System.Drawing.Point(253, 20);
            this.txtb_case4.MaxLength = 4;
            this.txtb_case4.Name = "txtb_case4";
            this.txtb_case4.Size = new System.Drawing.Size(32, 22);
            this.txtb_case4.TabIndex = 32;
            this.txtb_case4.TextChanged += new System.EventHandler(this.txtb_case_TextChanged);
            // 
            // txtb_case3
            // 
            this.txtb_case3.Location = new System.Drawing.Point(214, 20);
            this.txtb_case3.MaxLength = 4;
            this.txtb_case3.Name = "txtb_case3";
            this.txtb_case3.Size = new System.Drawing.Size(32, 22);
            this.txtb_case3.TabIndex = 33;
            this.txtb_case3.TextChanged += new System.EventHandler(this.txtb_case_TextChanged);
            // 
            // txtb_case2
            // 
            this.txtb_case2.Location = new System.Drawing.Point(175, 20);
            this.txtb_case2.MaxLength = 4;
            this.txtb_case2.Name = "txtb_case2";
            this.txtb_case2.Size = new System.Drawing.Size(32, 22);
            this.txtb_case2.TabIndex = 30;
            this.txtb_case2.TextChanged += new System.EventHandler(this.txtb_case_TextChanged);
            // 
            // txtb_case1
            // 
            this.txtb_case1.Location = new System.Drawing.Point(136, 20);
            this.txtb_case1.MaxLength = 4;
            this.txtb_case1.Name = "txtb_case1";
            this.txtb_case1.Size = new System.Drawing.Size(32, 22);
            this.txtb_case1.TabIndex = 31;
            this.txtb_case1.TextChanged += new System.EventHandler(this.txtb_case_TextChanged);
            // 
            // rdB_imposer
            // 
            this.rdB_imposer.AutoSize = true;
            this.rdB_imposer.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdB_imposer.Location = new System.Drawing.Point(12, 22);
            this.rdB_imposer.Name = "rdB_imposer";
            this.rdB_imposer.Size = new System.Drawing.Size(64, 20);
            this.rdB_imposer.TabIndex = 38;
            this.rdB_imposer.TabStop = true;
            this.rdB_imposer.Text = "Imposer";
            this.rdB_imposer.UseVisualStyleBackColor = true;
            this.rdB_imposer.CheckedChanged += new System.EventHandler(this.rdB_imposer_CheckedChanged);
            // 
            // rdB_Groupe2
            // 
            this.rdB_Groupe2.AutoSize = true;
            this.rdB_Groupe2.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdB_Groupe2.Location = new System.Drawing.Point(12, 64);
            this.rdB_Groupe2.Name = "rdB_Groupe2";
            this.rdB_Groupe2.Size = new System.Drawing.Size(103, 20);
            this.rdB_Groupe2.TabIndex = 37;
            this.rdB_Groupe2.TabStop = true;
            this.rdB_Groupe2.Text = "Dalles Groupe 2";
            this.rdB_Groupe2.UseVisualStyleBackColor = true;
            this.rdB_Groupe2.CheckedChanged += new System.EventHandler(this.rdB_Groupe2_CheckedChanged);
            // 
            // rdB_Groupe1
            // 
            this.rdB_Groupe1.AutoSize = true;
            this.rdB_Groupe1.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdB_Groupe1.Location = new System.Drawing.Point(12, 43);
            this.rdB_Groupe1.Name = "rdB_Groupe1";
            this.rdB_Groupe1.Size = new System.Drawing.Size(106, 20);
            this.rdB_Groupe1.TabIndex = 36;
            this.rdB_Groupe1.TabStop = true;
            this.rdB_Groupe1.Text = "Dalles Groupe 1 ";
            this.rdB_Groupe1.UseVisualStyleBackColor = true;
            this.rdB_Groupe1.CheckedChanged += new System.EventHandler(this.rdB_Groupe1_CheckedChanged);
            // 
            // grp_AGNbuildingHeight
            // 
            this.grp_AGNbuildingHeight.Controls.Add(this.label6);
            this.grp_AGNbuildingHeight.Controls.Add(this.rdB_imposer);
            this.grp_AGNbuildingHeight.Controls.Add(this.rdB_Groupe2);
            this.grp_AGNbuildingHeight.Controls.Add(this.txtb_case1);
            this.grp_AGNbuildingHeight.Controls.Add(this.rdB_Groupe1);
            this.grp_AGNbuildingHeight.Controls.Add(this.txtb_case2);
            this.grp_AGNbuildingHeight.Controls.Add(this.txtb_case4);
            this.grp_AGNbuildingHeight.Controls.Add(this.txtb_case3);
            this.grp_AGNbuildingHeight.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_AGNbuildingHeight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_AGNbuildingHeight.Location = new System.Drawing.Point(517, 189);
            this.grp_AGNbuildingHeight.Name = "grp_AGNbuildingHeight";
            this.grp_AGNbuildingHeight.Size = new System.Drawing.Size(396, 92);
            this.grp_AGNbuildingHeight.TabIndex = 39;
            this.grp_AGNbuildingHeight.TabStop = false;
            this.grp_AGNbuildingHeight.Text = "AGN Building Height";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(291, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(94, 20);
            this.label6.TabIndex = 19;
            this.label6.Text = "( par defaut si FS9 )";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(91, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(102, 20);
            this.label7.TabIndex = 41;
            this.label7.Text = "( par defaut si FS9 )";
            // 
            // grp_Guid
            // 
            this.grp_Guid.Controls.Add(this.cbB_GUID_Vegetal);
            this.grp_Guid.Controls.Add(this.label7);
            this.grp_Guid.Controls.Add(this.chkB_Guid_Veget);
            this.grp_Guid.Controls.Add(this.chkB_Guid_Build);
            this.grp_Guid.Controls.Add(this.chkB_Guid_House);
            this.grp_Guid.Controls.Add(this.cbB_GUID_Building);
            this.grp_Guid.Controls.Add(this.cbB_GUID_RowHouse);
            this.grp_Guid.Font = new System.Drawing.Font("Arial Narrow", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grp_Guid.ForeColor = System.Drawing.SystemColors.ControlText;
            this.grp_Guid.Location = new System.Drawing.Point(517, 63);
            this.grp_Guid.Name = "grp_Guid";
            this.grp_Guid.Size = new System.Drawing.Size(396, 116);
            this.grp_Guid.TabIndex = 40;
            this.grp_Guid.TabStop = false;
            this.grp_Guid.Text = "GUID imposés";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar2,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 530);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(498, 22);
            this.statusStrip1.TabIndex = 41;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar2
            // 
            this.toolStripProgressBar2.Name = "toolStripProgressBar2";
            this.toolStripProgressBar2.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(0, 17);
            // 
            // Frm_principal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(498, 552);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.grp_Guid);
            this.Controls.Add(this.grp_AGNbuildingHeight);
            this.Controls.Add(this.lbl_titre_param);
            this.Controls.Add(this.btn_option1);
            this.Controls.Add(this.btn_about);
            this.Controls.Add(this.chkB_purge);
            this.Controls.Add(this.chkB_util_param);
            this.Controls.Add(this.btn_explore3);
            this.Controls.Add(this.lbl_titre3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lbl_status_repcommun);
            this.Controls.Add(this.grp_Dalles2);
            this.Controls.Add(this.grp_Dalles1);
            this.Controls.Add(this.btn_combine);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_principal";
            this.Text = "AGN Merge Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_principal_FormClosing);
            this.Load += new System.EventHandler(this.Frm_principal_Load);
            this.grp_Dalles1.ResumeLayout(false);
            this.grp_Dalles1.PerformLayout();
            this.grp_Dalles2.ResumeLayout(false);
            this.grp_Dalles2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grp_AGNbuildingHeight.ResumeLayout(false);
            this.grp_AGNbuildingHeight.PerformLayout();
            this.grp_Guid.ResumeLayout(false);
            this.grp_Guid.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btn_agn2txt;
        private System.Windows.Forms.Button btn_importer;
        private System.Windows.Forms.Button btn_combine;
        /// <summary>
        /// Read-only multiline log; each processing step appends a line to its Text instead of
        /// replacing it.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_status;
        private System.Windows.Forms.Button btn_import_folder;
        private System.Windows.Forms.TextBox txtB_importpath;
        /// <summary>
        /// Its SelectedPath is the import folder that Aff_status counts against; it is set from
        /// path_addon on load and by btn_import_folder_Click.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_grab;
        private System.Windows.Forms.GroupBox grp_Dalles1;
        private System.Windows.Forms.Label lbl_status_rep1;
        private System.Windows.Forms.GroupBox grp_Dalles2;
        private System.Windows.Forms.Label lbl_status_rep2;
        private System.Windows.Forms.Label lbl_status_repcommun;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkB_veget1;
        private System.Windows.Forms.CheckBox chkB_build1;
        private System.Windows.Forms.CheckBox chkB_veget2;
        private System.Windows.Forms.CheckBox chkB_build2;
        private System.Windows.Forms.Label lbl_titre1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbl_titre2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_status_imp;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_explore1;
        private System.Windows.Forms.Button btn_explore2;
        private System.Windows.Forms.Button btn_actualise2;
        private System.Windows.Forms.Button btn_actualise1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label lbl_titre3;
        private System.Windows.Forms.Button btn_explore3;
        private System.Windows.Forms.CheckBox chkB_purge;
        private System.Windows.Forms.Button btn_about;
        private System.Windows.Forms.Button btn_option1;
        private System.Windows.Forms.Button btn_FS92FSX;
        private System.Windows.Forms.ComboBox cbB_GUID_Vegetal;
        private System.Windows.Forms.CheckBox chkB_util_param;
        private System.Windows.Forms.Label lbl_titre_param;
        private System.Windows.Forms.CheckBox chkB_Guid_Veget;
        private System.Windows.Forms.CheckBox chkB_Guid_Build;
        private System.Windows.Forms.ComboBox cbB_GUID_Building;
        private System.Windows.Forms.CheckBox chkB_Guid_House;
        private System.Windows.Forms.ComboBox cbB_GUID_RowHouse;
        /// <summary>
        /// The four height boxes each accept at most 4 characters (MaxLength), for example "0.00",
        /// and share txtb_case_TextChanged, which copies their text into _case1 to _case4.
        /// </summary>
        private System.Windows.Forms.TextBox txtb_case4;
        private System.Windows.Forms.TextBox txtb_case3;
        private System.Windows.Forms.TextBox txtb_case2;
        private System.Windows.Forms.TextBox txtb_case1;
        private System.Windows.Forms.RadioButton rdB_imposer;
        private System.Windows.Forms.RadioButton rdB_Groupe2;
        private System.Windows.Forms.RadioButton rdB_Groupe1;
        private System.Windows.Forms.GroupBox grp_AGNbuildingHeight;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox grp_Guid;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// The batch loops reset this bar, set its Maximum to their file count and step it by one
        /// per file.
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;

    public bool form_option_exist;
    private Frm_options FormOptions;
    /// <summary>
    /// Building-height source: 0 means impose the typed values, 1 means group 1, 2 means group 2.
    /// The radio handlers set it, Chargeconfig restores it, and SaveConfig writes it.
    /// </summary>
    public int int_rdB_buildings;
    /// <summary>
    /// Three-entry GUID histories per kind, read from the ini by Chargeconfig and inserted into the
    /// combo boxes by update_check_list; entry 1 becomes the current text.
    /// </summary>
    public string _guid_veget_1;
    public string _guid_veget_2;
    public string _guid_veget_3;
    public string _guid_build_1;
    public string _guid_build_2;
    public string _guid_build_3;
    public string _guid_house_1;
    public string _guid_house_2;
    public string _guid_house_3;

    /// <summary>
    /// Base folder for the ini, the helper executables and every working folder name below, which
    /// are all joined to it with a backslash.
    /// </summary>
    public string appPath=System.Windows.Forms.Application.StartupPath;
    /// <summary>
    /// Folder names relative to appPath, overridden from the first three ini lines; the labels and
    /// every file operation use these names.
    /// </summary>
    public string rep_dalle1 = "buildings";
    public string rep_dalle2 = "vegetal";
    public string rep_merge = "merge";
    /// <summary>
    /// Building heights kept as raw strings and written unchanged after "AGNBuildingHeight" in
    /// every generated text. No numeric parsing happens, so any typed text goes through.
    /// </summary>
    public string _case1 = "0.00";
    public string _case2 = "0.00";
    public string _case3 = "0.00";
    public string _case4 = "0.00";
    /// <summary>
    /// Default import folder, replaced by the last ini value when the ini exists, then shown in
    /// txtB_importpath and used as the copy source by btn_importer_Click.
    /// </summary>
    public string path_addon = @"I:\Jeux 7\Microsoft Flight Simulator X\Addon Scenery\SceneHD\Rhone alpes";


    public Frm_principal()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The config is loaded before testfirststart so that the folders it creates carry the names
    /// read from the ini rather than the defaults.
    /// </summary>
    private void Frm_principal_Load(object sender, EventArgs e)
    {
        if (System.IO.File.Exists(appPath + "//ValneRen.ini") == true) { Chargeconfig(); }  // charge la config préalablement enregistrée (fichier manquant: signalé par testfirststart)

        testfirststart();  // si premiere run, crée les repertoires nécessaires.

        // affichage du repertoire d'importation
        folderBrowserDialog_grab.SelectedPath = path_addon;
        // path_addon, from the ini or its default, seeds the dialog so that the next browse starts
        // there and Aff_status counts this folder.
        txtB_importpath.Text = folderBrowserDialog_grab.SelectedPath;

        // This must follow the SelectedPath assignment, because Aff_status compares group 1
        // against the dialog's SelectedPath.
        Aff_status();
    }

    /// <summary>
    /// SaveConfig edits the existing ini in place by locating its markers, so nothing is saved when
    /// the file is absent.
    /// </summary>
    private void Frm_principal_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (System.IO.File.Exists(appPath + "//ValneRen.ini") == true) { SaveConfig(); }
    }


    /// <summary>
    /// Parses the ini strictly by line position: each ReadLine consumes the next line, so the
    /// layout must match the one SaveConfig preserves. A missing line gives null and a non-integer
    /// flag line makes int.Parse throw.
    /// </summary>
    private void Chargeconfig  ()
    {
        string Stg_a_trier;
        int pos_deb;
        int carac;

        System.IO.StringReader Chrg_cfg = new System.IO.StringReader (System.IO.File.ReadAllText(appPath + "//ValneRen.ini",System.Text.Encoding.Default)); // fichier lu puis fermé aussitôt

        // Repertoire des dalles
        Stg_a_trier = Chrg_cfg.ReadLine();
        // Path values start two characters after the first '|'. For example, in "rep1 | buildings"
        // the '|' is at 5, reading starts at 7, and 16 - 7 = 9 characters give "buildings".
        pos_deb = Stg_a_trier.IndexOf("|", 0); // position premiere occurence de |
        pos_deb += 2; // puissance pour prendre le premier caractere à la lecture
        carac = Stg_a_trier.Length - (pos_deb); // on calcule le nombre de caractere a lire
        rep_dalle1 = Stg_a_trier.Substring(pos_deb, carac); // on lit tout simplement

        // deuxieme répertoire
        Stg_a_trier = Chrg_cfg.ReadLine();
        pos_deb = Stg_a_trier.IndexOf("|", 0); // position premiere occurence de |
        pos_deb += 2; // puissance pour prendre le premier caractere à la lecture
        carac = Stg_a_trier.Length - (pos_deb); // on calcule le nombre de caractere a lire
        rep_dalle2 = Stg_a_trier.Substring(pos_deb, carac); // on lit tout simplement

        // répertoire merge
        Stg_a_trier = Chrg_cfg.ReadLine();
        pos_deb = Stg_a_trier.IndexOf("|", 0); // position premiere occurence de |
        pos_deb += 2; // puissance pour prendre le premier caractere à la lecture
        carac = Stg_a_trier.Length - (pos_deb); // on calcule le nombre de caractere a lire
        rep_merge = Stg_a_trier.Substring(pos_deb, carac); // on lit tout simplement



	    // These lines are skipped without parsing; their count positions the reader on the five
	    // 0/1 flags that SaveConfig writes between the first pair of '*' markers.
	    Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE1 parametres
	    Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE1 parametres
	    Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE1 parametres
        Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE1 parametres
        // Only the value 1 checks the box; 0 or any other integer unchecks it.
        if (int.Parse(Stg_a_trier) == 1){ chkB_build1.Checked = true; }else{ chkB_build1.Checked = false; };
        Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE1 parametres
        if (int.Parse(Stg_a_trier) == 1){ chkB_veget1.Checked = true; }else{ chkB_veget1.Checked = false; };
        Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE2 parametres
        if (int.Parse(Stg_a_trier) == 1){ chkB_build2.Checked = true; }else{ chkB_build2.Checked = false; };
        Stg_a_trier = Chrg_cfg.ReadLine();  //DALLE2 parametres
        if (int.Parse(Stg_a_trier) == 1){ chkB_veget2.Checked = true; }else{ chkB_veget2.Checked = false; };
        Stg_a_trier = Chrg_cfg.ReadLine();  //PURGE parametres
        if (int.Parse(Stg_a_trier) == 1){ chkB_purge.Checked = true; }else{ chkB_purge.Checked = false; };

        // GUI options
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // LAST rdB_checked
        // A value outside 0 to 2 checks no radio button and leaves int_rdB_buildings unchanged.
        // Setting Checked also raises the matching CheckedChanged handler, which stores the same
        // number.
        if (int.Parse(Stg_a_trier) == 1){ rdB_Groupe1.Checked = true; int_rdB_buildings = 1; }
		if (int.Parse(Stg_a_trier) == 2){ rdB_Groupe2.Checked = true; int_rdB_buildings = 2; }
		if (int.Parse(Stg_a_trier) == 0){ rdB_imposer.Checked = true; int_rdB_buildings = 0; }
        Stg_a_trier = Chrg_cfg.ReadLine();  //ligne avant *
        // The heights are stored as read, with no check, and later written verbatim into
        // AGNBuildingHeight lines.
        Stg_a_trier = Chrg_cfg.ReadLine(); //lire case1
        _case1 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine(); //lire case2
        _case2 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine(); //lire case3
        _case3 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine(); //lire case4
        _case4 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  //ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *

        // Three flags follow: the master GUID-forcing switch, then building and vegetation
        // forcing, the same order SaveConfig writes them in.
        Stg_a_trier = Chrg_cfg.ReadLine();  // lire chkB_utilise_parametres
        if (int.Parse(Stg_a_trier) == 1){ chkB_util_param.Checked = true; }else{ chkB_util_param.Checked = false; }
        Stg_a_trier = Chrg_cfg.ReadLine();  // lire chkB_Guid_build
        if (int.Parse(Stg_a_trier) == 1){ chkB_Guid_Build.Checked = true; }else{ chkB_Guid_Build.Checked = false; }
        Stg_a_trier = Chrg_cfg.ReadLine();  // lire chkB_Guid_veget
        if (int.Parse(Stg_a_trier) == 1){ chkB_Guid_Veget.Checked = true; }else{ chkB_Guid_Veget.Checked = false; }
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        // GUID histories come in blocks of three, building first, then vegetation, then row house,
        // each block separated by one unread line; this matches the three '*' blocks rewritten by
        // SaveConfig.
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Build_1
        _guid_build_1 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Build_2
        _guid_build_2 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Build_3
        _guid_build_3 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Veget_1
        _guid_veget_1 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Veget_2
        _guid_veget_2 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_Veget_3
        _guid_veget_3 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_house_1
        _guid_house_1 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_house_2
        _guid_house_2 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  //lire GUID_house_3
        _guid_house_3 = Stg_a_trier;
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        Stg_a_trier = Chrg_cfg.ReadLine();  // ligne avant *
        // The import path is the last value, read with the same "two characters after the first
        // '|'" rule; SaveConfig relies on it being the final line because it truncates the file
        // there.
        Stg_a_trier = Chrg_cfg.ReadLine();  //mémoriser répertoire addon à grab                

        pos_deb = Stg_a_trier.IndexOf("|", 0); // position premiere occurence de |
        pos_deb += 2; // puissance pour prendre le premier caractere à la lecture
        carac = Stg_a_trier.Length - (pos_deb); // on calcule le nombre de caractere a lire
        path_addon = Stg_a_trier.Substring(pos_deb, carac); // on lit tout simplement


        Chrg_cfg.Close();
        Chrg_cfg.Dispose();

        // Runs only after every field is read, because it copies all of them into the text boxes
        // and combo boxes at once.
        update_check_list(); 

     }

    /// <summary>
    /// Rewrites the ini by replacing only the text between pairs of '*' markers, found from anchor
    /// words and then from successive markers. Headings, the folder lines and everything outside
    /// the markers are kept as they are.
    /// </summary>
    private void SaveConfig()
        {
            toolStripStatusLabel2.Text = "Sauvegarde des parametres en cours...";
            string Stg_a_sauver; 
            int first_index, second_index;

        System.IO.StreamReader Rchrg_cfg = new System.IO.StreamReader(appPath + "//ValneRen.ini",System.Text.Encoding.Default);
        Stg_a_sauver = Rchrg_cfg.ReadToEnd();
        Rchrg_cfg.Close();
        Rchrg_cfg.Dispose();
        // parametres des groupes de dalles
        first_index = Stg_a_sauver.IndexOf("*", 0);
        // The first two '*' in the file enclose the five group and purge flags.
        second_index = Stg_a_sauver.IndexOf("*", first_index+1);

        // Removes everything strictly between the markers. With "A*x1y*B", first_index is 1 and
        // second_index is 5, so Remove(2, 3) gives "A**B", and the Insert below turns it into "A*"
        // + new block + "*B".
        Stg_a_sauver = Stg_a_sauver.Remove(first_index+1, (second_index-first_index-1));        
        
        // Each value goes on its own line and the block starts and ends with a line break, so
        // Chargeconfig finds the markers and the values on separate lines.
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" +
                       testbool(chkB_build1.Checked) + "\r\n" +
                       testbool(chkB_veget1.Checked) + "\r\n" +
                       testbool(chkB_build2.Checked) + "\r\n" +
                       testbool(chkB_veget2.Checked) + "\r\n" +
                       testbool(chkB_purge.Checked) + "\r\n");

        //les autre parametres:
        first_index = Stg_a_sauver.IndexOf("AGNbuildingHeight", 0);     
        first_index = Stg_a_sauver.IndexOf("*", first_index); // remet l'index au debut de la balise

        // The search for "AGNbuildingHeight" is case-sensitive, so the ini heading must carry
        // exactly that spelling; the first '*' after it opens the radio-choice block.
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);       
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1)); //suppression entre les *
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + int_rdB_buildings.ToString() + "\r\n");

        // repere la case suivante
        first_index = second_index;
        // The marker that closed the radio block is used as the opening marker of the next block,
        // which holds the four height boxes in order.
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1));
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + txtb_case1.Text + "\r\n" +                                                              txtb_case2.Text + "\r\n" +
                                                                       txtb_case3.Text + "\r\n" +
                                                                       txtb_case4.Text + "\r\n");

        // The "PARAMETRES" heading leads to the block holding the forcing switch and the building
        // and vegetation forcing flags, stored as 1 or 0 through testbool.
        first_index = Stg_a_sauver.IndexOf("PARAMETRES", 0);
        first_index = Stg_a_sauver.IndexOf("*", first_index); // remet l'index au debut de la balise
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1));//suppression entre les *
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + testbool(chkB_util_param.Checked) + "\r\n" +
                                                                       testbool(chkB_Guid_Build.Checked)  + "\r\n" +
                                                                       testbool(chkB_Guid_Veget.Checked)  + "\r\n");

        // Only the first three entries of each GUID list are saved, in list order, so the most
        // recent entry ends up first in the file.
        first_index = Stg_a_sauver.IndexOf("GUID", 0);
        first_index = Stg_a_sauver.IndexOf("*", first_index); // remet l'index au debut de la balise
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1));//suppression entre les *
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + cbB_GUID_Building.Items[0] + "\r\n" +
                                                                        cbB_GUID_Building.Items[1] + "\r\n" +
                                                                        cbB_GUID_Building.Items[2] + "\r\n");

        // After the building block is written, the next '*' from the opening marker is its closing
        // marker, which also opens the vegetation block; the row-house block follows the same way.
        first_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1));//suppression entre les *
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + cbB_GUID_Vegetal.Items[0] + "\r\n" +
                                                                  cbB_GUID_Vegetal.Items[1] + "\r\n" +
                                                                  cbB_GUID_Vegetal.Items[2] + "\r\n");

        first_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        second_index = Stg_a_sauver.IndexOf("*", first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1, (second_index - first_index - 1));//suppression entre les *
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, "\r\n" + cbB_GUID_RowHouse.Items[0] + "\r\n" +
                                                                  cbB_GUID_RowHouse.Items[1] + "\r\n" +
                                                                  cbB_GUID_RowHouse.Items[2] + "\r\n");
        
        // Remove with a single argument cuts everything after this '|', so the import path must be
        // the file's last value; it is then rewritten as a space followed by path_addon.
        first_index = Stg_a_sauver.IndexOf("|", second_index);//dernière valeur
        Stg_a_sauver = Stg_a_sauver.Remove(first_index + 1);
        Stg_a_sauver = Stg_a_sauver.Insert(first_index + 1, " " + path_addon); // on ecrit le dossier ou sont lues les dalles

        //enregistrement de la modification:
        System.IO.StreamWriter Schrg_cfg = new System.IO.StreamWriter(appPath + "//ValneRen.ini", false, System.Text.Encoding.Default);
        // The whole text is written back with the same Encoding.Default used to read it, replacing
        // the file.
        Schrg_cfg.Write(Stg_a_sauver);
        Schrg_cfg.Close();
        Schrg_cfg.Dispose();
}

    /// <summary>
    /// Pushes the loaded values into the controls. Setting the height boxes raises
    /// txtb_case_TextChanged, which copies the same strings back into _case1 to _case4.
    /// </summary>
    private void update_check_list()
    {
        //mise a jour des case des paramètres:
        txtb_case1.Text = _case1;
        txtb_case2.Text = _case2;
        txtb_case3.Text = _case3;
        txtb_case4.Text = _case4;

        // mise a jour des listbox
       cbB_GUID_Vegetal.Items.Insert(0, _guid_veget_3);
       // Inserting at index 0 in reverse order (3, then 2, then 1) leaves each list starting with
       // entries 1, 2, 3, in front of any items already present.
       cbB_GUID_Vegetal.Items.Insert(0, _guid_veget_2);
       cbB_GUID_Vegetal.Items.Insert(0, _guid_veget_1);

       cbB_GUID_Building.Items.Insert(0, _guid_build_3);
       cbB_GUID_Building.Items.Insert(0, _guid_build_2);
       cbB_GUID_Building.Items.Insert(0, _guid_build_1);

       cbB_GUID_RowHouse.Items.Insert(0, _guid_house_3);
       cbB_GUID_RowHouse.Items.Insert(0, _guid_house_2);
       cbB_GUID_RowHouse.Items.Insert(0, _guid_house_1);

       // The visible text is entry 1, which replace_guid and AGN2xml2txt_auto read through the
       // combo box Text.
       cbB_GUID_Vegetal.Text = _guid_veget_1;
       cbB_GUID_Building.Text = _guid_build_1;
       cbB_GUID_RowHouse.Text = _guid_house_1;
    }


    /// <summary>
    /// Creates each missing working folder with its txt subfolder, then checks that five required
    /// files sit next to the executable. If any is missing, it lists them in one message and closes
    /// the form.
    /// </summary>
    private void testfirststart()
    {       
        //< on verifie que les repertoires existent bien au premier démarage >//

        // repertoire des dalles groupe 1
        string appload = appPath + @"\" + rep_dalle1;
        // The txt subfolder is created only together with its parent; only the creation of the
        // merge folder shows a message.
        if (System.IO.Directory.Exists(appload) == false)
            {
                System.IO.Directory.CreateDirectory(appload);
                System.IO.Directory.CreateDirectory(appload + @"\txt");     
            }

        // repertoire des dalles groupe 2
        appload = appPath + @"\" + rep_dalle2;
        if (System.IO.Directory.Exists(appload) == false)
            {
                System.IO.Directory.CreateDirectory(appload);
                System.IO.Directory.CreateDirectory(appload + @"\txt");      
            }

        // repertoire contenant les dallse finales
        appload = appPath + @"\" + rep_merge;
        if (System.IO.Directory.Exists(appload) == false)
            {
                System.IO.Directory.CreateDirectory(appload);
                System.IO.Directory.CreateDirectory(appload + @"\txt");
                System.Windows.Forms.MessageBox.Show("Création des dossiers de travail");      
            }


        // Verification des fichier nécessaire au fonctionnement:
        string stg = "";
        //rappel :  AGN2txt.exe et TXT2AGN.exe permette modification agn par dos et modif sous notebook

                   
         bool wrong = false;
         // Each missing name is appended on its own line, so several missing files are reported
         // together in a single message.
         if (System.IO.File.Exists(appPath + @"\agn2txt.exe") == false)
            {
                stg = stg + "agn2txt.exe\r\n";
                wrong = true;
            }
         if (System.IO.File.Exists(appPath + @"\txt2agn.exe") == false)
            {
                stg = stg + "txt2agn.exe\r\n";
                wrong = true;
            }
         if (System.IO.File.Exists(appPath + @"\ObjectModel3D.dll") == false)
            {                
                stg = stg + "ObjectModel3D.dll\r\n";
                wrong = true;
            }
         if (System.IO.File.Exists(appPath + @"\Autogen.dll") == false)
            {
                stg = stg + "Autogen.dll\r\n";
                wrong = true;
            }
         if (System.IO.File.Exists(appPath + @"\ValneRen.ini") == false)
            {
                stg = stg + "ValneRen.ini\r\n";
                wrong = true;
            }
         // ValneRen.ini is part of this check, so a first run without an ini, where Load skipped
         // Chargeconfig, is reported here and the form closes.
         if (wrong ==true)
            {
                string stg2 = "Attention les fichiers suivant sont manquant:\r\n" +
                              stg +
                              "Réinstaller le programme en veillant bien qu'il se trouve dans le dossier de scenproc !";
                System.Windows.Forms.MessageBox.Show(stg2); 
                Close();

            }  
            
    }


  
    /// <summary>
    /// Refreshes the three folder titles and counts, and can be called at any time; listNomfichiers
    /// returns an empty list for a missing folder, so counts then read 0.
    /// </summary>
    private void Aff_status()
	{
        // Affiche le status des repertoires dalles            
        lbl_titre1.Text = "Dossier:  " + rep_dalle1;
        lbl_titre2.Text = "Dossier:  " + rep_dalle2;
        lbl_titre3.Text = "Combiner les fichiers dans le dossier: " + rep_merge;


        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        liste = listNomfichiers(appPath + @"\" + rep_dalle1, "*.agn");        
        lbl_status_rep1.Text = "Contient: " + liste.Count.ToString() + " fichiers AGN";

        System.Collections.Generic.List<string> liste2 = new System.Collections.Generic.List<string>();
        liste2 = listNomfichiers(appPath + @"\" + rep_dalle2, "*.agn");
        lbl_status_rep2.Text = "Contient: " + liste2.Count.ToString() + " fichiers AGN";
        
        // Names are compared exactly and case-sensitively. For example, group 1 {a.agn, b.agn} and
        // group 2 {b.agn, c.agn} give 1 file in common.
        int compteur=0;
        foreach (string val in liste)
        {
            if (liste2.Contains(val)){ compteur++; }
        }
		lbl_status_repcommun.Text = " Les deux repertoires ont en commun: " + compteur.ToString() + " fichiers AGN";

        // mise a jour du statut de l'importation
        System.Collections.Generic.List<string> liste3 = new System.Collections.Generic.List<string>();
		// The import count compares group 1 against the import folder, which is the same set of
		// names btn_importer_Click copies.
		liste3 = listNomfichiers(folderBrowserDialog_grab.SelectedPath, "*.agn");
		
        int compteur2 = 0;
        foreach (string val in liste)
        {
            if (liste3.Contains(val)){ compteur2++; }
        }
        lbl_status_imp.Text = " contient: " + compteur2.ToString() + " fichiers identique au dossier "+ rep_dalle1;

        
	}


    /// <summary>
    /// Converts each .agn in the folder to text by capturing the standard output of agn2txt.exe and
    /// saving it as a .txt of the same base name in the txt subfolder.
    /// </summary>
    private void Agn2txt(string repertoire)
    {
        //Lecture du chemin du répertoire traité
        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        liste = listfichiers(appPath + @"\" + repertoire, "*.agn");

        int nb_fichier_traites = 0;
        //conversion de tous les fichiers agn en txt pour traitement et fusion        
        toolStripProgressBar2.Value = 0;
        toolStripProgressBar2.Maximum = liste.Count;
        // An exception stops the whole loop. The remaining files are skipped, and the status line
        // still reports the count reached so far.
        try
        {
            foreach (string Fichier in liste)
            {
                toolStripProgressBar2.Value += 1;

                System.IO.FileInfo Fs = new System.IO.FileInfo(Fichier);
                string nom_Fichier = Fs.Name;
                // The last four characters (".agn") are dropped, so "tile.agn" becomes "tile" and
                // the output is "tile.txt".
                string nom_raccourci = nom_Fichier.Substring(0, nom_Fichier.Length - 4);

                System.Diagnostics.Process maProcess = new System.Diagnostics.Process();
                maProcess.StartInfo.FileName = @"agn2txt.exe";
                // The tool receives the folder name plus file name, a path relative to the current
                // directory, so this expects the program to run with appPath as its working
                // directory.
                maProcess.StartInfo.Arguments = "\"" + repertoire + @"\" + nom_Fichier + "\"";
                maProcess.StartInfo.RedirectStandardOutput = true;
                maProcess.StartInfo.UseShellExecute = false;
                maProcess.Start();
                // The output is read to the end before WaitForExit, so the process cannot stall on
                // a full output buffer while this method waits for it.
                string Stg_a_trier = maProcess.StandardOutput.ReadToEnd();
                maProcess.WaitForExit();
                maProcess.Close();
                System.IO.File.WriteAllText(appPath + @"\" + repertoire + @"\txt\" + nom_raccourci + @".txt",Stg_a_trier);

                nb_fichier_traites += 1;
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }      
            textBox_status.Text = textBox_status.Text + "AGN -> TXT: Dans le repertoire: " + repertoire + ", nombre de Fichiers traités: " + nb_fichier_traites.ToString() + "\r\n";          
    }

    /// <summary>
    /// Runs txt2agn.exe once per .txt in the source txt subfolder, passing the file and the
    /// destination folder, and waits for each run before starting the next.
    /// </summary>
    private void txt2AGN(string repertoire_source, string repertoire_dest)
    {
        //Lecture du chemin du répertoire traité
        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        liste = listfichiers(appPath + @"\" + repertoire_source + @"\txt", "*.txt");

        int nb_fichier_traites = 0;
        //conversion de tous les fichiers txt en agn pour traitement        
        toolStripStatusLabel2.Text = "Conversion fichiers txt en AGN...";
        toolStripProgressBar2.Maximum = liste.Count;
        toolStripProgressBar2.Value = 0;
        try
        {
            foreach (string Fichier in liste)
            {
                toolStripProgressBar2.Value += 1;

                System.IO.FileInfo Fs = new System.IO.FileInfo(Fichier);
                string nom_Fichier = Fs.Name;

                System.Diagnostics.Process maProcess = new System.Diagnostics.Process();
                maProcess.StartInfo.FileName = @"txt2agn.exe";
                // Both paths are relative to the current directory; with destination "merge" the
                // .agn files land beside the merge txt subfolder.
                maProcess.StartInfo.Arguments = "\"" + repertoire_source + @"\txt\" + nom_Fichier + "\" \"" + repertoire_dest + "\"";
                maProcess.StartInfo.RedirectStandardOutput = false;
                // Output is not captured, so shell execution is allowed here, unlike in Agn2txt
                // where redirection requires it to be off.
                maProcess.StartInfo.UseShellExecute = true;
                maProcess.Start();
                maProcess.WaitForExit();
                maProcess.Close();

                nb_fichier_traites += 1;
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }


        textBox_status.Text = textBox_status.Text + "TXT -> AGN: Dans le repertoire: " + repertoire_source + ", nombre de Fichiers traités: " + nb_fichier_traites.ToString() + "\r\n";
        toolStripStatusLabel2.Text = "";
        toolStripProgressBar2.Value = 0;

    }

    

    /// <summary>
    /// Runs AgnDump.exe on each .agn by full path. Where the dump is written depends on the tool,
    /// and this method only counts the runs.
    /// </summary>
    private void Agn2xml(string repertoire)
    {
        //Lecture du chemin du répertoire traité
        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        liste = listfichiers(appPath + @"\" + repertoire, "*.agn");

        int nb_fichier_traites = 0;
        //conversion de tous les fichiers agn en xml        

        toolStripProgressBar2.Value = 0;
        toolStripProgressBar2.Maximum = liste.Count;
        try
        {
            foreach (string Fichier in liste)
            {
                toolStripProgressBar2.Value += 1;

                System.Diagnostics.Process maProcess = new System.Diagnostics.Process();
                maProcess.StartInfo.FileName = @"AgnDump.exe";
                maProcess.StartInfo.Arguments = "\"" + Fichier + "\"";
                maProcess.StartInfo.RedirectStandardOutput = false;
                maProcess.StartInfo.UseShellExecute = false;
                maProcess.Start();
                maProcess.WaitForExit();
                maProcess.Close();

                
                nb_fichier_traites += 1;
            }
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }

        textBox_status.Text = textBox_status.Text + "AGN -> XML: Dans le repertoire: " + repertoire + ", nombre de Fichiers traités: " + nb_fichier_traites.ToString() + "\r\n";
    }

    /// <summary>
    /// Single-file dump used by AGN2xml2txt_auto, which then reads the .xml of the same base name
    /// from the folder of the .agn. Errors are shown in a message box and not passed on.
    /// </summary>
    private void file_Agn2xml(string chem_fichier)
    {
        try
        {
            System.Diagnostics.Process maProcess = new System.Diagnostics.Process();
            maProcess.StartInfo.FileName = @"AgnDump.exe";
            maProcess.StartInfo.Arguments = "\"" + chem_fichier + "\"";
            maProcess.StartInfo.RedirectStandardOutput = false;
            maProcess.StartInfo.UseShellExecute = false;
            maProcess.Start();
            maProcess.WaitForExit();
            maProcess.Close();
            maProcess.Dispose();
        }
        catch (Exception ex)
        {
            System.Windows.Forms.MessageBox.Show(ex.ToString());
        }
    }

    /// <summary>
    /// Maps a group's two checkboxes to the record type to extract: 1 for buildings only, 2 for
    /// vegetation only, 0 for both. A group number other than 1 or 2 also gives -1, which no record
    /// type matches in grabAGNLine.
    /// </summary>
    private int test_chkB_type(int groupe_dalle)
    {
        int type_a_integrer = -1; // aucun type coché: rien à intégrer
        

        if (groupe_dalle == 1) //tester le groupe de dalle1
        {
            if (chkB_build1.Checked == true && chkB_veget1.Checked == false) { type_a_integrer = 1; }  //building
            if (chkB_build1.Checked == false && chkB_veget1.Checked == true) { type_a_integrer = 2; }  //vegetation
            if (chkB_build1.Checked == true && chkB_veget1.Checked == true) { type_a_integrer = 0; }  //building + vegetation
        }
        if (groupe_dalle == 2) //tester le groupe de dalle2
        {
            if (chkB_build2.Checked == true && chkB_veget2.Checked == false) { type_a_integrer = 1; }  //building
            if (chkB_build2.Checked == false && chkB_veget2.Checked == true) { type_a_integrer = 2; }  //vegetation
            if (chkB_build2.Checked == true && chkB_veget2.Checked == true) { type_a_integrer = 0; }  //building + vegetation
        }

        return type_a_integrer;
    }

    /// <summary>
    /// Builds the merged text for one tile name that exists in both groups' txt folders. It writes
    /// a header, one building-height line, then the selected records of group 1 followed by those
    /// of group 2, into the merge txt folder.
    /// </summary>
    private void WriteMergedTXT(string num_dalle_AGN)
    {
        
        toolStripStatusLabel2.Text = "Creation du fichier combiné de la dalle " + num_dalle_AGN + " en cours...";
        System.Threading.Thread.Sleep(100);

        string repertoire_dalle1 = appPath + @"\" + rep_dalle1 + @"\txt\";
        string repertoire_dalle2 = appPath + @"\" + rep_dalle2 + @"\txt\";
        string repertoire_dalle3 = appPath + @"\" + rep_merge + @"\txt\";

        //<tester le type de polygone a intégrer dans les fichier agn//>
        int type_dalle1 = test_chkB_type(1);
        // Each group is filtered by its own checkboxes, so for example buildings can come from
        // group 1 and vegetation from group 2.
        int type_dalle2 = test_chkB_type(2);
        

        // enregistrer le fichier txt dans les chaines de caractères à combiner
        string full_stg_fs92 = fichier2string(num_dalle_AGN, repertoire_dalle1); // lecture des fichiers en chaine de caractères
        string full_stg_nfsx = fichier2string(num_dalle_AGN, repertoire_dalle2);
        string full_stg_2write = "";
        // With a group radio selected, that group's own AGNBuildingHeight line is copied; an empty
        // result, as for a file without that line, falls through to the imposed values below.
        if (rdB_Groupe1.Checked == true) { full_stg_2write = grabBuildingHeight(full_stg_fs92); } //recuperer les valeurs de la hauteur des buildings selon le premier groupe
        if (rdB_Groupe2.Checked == true) { full_stg_2write = grabBuildingHeight(full_stg_nfsx); } //recuperer les valeurs de la hauteur des buildings selon le deuxieme groupe

        if (rdB_imposer.Checked == true || full_stg_2write.Length == 0) // si oui ou non l'utilisateur souhaite on force le parametrage (si pas de parametre = probablement un fichier FS9), on force !
        { full_stg_2write = "AGNBuildingHeight " + _case1 + " " + _case2 + " " + _case3 + " " + _case4 + "\r\n"; } // imposition builgings height stg                                   

        string stg_1 = grabAGNLine(full_stg_fs92, type_dalle1); // lire dans la chaine les lignes concernés par le type à consideré
        string stg_2 = grabAGNLine(full_stg_nfsx, type_dalle2); // lire les lignes concernés dans le deuxieme groupe

        // The location is the file name minus its last six characters; for example "ABCDEFGH.txt",
        // 12 characters long, gives "ABCDEF".
        string full_stge = "Location " + num_dalle_AGN.Substring(0, (num_dalle_AGN.Length - 6)) + "\r\nVersion 1091777331\r\n" + full_stg_2write;


        // Group 1 records always come before group 2 records in the merged file.
        string full_stg_write = full_stge + stg_1 + stg_2;

        // The file keeps the tile's .txt name, so txt2AGN later converts it under the same base
        // name.
        System.IO.StreamWriter file = new System.IO.StreamWriter(repertoire_dalle3 + num_dalle_AGN);
        file.Write(full_stg_write);
        file.Close();
        file.Dispose();

        textBox_status.Text = textBox_status.Text + "fichiers txt combinés crées pour la dalle " + num_dalle_AGN.Substring(0, num_dalle_AGN.Length - 6) + "\r\n";
    }

    /// <summary>
    /// Returns the AGNBuildingHeight record up to the next "AGN" token, or to the end of the text,
    /// or "" when absent. For example, "AGNBuildingHeight 1 2 3 4\r\nAGNGeneric..." gives
    /// "AGNBuildingHeight 1 2 3 4\r\n".
    /// </summary>
    private string grabBuildingHeight(string Stg_aTrier)
    {
        string Stg_tampon = "";

        int first_index = Stg_aTrier.IndexOf("AGNBuildingHeight", 0);        
        int second_index = Stg_aTrier.IndexOf("AGN", first_index + 1); // +1: index valide même si le texte est vide ou sans AGNBuildingHeight
        if (second_index == -1) { second_index = Stg_aTrier.Length; } // derniere ligne AGN

        if (first_index != -1) // regarder si il y a des polygones relevés 
        {
            Stg_tampon = Stg_aTrier.Substring(first_index, (second_index - first_index)); // prendre uniquement les lignes utiles concernant les donnée des Annotators
        }
        return Stg_tampon;
    }

    // <retourne la liste des chemins d'acces des fichiers du repertoire>		
	public System.Collections.Generic.List<string> listfichiers(string repertoire, string filtre)
	{
		// Returns full paths in the order Directory.GetFiles gives them; unlike listNomfichiers, a
		// missing folder makes GetFiles throw.
		System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
		
		string [] tbl_Directory = System.IO.Directory.GetFiles (repertoire, filtre);
		
		foreach (string a in tbl_Directory)
		{
                    liste.Add(a);
		}
        return liste;
	}
    // <retourne la liste des noms des fichiers du repertoire>		
	public System.Collections.Generic.List<string> listNomfichiers(string repertoire, string filtre)
    {
        // Returns bare file names (no folder), which is what the callers compare between folders
        // and join to other folder paths.
        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        if (System.IO.Directory.Exists(repertoire) == false) { return liste; } // dossier d'importation absent: aucun fichier

        string[] tbl_Directory = System.IO.Directory.GetFiles(repertoire, filtre);

        foreach (string a in tbl_Directory)
        {
            System.IO.FileInfo FileInfo = new System.IO.FileInfo(a);
            string Nom_fichier = FileInfo.Name;
            liste.Add(Nom_fichier);
        }
        return liste;
    }


    /// <summary>
    /// Replaces the first {...} span, braces included, with the current combo text. For example
    /// "AGNGenericBuilding {x} 1 2" becomes "AGNGenericBuilding " + text + " 1 2", so the combo
    /// text is inserted exactly as typed.
    /// </summary>
    private string replace_guid(string stgA_Trier, int type_ligne)
    {
        string stg_tampon = "";
        int _index = stgA_Trier.IndexOf("{", 0);
        int index2 = stgA_Trier.IndexOf("}", _index);
        string stg_guid = "";

        // Only types 1 and 2 pick a GUID; any other type replaces the span with an empty string.
        if (type_ligne == 2) { stg_guid = cbB_GUID_Vegetal.Text; }
        if (type_ligne == 1) { stg_guid = cbB_GUID_Building.Text; }

        stg_tampon = stgA_Trier.Substring(0, _index) + stg_guid + stgA_Trier.Substring(index2 + 1);
        return stg_tampon;
    }


    // <dans la chaine de caract, retourner les polygones spécifiés suivant le type>
    private string grabAGNLine(string Stg_aTrier, int type)
    {
        // Cuts the text into segments, each starting at one "AGN" token and running up to the next
        // one, so each segment is one record with its line break. Text before the first "AGN",
        // such as the Location and Version lines, is never included.
        string Stg_tampon = "";
        string Stg_traite = "";
        int index = 0;
        int index2 = 0;
        int compteur_lignes = 0;
        bool avance = false;
        int erreur_flag = 0;


        // Runs until the last segment is handled or no "AGN" remains.
        while (avance == false)
        {
            // This message text in the agn2txt output means the conversion failed, so nothing is
            // extracted and the status line reports an error.
            if (Stg_aTrier.IndexOf("is not a supported AGN file", 0) != -1)
            {
                Stg_tampon = "";
                erreur_flag = 1;
                break;
            }                     

            // index2 searches past the three letters of the current token, so the same "AGN" is
            // not found again and each segment has at least that length.
            index = Stg_aTrier.IndexOf("AGN", index);
            if (index == -1) { break; } // aucune ligne AGN
            index2 = Stg_aTrier.IndexOf("AGN", index + "AGN".Length);

            if ((index != -1) && (index2 != -1))
            {
                Stg_traite = Stg_aTrier.Substring(index, (index2 - index)); // (index2- index)
                int type_ligne = test_type(Stg_traite);
                // Type 0 accepts every segment except type 3. Because test_type classifies
                // "AGNBuildingHeight" as 3, the height record is never copied here, and
                // WriteMergedTXT adds its own.
                if ((type_ligne == type) || (type == 0 && type_ligne != 3))
                {
                    if ((chkB_util_param.Checked == true) && (chkB_Guid_Veget.Checked == true) && (type_ligne == 2)) { Stg_traite = replace_guid(Stg_traite, type_ligne); } // on remplace le guid par celui stocké en mémoire
                    if ((chkB_util_param.Checked == true) && (chkB_Guid_Build.Checked == true) && (type_ligne == 1)) { Stg_traite = replace_guid(Stg_traite, type_ligne); } // on remplace le guid par celui stocké en mémoire
                    Stg_tampon += Stg_traite;
                    compteur_lignes++;
                }
                Stg_traite = "";
            }

            // The last segment has no following token and runs to the end of the text; handling it
            // ends the loop.
            if ((index != -1) && (index2 == -1))
            {
                Stg_traite = Stg_aTrier.Substring(index, (Stg_aTrier.Length - index));
                int type_ligne = test_type(Stg_traite);
                if ((type_ligne == type) || (type == 0 && type_ligne != 3))
                {
                    if ((chkB_util_param.Checked == true) && (chkB_Guid_Veget.Checked == true) && (type_ligne == 2)) { Stg_traite = replace_guid(Stg_traite, type_ligne); } // on remplace le guid par celui stocké en mémoire
                    if ((chkB_util_param.Checked == true) && (chkB_Guid_Build.Checked == true) && (type_ligne == 1)) { Stg_traite = replace_guid(Stg_traite, type_ligne); } // on remplace le guid par celui stocké en mémoire
                    Stg_tampon += Stg_traite;
                    compteur_lignes++;
                }
                Stg_traite = "";
                avance = true;
            }

            // The next search starts at the token that ended the current segment.
            index = index2;
        }

        if (erreur_flag == 1)
        {
            textBox_status.Text = textBox_status.Text + "extraction données fichiers en cours... " + compteur_lignes.ToString() + " polygones de type " + type.ToString() + " Erreur fichier agn !\r\n";
        }
        else
        {
        textBox_status.Text = textBox_status.Text + "extraction données fichiers en cours... " + compteur_lignes.ToString() + " polygones de type " + type.ToString() + "\r\n";
        }

        return Stg_tampon;
    }



    // <tout simplement retourner le contenu d'un fichier sous forme de chaine de caractère>
    private string fichier2string(string NomDeFichier, string CheminFichier)
    {
        // Reads the whole file with Encoding.Default; the folder and name are joined with "//".
        string Stg_tampon = "";

        System.IO.StreamReader readFile = new System.IO.StreamReader (CheminFichier + "//"+ NomDeFichier,System.Text.Encoding.Default);
        Stg_tampon = readFile.ReadToEnd();
        readFile.Close ();
        readFile.Dispose();
        return Stg_tampon;
    }

    // <Fusionner deux string en un en supprimant tout ce qui est avant le deuxieme "AGN" 
    //sur le deuxieme string>
    private string MergeString(string stg_1, string stg2)
    {
        // Keeps stg2 only from its first "AGN" at or after position 3, which drops a record at the
        // very start. If stg2 is 3 characters or fewer, or no such token is found after position
        // 3, only stg_1 is returned.
        int index = 0;
        if (stg2.Length > 3) { index = stg2.IndexOf("AGN", 3) ; }                
        if (index > 3) { stg2 = stg2.Substring(index, stg2.Length - index); }
        else { stg2 = ""; } 

        return stg_1 + stg2;
    }

        // <retourne 1 si le string est en rapport avec Building, 2 si c'est Vegetation, 3 si desactivation, 0 si aucun>
    private int test_type(string stg_a_tester)
    {
        // Classification by substring position: "AGNGenericBuilding" has "Building" at 10 and
        // returns 1, "AGNRectangularVegetation" contains "Veget" and returns 2, and
        // "AGNBuildingHeight" has "Building" at exactly 3 and returns 3.
        int retour_ligne = 0;

        int valeur1 = stg_a_tester.IndexOf("Building", 0);
        int valeur2 = stg_a_tester.IndexOf("Veget", 0);        

        if ( valeur1> 0 ) { retour_ligne = 1; }
        // Vegetation is tested after Building, so a segment containing both words returns 2 unless
        // "Building" sits at position 3.
        if ( valeur2> 0 ) { retour_ligne = 2; }
        // A segment with neither word returns 0, which grabAGNLine keeps when it is asked for type
        // 0 (both boxes checked).
        if (valeur1 == 3) { retour_ligne = 3; } //deactivation polygone, agn valide

        return retour_ligne;
    }

    // <retourne 1 si true, 0 si false>
    private int testbool(bool bl_a_tester)
    {
        // Converts a checkbox state to the 1 or 0 that Chargeconfig parses back.
        int retour_ligne = 0;
        if (bl_a_tester) { retour_ligne = 1; }
        return retour_ligne;
    }


    /// <summary>
    /// Deletes only the top-level .txt files in the three txt subfolders; the .agn files and other
    /// files stay. A missing txt folder makes GetFiles throw.
    /// </summary>
    private void purgetxt()
    {
        // suppr les fichiers txt du repertoire:
        foreach (string chemin in System.IO.Directory.GetFiles(appPath + @"\" + rep_dalle1 + @"\txt", "*.txt", System.IO.SearchOption.TopDirectoryOnly))
        {
            System.IO.File.Delete(chemin);
        }
        foreach (string chemin in System.IO.Directory.GetFiles(appPath + @"\" + rep_dalle2 + @"\txt", "*.txt", System.IO.SearchOption.TopDirectoryOnly))
        {
            System.IO.File.Delete(chemin);
        }
        foreach (string chemin in System.IO.Directory.GetFiles(appPath + @"\" + rep_merge + @"\txt", "*.txt", System.IO.SearchOption.TopDirectoryOnly))
        {
            System.IO.File.Delete(chemin);
        }
        textBox_status.Text = textBox_status.Text + "Purge des dossiers de travail effectué \r\n";
    }


    /// <summary>
    /// Turns each &lt;FS9AutogenRect&gt; block into one AGNRectangularVegetation line with the
    /// given GUID, searching the tags in sequence from the current position.
    /// </summary>
    private string Convert_FS9_AGN(string StgAtrier, string _Guid)
    {
        string retour = "";
        int index_start = 0;
        int index_end = 0;

        index_start = StgAtrier.IndexOf("<FS9AutogenRect>", index_start);

        while (index_start != -1)
        {
            // The +3 and +7 skip the opening tags "<X>", "<Y>" (3 characters) and "<Width>",
            // "<Depth>" (7 characters), so the substring is only the value.
            index_start = StgAtrier.IndexOf("<X>", index_start) + 3;
            index_end = StgAtrier.IndexOf("</X>", index_start);
            string X = StgAtrier.Substring(index_start, (index_end - index_start)); // extraction X

            index_start = StgAtrier.IndexOf("<Y>", index_start) + 3;
            index_end = StgAtrier.IndexOf("</Y>", index_start);
            string Y = StgAtrier.Substring(index_start, (index_end - index_start)); // extraction Y

            index_start = StgAtrier.IndexOf("<Width>", index_start) + 7;
            index_end = StgAtrier.IndexOf("</Width>", index_start);
            string Width = StgAtrier.Substring(index_start, (index_end - index_start)); // extraction Width

            index_start = StgAtrier.IndexOf("<Depth>", index_start) + 7;
            index_end = StgAtrier.IndexOf("</Depth>", index_start);
            string Depth = StgAtrier.Substring(index_start, (index_end - index_start)); // extraction Depth


            // Y is written before X in this line.
            retour = retour + "AGNRectangularVegetation " + _Guid + " " + Y + " " + X + " " + Width + " " + Depth + "\r\n";
            index_start = StgAtrier.IndexOf("<FS9AutogenRect>", index_start);
        }
        return retour;
    }

    // <retourne: 0 si fichier fs9, 1 si fichier Annotator fs9, 2 si fichier FSX>
    private int Test_AGN_FSX(string chem_fichier)
    {
        // Classifies a converted .txt: 0 when its first line holds the unsupported-file message, 1
        // when the rest contains "AGNRectangularVegetationFS9", otherwise 2.
        int retour = 2;
        int index_start;

        System.IO.StreamReader Rdr_cfg = new System.IO.StreamReader(chem_fichier,System.Text.Encoding.Default);
        // For an empty file ReadLine gives null, so "" is used, and the result falls through to 2.
        string stgImported = Rdr_cfg.ReadLine() ?? ""; // texte vide: pas de premiere ligne
        index_start = stgImported.IndexOf("is not a supported AGN file", 0);
        if (index_start != -1)
        {
            retour = 0;
            Rdr_cfg.Close();
            Rdr_cfg.Dispose();
            return retour;
        }

        // Only the lines after the first are searched for the FS9 marker.
        stgImported = Rdr_cfg.ReadToEnd();

        index_start = stgImported.IndexOf("AGNRectangularVegetationFS9", 0);
        if (index_start != -1) { retour = 1; }

        Rdr_cfg.Close();
        Rdr_cfg.Dispose();

        return retour;
    }

    /// <summary>
    /// In impose mode, rewrites the first AGNBuildingHeight line of every .txt in the folder's txt
    /// subfolder with the four typed values; files without such a line are left as they are.
    /// </summary>
    private void Replace_buildingHeight_si_mode_manuel(string rep_dalle)
    {

        if (rdB_imposer.Checked == true)
        {
            string repertoire_dalle2 = appPath + @"\" + rep_dalle + @"\txt\";
           
            // ouverture de tous les fichier, lecture des AGNBuildingHeight, remplacement par les valeurs indiquées dans les cases
            System.Collections.Generic.List<string> liste2 = new System.Collections.Generic.List<string>();
            liste2 = listNomfichiers(repertoire_dalle2, "*.txt");

            textBox_status.Text = textBox_status.Text + " parametrage forcé des AGNBuildingHeight...\r\n";
            this.Refresh();

            foreach (string valeur in liste2)
            {
                string stg_a_trier = fichier2string(valeur, repertoire_dalle2);
                // Only the first occurrence in each file is replaced.
                int index = stg_a_trier.IndexOf("AGNBuildingHeight", 0);
                if (index == -1) { continue; } // pas de AGNBuildingHeight à remplacer
                int index2 = stg_a_trier.IndexOf("\r\n", index);
                string Stg_tampon = "AGNBuildingHeight " + _case1 + " " + _case2 + " " + _case3 + " " + _case4 + "\r\n";
                // Removes from the token through its "\r\n" (+2 characters). For example
                // "AGNBuildingHeight 1 2 3 4\r\n" is removed whole, and the new line is inserted
                // at the same spot.
                stg_a_trier = stg_a_trier.Remove(index, (index2 - index) + 2);
                stg_a_trier = stg_a_trier.Insert(index, Stg_tampon);
                System.IO.StreamWriter file = new System.IO.StreamWriter( repertoire_dalle2 + valeur);
                file.Write(stg_a_trier);
                file.Close();
                file.Dispose();
            }
        }
    }




    /// <summary>
    /// For each .txt in the group's txt subfolder, the file is classified with Test_AGN_FSX. Type 0
    /// or 1 files have their .txt deleted, their .agn dumped to XML, and the .txt rebuilt from the
    /// XML; type 2 files are left as they are. The .txt files must already exist, so Agn2txt runs
    /// first.
    /// </summary>
    private void AGN2xml2txt_auto(string _repertoire, int groupe_dalle)
    {
        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();

        int ss_ann = 0;
        int ann = 0;
        int fsx = 0;

        // The combo texts are read once, so every rebuilt file in this pass uses the same GUIDs.
        string _guid1 = cbB_GUID_Vegetal.Text;
        string _guid2 = cbB_GUID_Building.Text;
        string _guid3 = cbB_GUID_RowHouse.Text;

        int types = 0;
        types = test_chkB_type(groupe_dalle);

        liste = listNomfichiers(appPath + @"\" + _repertoire + @"\txt", "*.txt"); // attention les repertoires d'entrée doivent contenir 2 dossier les fichiers agn et les fichiers txt

        foreach (string fichier in liste)
        {
            string chemin_entier_txt = appPath + @"\" + _repertoire + @"\txt\" + fichier ; // chemin = repertiore + fichier
            // "tile.txt" minus three characters gives "tile.", and adding "agn" or "xml" gives the
            // companion file names in the group folder.
            string chemin_entier_agn = appPath + @"\" + _repertoire + @"\" + fichier.Substring(0, (fichier.Length - 3)) + @"agn"; // chemin pour convertir fichier
            string repertoire = appPath + @"\" + _repertoire + @"\";  // repertoire
            string xml_file = fichier.Substring(0, (fichier.Length - 3)) + @"xml";
            int test2 = 0;
            test2 = Test_AGN_FSX(chemin_entier_txt);

            if (test2 == 0) // fichier fs9 -> conversion AGenT
            { 
                // suppr le txt et le remplacer après la conversion.
                System.IO.File.Delete(chemin_entier_txt);
                // The 500 ms pause comes after the dump and before the XML is read back by name.
                file_Agn2xml(chemin_entier_agn); System.Threading.Thread.Sleep(500);
                xml2txt_AgenT(xml_file, repertoire, types, _guid1, _guid2, _guid3); ss_ann++;
            }
            if (test2 == 1) // fichier Annotator fs9 -> conversion Annotator
            {
                // suppr le txt et le remplacer après la conversion.
                System.IO.File.Delete(chemin_entier_txt);
                file_Agn2xml(chemin_entier_agn); System.Threading.Thread.Sleep(500);
                xml2txt_Annotator(xml_file, repertoire, types, _guid1, _guid2, _guid3); ann++;
            }
            if (test2 == 2) // fichier fsx -> rien on avance
            {
                fsx++;
            }
        }
        textBox_status.Text = textBox_status.Text + "Dossier " + groupe_dalle + ": dalles en cours de conversions:\r\n- " + ss_ann.ToString() + " dalles FS9 de type AgenT\r\n"
                                                                    + "- " + ann.ToString() + " dalles FS9 de type Annotator\r\n"
                                                                    + "- " + fsx + " dalles FSX\r\n";
        this.Refresh();
    }

    /// <summary>
    /// Rebuilds a .txt from a dumped XML by searching the whole document for &lt;FS9AutogenRect&gt;
    /// elements (vegetation) and &lt;Building&gt; elements, each emitted as one record line with
    /// the given GUIDs.
    /// </summary>
    private void xml2txt_Annotator(string nom_de_fichier, string _repertoire, int type_a_integrer, string GUID_vegetation, string GUID_building, string GUID_RowHouse)
    {
        // "tile.xml" becomes "tile.txt", written into the txt subfolder; the location drops six
        // characters from the XML name, like WriteMergedTXT does for .txt names.
        string nom_fichier_txt = nom_de_fichier.Substring(0, (nom_de_fichier.Length - 3)) + @"txt"; // chemin = repertiore + fichier                
        string location = nom_de_fichier.Substring(0, (nom_de_fichier.Length - 6));
        System.Collections.Generic.List<index_balise> liste_vegetation = new System.Collections.Generic.List<index_balise>();
        System.Collections.Generic.List<index_balise> liste_building = new System.Collections.Generic.List<index_balise>();

        string stg_entier;        
        string stg_Vegetation = "";
        string stg_Building = "";

        stg_entier = fichier2string(nom_de_fichier, _repertoire);
        //on recupere les fichirers Vegetation
        if (type_a_integrer == 0 || type_a_integrer == 2)
        {
            // Type 0 or 2 collects vegetation and type 0 or 1 collects buildings, so with type -1
            // both lists stay empty and the file gets only the header lines.
            liste_vegetation = list_balises(stg_entier, "FS9AutogenRect");
        }
        //on recupere les fichirers Building
        if (type_a_integrer == 0 || type_a_integrer == 1)
        {
            liste_building = list_balises(stg_entier, "Building");
        }

        if (liste_vegetation.Count > 0)
        {
            foreach (index_balise element in liste_vegetation)
            {
                string stg_Tampon = xml_index2string(stg_entier, element.index_debut, element.index_fin);
                string X = xml_balise2string(stg_Tampon, "X");
                string Y = xml_balise2string(stg_Tampon, "Y");
                string Width = xml_balise2string(stg_Tampon, "Width");
                string Depth = xml_balise2string(stg_Tampon, "Depth");

                // The values are taken as the first matching tag inside each element and written
                // in X, Y, Width, Depth order.
                stg_Vegetation = stg_Vegetation + "AGNRectangularVegetation " + GUID_vegetation + " " + X + " " + Y + " " + Width + " " + Depth + "\r\n";
            }
        }
        if (liste_building.Count > 0)
        {
            foreach (index_balise element in liste_building)
            {
                string stg_Tampon = xml_index2string(stg_entier, element.index_debut, element.index_fin);
                string anchor = xml_balise2string(stg_Tampon, "Anchor");
                string anc_X = xml_balise2string(anchor, "X");
                string anc_Y = xml_balise2string(anchor, "Y");
                string normal = xml_balise2string(stg_Tampon, "Normal");
                string nor_X = xml_balise2string(normal, "X");
                string nor_Y = xml_balise2string(normal, "Y");
                string Width = xml_balise2string(stg_Tampon, "Width");
                string Depth = xml_balise2string(stg_Tampon, "Depth");

                // Anchor and Normal are extracted first, so their X and Y come from inside those
                // sub-elements rather than from the element's first X.
                stg_Building = stg_Building + "AGNGenericBuilding " + GUID_building + " " + anc_X + " " + anc_Y + " " + nor_X + " " + nor_Y + " " + Width + " " + Depth + "\r\n";
            }
        }
        
                        // insertion des balises
                        string full_stg_write = "";
                        // The header always uses the typed heights, whatever the radio choice.
                        string AGNBuildingHeight = "AGNBuildingHeight " + _case1 + " " + _case2 + " " + _case3 + " " + _case4 + "\r\n";
                        full_stg_write = "Location " + location + "\r\nVersion 1091777331\r\n" + AGNBuildingHeight;
                        full_stg_write = full_stg_write + stg_Building + stg_Vegetation;






        System.IO.StreamWriter file = new System.IO.StreamWriter( _repertoire + @"\txt\" + nom_fichier_txt);
        file.Write(full_stg_write);
        file.Close();
        file.Dispose();
    }

    /// <summary>
    /// Same rebuild as xml2txt_Annotator, but elements are searched only inside the
    /// &lt;vegetationList&gt; and &lt;BuildingList&gt; sections, and the field order differs.
    /// </summary>
    private void xml2txt_AgenT(string nom_de_fichier, string _repertoire, int type_a_integrer, string GUID_vegetation, string GUID_building, string GUID_RowHouse)
    {
        string nom_fichier_txt = nom_de_fichier.Substring(0, (nom_de_fichier.Length - 3)) + @"txt"; // chemin = repertiore + fichier                
        string location = nom_de_fichier.Substring(0, (nom_de_fichier.Length - 6));
        System.Collections.Generic.List<index_balise> liste_vegetation = new System.Collections.Generic.List<index_balise>();
        System.Collections.Generic.List<index_balise> liste_building = new System.Collections.Generic.List<index_balise>();

        string stg_balise_Vegetation = "";
        string stg_balise_Building = "";
        string stg_entier;
        string stg_Vegetation = "";
        string stg_Building = "";

        stg_entier = fichier2string(nom_de_fichier, _repertoire);
        //on recupere les fichirers Vegetation
        if (type_a_integrer == 0 || type_a_integrer == 2)
        {
            // The search is for "<vegetation>" with its closing bracket, so it does not match the
            // "<vegetationList>" tag itself.
            stg_balise_Vegetation = xml_balise2string(stg_entier, "vegetationList");
            liste_vegetation = list_balises(stg_balise_Vegetation, "vegetation");
        }
        //on recupere les fichirers Building
        if (type_a_integrer == 0 || type_a_integrer == 1)
        {
            stg_balise_Building = xml_balise2string(stg_entier, "BuildingList");
            liste_building = list_balises(stg_balise_Building, "Building");
        }

        if (liste_vegetation.Count > 0)
        {
            foreach (index_balise element in liste_vegetation)
            {
                // The offsets from list_balises refer to the section string, so the substring is
                // taken from that section and not from the whole document.
                string stg_Tampon = xml_index2string(stg_balise_Vegetation, element.index_debut, element.index_fin);
                string X = xml_balise2string(stg_Tampon, "X");
                string Y = xml_balise2string(stg_Tampon, "Y");
                string Width = xml_balise2string(stg_Tampon, "Width");
                string Depth = xml_balise2string(stg_Tampon, "Depth");

                // Y precedes X here, unlike the Annotator variant.
                stg_Vegetation = stg_Vegetation + "AGNRectangularVegetation " + GUID_vegetation + " " + Y + " " + X + " " + Width + " " + Depth + "\r\n";
            }
        }
        if (liste_building.Count > 0)
        {
            foreach (index_balise element in liste_building)
            {
                string stg_Tampon = xml_index2string(stg_balise_Building, element.index_debut, element.index_fin);
                string anchor = xml_balise2string(stg_Tampon, "Anchor");
                string anc_X = xml_balise2string(anchor, "X");
                string anc_Y = xml_balise2string(anchor, "Y");
                string normal = xml_balise2string(stg_Tampon, "Normal");
                string nor_X = xml_balise2string(normal, "X");
                string nor_Y = xml_balise2string(normal, "Y");
                string Width = xml_balise2string(stg_Tampon, "Width");
                string Depth = xml_balise2string(stg_Tampon, "Depth");

                // The fields are written in reverse: Depth, Width, normal Y, normal X, anchor Y,
                // anchor X.
                stg_Building = stg_Building + "AGNGenericBuilding " + GUID_building + " " + Depth + " " + Width + " " + nor_Y + " " + nor_X +" " + anc_Y +" " + anc_X + "\r\n" ;
            }
        }
        
                        // insertion des balises
                        string full_stg_write = "";
                        string AGNBuildingHeight = "AGNBuildingHeight " + _case1 + " " + _case2 + " " + _case3 + " " + _case4 + "\r\n";
                        full_stg_write = "Location " + location + "\r\nVersion 1091777331\r\n" + AGNBuildingHeight;
                        full_stg_write = full_stg_write + stg_Building + stg_Vegetation;






        System.IO.StreamWriter file = new System.IO.StreamWriter( _repertoire + @"\txt\" + nom_fichier_txt);
        file.Write(full_stg_write);
        file.Close();
        file.Dispose();
    }
    //***************************Events*******************************

    private void btn_agn2txt_Click(object sender, EventArgs e)
    {
        // Converts both groups to text; the designer creates this button hidden, so it only runs
        // if made visible.
        toolStripStatusLabel2.Text = "conversion du dossier " + rep_dalle1 + " en cours...";
        Agn2txt(rep_dalle1);
        toolStripStatusLabel2.Text = "conversion du dossier " + rep_dalle2 + " en cours...";
        Agn2txt(rep_dalle2);
        toolStripStatusLabel2.Text = "";
    }

    /// <summary>
    /// Copies into the group 2 folder, overwriting, every .agn in the import folder whose name also
    /// exists in group 1. The source is path_addon; the text box only displays it.
    /// </summary>
    private void btn_importer_Click(object sender, EventArgs e)
    {
        toolStripStatusLabel2.Text = " importation en cours...";

        string repertoire_source = path_addon;
        string repertoire_dest = appPath + @"\" + rep_dalle2;

        System.Collections.Generic.List<string> liste1 = new System.Collections.Generic.List<string>();
        liste1 = listNomfichiers(appPath + @"\" + rep_dalle1, "*.agn");

        System.Collections.Generic.List<string> liste2 = new System.Collections.Generic.List<string>();
        liste2 = listNomfichiers(repertoire_source, "*.agn");

        // The maximum is the group 1 count and the bar steps only on copies, so it never exceeds
        // that maximum.
        toolStripProgressBar2.Maximum = liste1.Count;
        toolStripProgressBar2.Value = 0;
            foreach (string val in liste1)
            {
                if (liste2.Contains(val))
                {
                    toolStripProgressBar2.Value += 1;
                    System.IO.File.Copy(repertoire_source + @"\" + val, repertoire_dest + @"\" + val, true);
                    System.Threading.Thread.Sleep(100);
                }
            }
        toolStripStatusLabel2.Text = "";
        toolStripProgressBar2.Value = 0;
        
        // Recounts so the labels show the copied files.
        Aff_status();
    }

    /// <summary>
    /// Converts group 1 on its own: text conversion, FS9 rewriting, optional height imposing, then
    /// back to .agn in the new_agn subfolder. The steps must run in this order because each one
    /// works on the .txt files the previous one produced.
    /// </summary>
    private void btn_FS92FSX_Click(object sender, EventArgs e)
    {
        Agn2txt(rep_dalle1);
        AGN2xml2txt_auto(rep_dalle1, 1);        
		Replace_buildingHeight_si_mode_manuel(rep_dalle1);
        // The destination is relative to appPath and created if missing, so txt2AGN has a folder
        // to write into.
        string rep_dalle3 = rep_dalle1 + @"\new_agn";
        if (System.IO.Directory.Exists(appPath + @"\" + rep_dalle3) == false) { System.IO.Directory.CreateDirectory(appPath + @"\" + rep_dalle3);}
        txt2AGN(rep_dalle1, rep_dalle3);
    }

    /// <summary>
    /// Full merge: optional purge, text conversion of both groups, FS9 rewriting, per-tile merge,
    /// then conversion of the merge folder back to .agn.
    /// </summary>
    private void btn_combine_Click(object sender, EventArgs e)
    {
       
        // Without the purge, .txt files left from earlier runs stay in the txt folders and are
        // merged or converted again with the new ones.
        if (chkB_purge.Checked == true)
        {
            toolStripStatusLabel2.Text = "purge des dossiers de travail...";
            purgetxt();
        }

        toolStripStatusLabel2.Text = "conversion du dossier " + rep_dalle1 + " en cours...";
        Agn2txt(rep_dalle1);
        toolStripStatusLabel2.Text = "conversion du dossier " + rep_dalle2 + " en cours...";
        Agn2txt(rep_dalle2);
        System.Threading.Thread.Sleep(200);
        toolStripStatusLabel2.Text = "";

        // Each group is rewritten with its own checkbox selection, passed through the group
        // number.
        AGN2xml2txt_auto(rep_dalle1, 1);
        AGN2xml2txt_auto(rep_dalle2, 2);



        string repertoire_dalle1 = appPath + @"\" + rep_dalle1 + @"\txt\";
        string repertoire_dalle2 = appPath + @"\" + rep_dalle2 + @"\txt\";

        System.Collections.Generic.List<string> liste = new System.Collections.Generic.List<string>();
        int compteur = 0;
        int compteur2 = 0;
        liste = listNomfichiers(repertoire_dalle1, "*.txt");

        toolStripStatusLabel2.Text = "Combinaison des fichiers en cours...";
        toolStripProgressBar2.Maximum = liste.Count;
        toolStripProgressBar2.Value = 0;

        this.Refresh();

        // Only group 1 names drive the loop. A name missing from group 2 is counted as not
        // processed, and names found only in group 2 are ignored.
        foreach (string valeur in liste)
        {
            if (System.IO.File.Exists(repertoire_dalle2 + valeur))
            {
                toolStripProgressBar2.Value += 1;
                WriteMergedTXT(valeur);
                textBox_status.Text = textBox_status.Text + "Le fichier combiné " + valeur + " à été crée.\r\n";
                compteur++;
                this.Refresh();
            }
            else { compteur2++; }
        }
        textBox_status.Text = textBox_status.Text + "Nombre de dalles combinés crées: " + compteur.ToString() + "\r\n";
        textBox_status.Text = textBox_status.Text + "Nombre de dalles non traitées: " + compteur2.ToString() + "\r\n";

        this.Refresh();

        toolStripStatusLabel2.Text = "conversion dossier " + rep_merge + " en cours...";
        this.Refresh();

        // Source and destination are both the merge folder, so the .agn files are written beside
        // its txt subfolder.
        txt2AGN(rep_merge, rep_merge);

        toolStripStatusLabel2.Text = "Opérations terminés";
        textBox_status.Text = textBox_status.Text + "Opérations terminés\r\n";

    }

    private void btn_import_folder_Click(object sender, EventArgs e)
    {
        System.Windows.Forms.DialogResult resultat = folderBrowserDialog_grab.ShowDialog();
        // Cancelling leaves path_addon and the labels unchanged.
        if (resultat == System.Windows.Forms.DialogResult.OK)
        {
            string repertoire = folderBrowserDialog_grab.SelectedPath;
            txtB_importpath.Text = repertoire;
            path_addon = folderBrowserDialog_grab.SelectedPath;
            Aff_status();
        }
    }

    private void btn_explore1_Click(object sender, EventArgs e)
    {
        // Hands the folder path to the shell, which opens it for browsing.
        System.Diagnostics.Process.Start(appPath + @"\" + rep_dalle1);
    }

    private void btn_explore2_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(appPath + @"\" + rep_dalle2);
    }

    private void btn_actualise1_Click(object sender, EventArgs e)
    {
        // Both refresh buttons recount all folders, not only their own group.
        Aff_status();
    }

    private void btn_actualise2_Click(object sender, EventArgs e)
    {
        Aff_status();
    }

    private void btn_explore3_Click(object sender, EventArgs e)
    {
        System.Diagnostics.Process.Start(appPath + @"\" + rep_merge);
    }


    private void btn_about_Click(object sender, EventArgs e)
    {
      // Opened modeless, so each click creates another window.
      System.Windows.Forms.Form frm_about = new Frm_about();
      frm_about.Show(); 
    }

    private void btnOption1_Click(object sender, EventArgs e)
    {
        // Toggles the width between 508 and 939 (508 + 431). The settings panels sit at x of 514
        // and beyond, so they are visible only in the wide state; any other width is left
        // unchanged.
        if (this.Width == 508) // écran simple
        {
            this.Width = 508+431;
        }
        else if  (this.Width == 508+431) // écran étendu
        { this.Width = 508; };
    }
    /// <summary>
    /// One handler serves all four boxes and identifies the box by sender, so _case values follow
    /// every keystroke and the next imposed height uses the current text.
    /// </summary>
    private void txtb_case_TextChanged(object sender, EventArgs e)
    {
        if (sender == txtb_case1) { _case1 = txtb_case1.Text; }
        if (sender == txtb_case2) { _case2 = txtb_case2.Text; }
        if (sender == txtb_case3) { _case3 = txtb_case3.Text; }
        if (sender == txtb_case4) { _case4 = txtb_case4.Text; }
    }
    /// <summary>
    /// Copies the four heights from an options object into the fields only; the text boxes keep
    /// their current text until something else sets them.
    /// </summary>
    private void New_option_added(options opt)
    {
        _case1 = opt.Building_case1; 
        _case2 = opt.Building_case2; 
        _case3 = opt.Building_case3; 
        _case4 = opt.Building_case4; 
    }
        //**************************************************************************************
        //                               XML parsing     
        //**************************************************************************************

    private string xml_balise2string(string stgAtrier, string balise)
    {
        // Returns the inner text of the first <tag>...</tag>, or "" when the opening tag is
        // absent. For "<X>12</X>" and "X", the opening tag is at 0, the closing tag at 5, the
        // value starts at 0 + 1 + 2 = 3, and the result is "12".
        int index_start = 0; int index_end = 0;
        string stg;

        index_start = stgAtrier.IndexOf("<" + balise + ">", index_start);          
        if (index_start == -1) { return ""; } // balise absente
        index_end = stgAtrier.IndexOf("</" + balise + ">", index_start);            
        index_start = index_start + balise.Length + 2;
        stg =stgAtrier.Substring(index_start, (index_end - index_start));

        return stg;
    }


        // <retourne un string contenant des balises trouvées entre les index de la chaine >
    private string xml_index2string(string stgAtrier, int index_debut, int index_fin)
    {
        // Start is inclusive and end exclusive; with index_fin at the closing tag, the result
        // holds the opening tag and content but not the closing tag.
        return stgAtrier.Substring(index_debut, (index_fin - index_debut));
    }

       // <retourne un index_balise contenant les adresses utiles de la balise a ce texte >
    private index_balise xml_balise2index(string stgAtrier, string balise,int index_recherche)
    {
        // Finds one element from index_recherche on: the start of its opening tag, the start of
        // its closing tag, and the start of the next opening tag after it, with -1 meaning none.
        index_balise index = new index_balise();
        string balise2 = balise;
        // A request for "Autogen2Objects" searches for the "Autogen2ObjectsGroup" tag instead.
        if (balise == "Autogen2Objects") { balise2 = balise + "Group"; } // cas particulier de la balise Autogen2Objects
        index.nom = balise2;
        index.index_debut = stgAtrier.IndexOf("<" + balise2 + ">", index_recherche);
        if (index.index_debut == -1) { index.index_next = -1; return index; } // aucun element
        index.index_fin = stgAtrier.IndexOf("</" + balise2 + ">", index.index_debut);
        index.index_next = stgAtrier.IndexOf("<" + balise2 + ">", index.index_fin);
        return index;
    }

    // <retourne un tableau possedant tous les index des balises debutant et finissant en occurence recherchée>
    private System.Collections.Generic.List<index_balise> list_balises(string stg_inter_balise, string balise)
    {
        // Collects every element with this tag in document order by calling xml_balise2index
        // repeatedly.
        int index_search = 0; 
        System.Collections.Generic.List<index_balise> liste = new System.Collections.Generic.List<index_balise>();
        index_balise index = new  index_balise();

        // The new index_balise starts with index_next at 0, so the loop always runs at least once.
        // With two elements, the first pass finds one with a next offset, the second finds the
        // other with next -1, and the loop stops; with none, the list stays empty.
        while (index.index_next != -1)
        {
            index = xml_balise2index(stg_inter_balise, balise, index_search);
            if (index.index_debut != -1) { liste.Add(index); }
            // Each search resumes at the previous closing tag, so elements are found in order and
            // none twice.
            index_search = index.index_fin;
        }
        return liste;
    }

    //<structure de données pour les balises fonctionne avec le liste_balises>
    public class index_balise
    {
        /// <summary>
        /// Tag name actually searched, including the Group suffix for the special case.
        /// </summary>
        public string nom { get; set; }
        public int index_debut { get; set; }
        /// <summary>
        /// Offset of the closing tag's '&lt;', so a substring up to it excludes the closing tag.
        /// </summary>
        public int index_fin { get; set; }
        public int index_next { get; set; }
    }

    /// <summary>
    /// The three radio handlers only record 0, 1 or 2 for SaveConfig; WriteMergedTXT reads the
    /// radio buttons' Checked state directly.
    /// </summary>
    private void rdB_imposer_CheckedChanged(object sender, EventArgs e)
    {
        int_rdB_buildings = 0;
    }

    private void rdB_Groupe1_CheckedChanged(object sender, EventArgs e)
    {
        int_rdB_buildings = 1;
    }

    private void rdB_Groupe2_CheckedChanged(object sender, EventArgs e)
    {
        int_rdB_buildings = 2;
    }

    private void cbB_GUID_Vegetal_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Enter drops the last history entry and puts the typed text first, so the list keeps its
        // length: [a, b, c] with "d" typed becomes [d, a, b], and SaveConfig stores the first
        // three.
        if (e.KeyChar == '\r')
        {
            cbB_GUID_Vegetal.Items.RemoveAt(cbB_GUID_Vegetal.Items.Count - 1);
            cbB_GUID_Vegetal.Items.Insert(0, cbB_GUID_Vegetal.Text);
        }
    }
    private void cbB_GUID_Building_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same history rotation for the building GUID list.
        if (e.KeyChar == '\r')
        {
            cbB_GUID_Building.Items.RemoveAt(cbB_GUID_Building.Items.Count - 1);
            cbB_GUID_Building.Items.Insert(0, cbB_GUID_Building.Text);
        }
            
    }
    private void cbB_GUID_RowHouse_KeyPress(object sender, KeyPressEventArgs e)
    {
        // Same history rotation for the row-house GUID list.
        if (e.KeyChar == '\r')
        {
            cbB_GUID_RowHouse.Items.RemoveAt(cbB_GUID_RowHouse.Items.Count - 1);
            cbB_GUID_RowHouse.Items.Insert(0, cbB_GUID_RowHouse.Text);
        }
    }
}

}
