using System;
namespace MigrationUtil
{
    partial class MigrationUtil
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
            this.btnMigration = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.lblTouchType3ORTouchType2path = new System.Windows.Forms.Label();
            this.lblMigrationPath = new System.Windows.Forms.Label();
            this.txtTouchTpe3Path = new System.Windows.Forms.TextBox();
            this.txtMigrationCommonDestinationPath = new System.Windows.Forms.TextBox();
            this.lbllocalapplicationdata = new System.Windows.Forms.Label();
            this.txtMigrationLocalDestinationPath = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtProgramName = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // btnMigration
            // 
            this.btnMigration.Location = new System.Drawing.Point(274, 205);
            this.btnMigration.Name = "btnMigration";
            this.btnMigration.Size = new System.Drawing.Size(75, 23);
            this.btnMigration.TabIndex = 1;
            this.btnMigration.Text = "Migrate";
            this.btnMigration.UseVisualStyleBackColor = true;
            this.btnMigration.Click += new System.EventHandler(this.btnMigration_Click);
            // 
            // btnclose
            // 
            this.btnclose.Location = new System.Drawing.Point(438, 205);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(75, 23);
            this.btnclose.TabIndex = 2;
            this.btnclose.Text = "Close";
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // lblTouchType3ORTouchType2path
            // 
            this.lblTouchType3ORTouchType2path.AutoSize = true;
            this.lblTouchType3ORTouchType2path.Location = new System.Drawing.Point(111, 46);
            this.lblTouchType3ORTouchType2path.Name = "lblTouchType3ORTouchType2path";
            this.lblTouchType3ORTouchType2path.Size = new System.Drawing.Size(245, 13);
            this.lblTouchType3ORTouchType2path.TabIndex = 3;
            this.lblTouchType3ORTouchType2path.Text = "TouchType3 OR TouchType2 program Location  :";
            // 
            // lblMigrationPath
            // 
            this.lblMigrationPath.AutoSize = true;
            this.lblMigrationPath.Location = new System.Drawing.Point(132, 118);
            this.lblMigrationPath.Name = "lblMigrationPath";
            this.lblMigrationPath.Size = new System.Drawing.Size(217, 13);
            this.lblMigrationPath.TabIndex = 4;
            this.lblMigrationPath.Text = "New folder location for account and Include:";
            // 
            // txtTouchTpe3Path
            // 
            this.txtTouchTpe3Path.Location = new System.Drawing.Point(360, 39);
            this.txtTouchTpe3Path.Name = "txtTouchTpe3Path";
            this.txtTouchTpe3Path.Size = new System.Drawing.Size(469, 20);
            this.txtTouchTpe3Path.TabIndex = 5;
            // 
            // txtMigrationCommonDestinationPath
            // 
            this.txtMigrationCommonDestinationPath.Location = new System.Drawing.Point(364, 115);
            this.txtMigrationCommonDestinationPath.Name = "txtMigrationCommonDestinationPath";
            this.txtMigrationCommonDestinationPath.ReadOnly = true;
            this.txtMigrationCommonDestinationPath.Size = new System.Drawing.Size(469, 20);
            this.txtMigrationCommonDestinationPath.TabIndex = 6;
            // 
            // lbllocalapplicationdata
            // 
            this.lbllocalapplicationdata.AutoSize = true;
            this.lbllocalapplicationdata.Location = new System.Drawing.Point(84, 166);
            this.lbllocalapplicationdata.Name = "lbllocalapplicationdata";
            this.lbllocalapplicationdata.Size = new System.Drawing.Size(264, 13);
            this.lbllocalapplicationdata.TabIndex = 7;
            this.lbllocalapplicationdata.Text = "New location for Persistance, Workspace, Program.ini:";
            // 
            // txtMigrationLocalDestinationPath
            // 
            this.txtMigrationLocalDestinationPath.Location = new System.Drawing.Point(367, 163);
            this.txtMigrationLocalDestinationPath.Name = "txtMigrationLocalDestinationPath";
            this.txtMigrationLocalDestinationPath.ReadOnly = true;
            this.txtMigrationLocalDestinationPath.Size = new System.Drawing.Size(469, 20);
            this.txtMigrationLocalDestinationPath.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(268, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 9;
            this.label1.Text = "Program name :";
            // 
            // txtProgramName
            // 
            this.txtProgramName.Location = new System.Drawing.Point(362, 82);
            this.txtProgramName.Name = "txtProgramName";
            this.txtProgramName.Size = new System.Drawing.Size(100, 20);
            this.txtProgramName.TabIndex = 10;
            // 
            // MigrationUtil
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(844, 240);
            this.Controls.Add(this.txtProgramName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtMigrationLocalDestinationPath);
            this.Controls.Add(this.lbllocalapplicationdata);
            this.Controls.Add(this.txtMigrationCommonDestinationPath);
            this.Controls.Add(this.txtTouchTpe3Path);
            this.Controls.Add(this.lblMigrationPath);
            this.Controls.Add(this.lblTouchType3ORTouchType2path);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnMigration);
            this.Name = "MigrationUtil";
            this.ShowIcon = false;
            this.Text = "TouchType3 to TouchType5 Migration Utility";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnMigration;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label lblTouchType3ORTouchType2path;
        private System.Windows.Forms.Label lblMigrationPath;
        private System.Windows.Forms.TextBox txtTouchTpe3Path;
        private System.Windows.Forms.TextBox txtMigrationCommonDestinationPath;
        private System.Windows.Forms.Label lbllocalapplicationdata;
        private System.Windows.Forms.TextBox txtMigrationLocalDestinationPath;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtProgramName;
    }
}
