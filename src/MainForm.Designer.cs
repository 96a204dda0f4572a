namespace EZCalibrate
{
    partial class MainForm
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
            this.lbTanks = new System.Windows.Forms.ListBox();
            this.lbTankTypes = new System.Windows.Forms.ListBox();
            this.btnCalibrate = new System.Windows.Forms.Button();
            this.lblTank = new System.Windows.Forms.Label();
            this.dgChart = new System.Windows.Forms.DataGridView();
            this.colLevel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolume = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDelta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgChart)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTanks
            // 
            this.lbTanks.Location = new System.Drawing.Point(12, 12);
            this.lbTanks.Name = "lbTanks";
            this.lbTanks.Size = new System.Drawing.Size(260, 160);
            this.lbTanks.TabIndex = 0;
            this.lbTanks.SelectedIndexChanged += new System.EventHandler(this.lbTanks_SelectedIndexChanged);
            // 
            // lbTankTypes
            // 
            this.lbTankTypes.Location = new System.Drawing.Point(12, 184);
            this.lbTankTypes.Name = "lbTankTypes";
            this.lbTankTypes.Size = new System.Drawing.Size(260, 212);
            this.lbTankTypes.TabIndex = 1;
            this.lbTankTypes.SelectedIndexChanged += new System.EventHandler(this.lbTankTypes_SelectedIndexChanged);
            // 
            // btnCalibrate
            // 
            this.btnCalibrate.Location = new System.Drawing.Point(12, 408);
            this.btnCalibrate.Name = "btnCalibrate";
            this.btnCalibrate.Size = new System.Drawing.Size(260, 30);
            this.btnCalibrate.TabIndex = 2;
            this.btnCalibrate.Text = "Calibrate";
            this.btnCalibrate.Click += new System.EventHandler(this.btnCalibrate_Click);
            // 
            // lblTank
            // 
            this.lblTank.AutoSize = true;
            this.lblTank.Location = new System.Drawing.Point(284, 12);
            this.lblTank.Name = "lblTank";
            this.lblTank.TabIndex = 3;
            // 
            // dgChart
            // 
            this.dgChart.AllowUserToAddRows = false;
            this.dgChart.AllowUserToDeleteRows = false;
            this.dgChart.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLevel,
            this.colVolume,
            this.colDelta});
            this.dgChart.Location = new System.Drawing.Point(284, 36);
            this.dgChart.Name = "dgChart";
            this.dgChart.ReadOnly = true;
            this.dgChart.Size = new System.Drawing.Size(388, 402);
            this.dgChart.TabIndex = 4;
            // 
            // colLevel
            // 
            this.colLevel.HeaderText = "Level";
            this.colLevel.Name = "colLevel";
            // 
            // colVolume
            // 
            this.colVolume.HeaderText = "Volume";
            this.colVolume.Name = "colVolume";
            // 
            // colDelta
            // 
            this.colDelta.HeaderText = "Delta";
            this.colDelta.Name = "colDelta";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 450);
            this.Controls.Add(this.dgChart);
            this.Controls.Add(this.lblTank);
            this.Controls.Add(this.btnCalibrate);
            this.Controls.Add(this.lbTankTypes);
            this.Controls.Add(this.lbTanks);
            this.Name = "MainForm";
            this.Text = "EZCalibrate";
            ((System.ComponentModel.ISupportInitialize)(this.dgChart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lbTanks;
        private System.Windows.Forms.ListBox lbTankTypes;
        private System.Windows.Forms.Button btnCalibrate;
        private System.Windows.Forms.Label lblTank;
        private System.Windows.Forms.DataGridView dgChart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLevel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolume;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDelta;
    }
}
