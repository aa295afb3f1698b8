namespace FenveZa.AlneVia.IOControl
{
    partial class CTGradientTabControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTGradientTabControl));
            this.tab_control = new System.Windows.Forms.TabControl();
            this.Analog = new System.Windows.Forms.TabPage();
            this.Digital = new System.Windows.Forms.TabPage();
            this.tab_control.SuspendLayout();
            this.SuspendLayout();
            //
            // tab_control
            //
            this.tab_control.Controls.Add(this.Analog);
            this.tab_control.Controls.Add(this.Digital);
            resources.ApplyResources(this.tab_control, "tab_control");
            this.tab_control.Name = "tab_control";
            this.tab_control.SelectedIndex = 0;
            //
            // Analog
            //
            resources.ApplyResources(this.Analog, "Analog");
            this.Analog.Name = "Analog";
            this.Analog.UseVisualStyleBackColor = true;
            //
            // Digital
            //
            resources.ApplyResources(this.Digital, "Digital");
            this.Digital.Name = "Digital";
            this.Digital.UseVisualStyleBackColor = true;
            this.Resize += new System.EventHandler(this.GradientTabControl_Resize);
            this.tab_control.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tab_control;
        private System.Windows.Forms.TabPage Analog;
        private System.Windows.Forms.TabPage Digital;
    }
}
