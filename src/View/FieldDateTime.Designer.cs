namespace View
{
    partial class FieldDateTime
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams createParams = base.CreateParams;
                createParams.Style &= ~0x02000000;  // Turn off WS_CLIPCHILDREN
                return createParams;
            }
        }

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
            this.dateTimeField = new System.Windows.Forms.DateTimePicker();
            this.lbFieldName = new System.Windows.Forms.Label();
            this.lbError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dateTimeField
            // 
            this.dateTimeField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimeField.Cursor = System.Windows.Forms.Cursors.Hand;
            this.dateTimeField.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimeField.Location = new System.Drawing.Point(10, 49);
            this.dateTimeField.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.dateTimeField.Name = "dateTimeField";
            this.dateTimeField.Size = new System.Drawing.Size(320, 30);
            this.dateTimeField.TabIndex = 1;
            // 
            // lbFieldName
            // 
            this.lbFieldName.AutoSize = true;
            this.lbFieldName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFieldName.Location = new System.Drawing.Point(3, 6);
            this.lbFieldName.Name = "lbFieldName";
            this.lbFieldName.Size = new System.Drawing.Size(108, 24);
            this.lbFieldName.TabIndex = 2;
            this.lbFieldName.Text = "FieldName";
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.Location = new System.Drawing.Point(3, 98);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(40, 17);
            this.lbError.TabIndex = 3;
            this.lbError.Text = "Error";
            // 
            // FieldDateTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.lbFieldName);
            this.Controls.Add(this.dateTimeField);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FieldDateTime";
            this.Size = new System.Drawing.Size(375, 135);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.DateTimePicker dateTimeField;
        public System.Windows.Forms.Label lbFieldName;
        public System.Windows.Forms.Label lbError;
    }
}
