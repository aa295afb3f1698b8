namespace FenveZa.AlneVia.IOControl
{
    partial class CTIODisplayControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel DetailedFlowLayout;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label labelOffline;
        private CTGradientTabControl ctGradientTabControl1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTIODisplayControl));
            this.labelOffline = new System.Windows.Forms.Label();
            this.ctGradientTabControl1 = new FenveZa.AlneVia.IOControl.CTGradientTabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.DetailedFlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.ctGradientTabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelOffline
            // 
            resources.ApplyResources(this.labelOffline, "labelOffline");
            this.labelOffline.Name = "labelOffline";
            // 
            // ctGradientTabControl1
            // 
            this.ctGradientTabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.ctGradientTabControl1, "ctGradientTabControl1");
            this.ctGradientTabControl1.Name = "ctGradientTabControl1";
            this.ctGradientTabControl1.PageEndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.ctGradientTabControl1.PageStartColor = System.Drawing.SystemColors.ControlLightLight;
            this.ctGradientTabControl1.SelectedIndex = 0;
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.DetailedFlowLayout);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // DetailedFlowLayout
            // 
            resources.ApplyResources(this.DetailedFlowLayout, "DetailedFlowLayout");
            this.DetailedFlowLayout.BackColor = System.Drawing.Color.Transparent;
            this.DetailedFlowLayout.Name = "DetailedFlowLayout";
            // 
            // CTIODisplayControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ctGradientTabControl1);
            this.Controls.Add(this.labelOffline);
            this.DoubleBuffered = true;
            this.Name = "CTIODisplayControl";
            this.ctGradientTabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
