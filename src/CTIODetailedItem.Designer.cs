namespace FenveZa.AlneVia.IOControl
{
    partial class CTIODetailedItem
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label labelOutDescription;
        private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.PictureBox pictureBoxTermBut;
        private System.Windows.Forms.PictureBox pictureBoxInOut;
        private System.Windows.Forms.Label labelTerminalName;
        private System.Windows.Forms.Label labelTerminalText;
        private System.Windows.Forms.TextBox labelValue;
        private System.Windows.Forms.Label labelInverted;
        private System.Windows.Forms.TextBox textboxRawValue;
        private System.Windows.Forms.ToolTip toolTipParamDetails;
        private System.Windows.Forms.Button buttonLogicDiagram;
        private AxLEDLib.AxLed axLed1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CTIODetailedItem));
            this.labelOutDescription = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.pictureBoxTermBut = new System.Windows.Forms.PictureBox();
            this.pictureBoxInOut = new System.Windows.Forms.PictureBox();
            this.labelTerminalName = new System.Windows.Forms.Label();
            this.labelTerminalText = new System.Windows.Forms.Label();
            this.labelValue = new System.Windows.Forms.TextBox();
            this.labelInverted = new System.Windows.Forms.Label();
            this.textboxRawValue = new System.Windows.Forms.TextBox();
            this.toolTipParamDetails = new System.Windows.Forms.ToolTip(this.components);
            this.buttonLogicDiagram = new System.Windows.Forms.Button();
            this.axLed1 = new AxLEDLib.AxLed();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTermBut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLed1)).BeginInit();
            this.SuspendLayout();
            // 
            // labelOutDescription
            // 
            resources.ApplyResources(this.labelOutDescription, "labelOutDescription");
            this.labelOutDescription.Name = "labelOutDescription";
            // 
            // pictureBox7
            // 
            this.pictureBox7.Image = global::FenveZa.AlneVia.IOControl.Properties.Resources.dottedline;
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            // 
            // pictureBoxTermBut
            // 
            this.pictureBoxTermBut.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxTermBut.Image = global::FenveZa.AlneVia.IOControl.Properties.Resources.Green_TerminalBlock;
            resources.ApplyResources(this.pictureBoxTermBut, "pictureBoxTermBut");
            this.pictureBoxTermBut.Name = "pictureBoxTermBut";
            this.pictureBoxTermBut.TabStop = false;
            // 
            // pictureBoxInOut
            // 
            this.pictureBoxInOut.Image = global::FenveZa.AlneVia.IOControl.Properties.Resources.inputImage;
            resources.ApplyResources(this.pictureBoxInOut, "pictureBoxInOut");
            this.pictureBoxInOut.Name = "pictureBoxInOut";
            this.pictureBoxInOut.TabStop = false;
            // 
            // labelTerminalName
            // 
            resources.ApplyResources(this.labelTerminalName, "labelTerminalName");
            this.labelTerminalName.Name = "labelTerminalName";
            // 
            // labelTerminalText
            // 
            this.labelTerminalText.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelTerminalText, "labelTerminalText");
            this.labelTerminalText.ForeColor = System.Drawing.Color.DimGray;
            this.labelTerminalText.Name = "labelTerminalText";
            // 
            // labelValue
            // 
            this.labelValue.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.labelValue, "labelValue");
            this.labelValue.Name = "labelValue";
            this.labelValue.ReadOnly = true;
            // 
            // labelInverted
            // 
            resources.ApplyResources(this.labelInverted, "labelInverted");
            this.labelInverted.ForeColor = System.Drawing.Color.Red;
            this.labelInverted.Name = "labelInverted";
            // 
            // textboxRawValue
            // 
            this.textboxRawValue.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            resources.ApplyResources(this.textboxRawValue, "textboxRawValue");
            this.textboxRawValue.Name = "textboxRawValue";
            this.textboxRawValue.ReadOnly = true;
            // 
            // buttonLogicDiagram
            // 
            this.buttonLogicDiagram.Image = global::FenveZa.AlneVia.IOControl.Properties.Resources.entity_relation_16;
            resources.ApplyResources(this.buttonLogicDiagram, "buttonLogicDiagram");
            this.buttonLogicDiagram.Name = "buttonLogicDiagram";
            this.toolTipParamDetails.SetToolTip(this.buttonLogicDiagram, resources.GetString("buttonLogicDiagram.ToolTip"));
            this.buttonLogicDiagram.UseVisualStyleBackColor = true;
            this.buttonLogicDiagram.Click += new System.EventHandler(this.buttonLogicDiagram_Click);
            // 
            // axLed1
            // 
            resources.ApplyResources(this.axLed1, "axLed1");
            this.axLed1.Name = "axLed1";
            this.axLed1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axLed1.OcxState")));
            // 
            // CTIODetailedItem
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.axLed1);
            this.Controls.Add(this.buttonLogicDiagram);
            this.Controls.Add(this.textboxRawValue);
            this.Controls.Add(this.labelInverted);
            this.Controls.Add(this.labelValue);
            this.Controls.Add(this.labelTerminalText);
            this.Controls.Add(this.pictureBoxTermBut);
            this.Controls.Add(this.labelOutDescription);
            this.Controls.Add(this.labelTerminalName);
            this.Controls.Add(this.pictureBoxInOut);
            this.Controls.Add(this.pictureBox7);
            this.DoubleBuffered = true;
            this.Name = "CTIODetailedItem";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTermBut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.axLed1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
