namespace View
{
    partial class FieldsLookUp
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
            this.lbFieldName = new System.Windows.Forms.Label();
            this.cbbFieldLookUp = new System.Windows.Forms.ComboBox();
            this.lbError = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbFieldName
            // 
            this.lbFieldName.AutoSize = true;
            this.lbFieldName.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFieldName.Location = new System.Drawing.Point(3, 6);
            this.lbFieldName.Name = "lbFieldName";
            this.lbFieldName.Size = new System.Drawing.Size(108, 24);
            this.lbFieldName.TabIndex = 0;
            this.lbFieldName.Text = "FieldName";
            // 
            // cbbFieldLookUp
            // 
            this.cbbFieldLookUp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbbFieldLookUp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cbbFieldLookUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbFieldLookUp.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbbFieldLookUp.FormattingEnabled = true;
            this.cbbFieldLookUp.Location = new System.Drawing.Point(8, 49);
            this.cbbFieldLookUp.Name = "cbbFieldLookUp";
            this.cbbFieldLookUp.Size = new System.Drawing.Size(320, 31);
            this.cbbFieldLookUp.TabIndex = 1;
            // 
            // lbError
            // 
            this.lbError.AutoSize = true;
            this.lbError.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbError.ForeColor = System.Drawing.Color.Red;
            this.lbError.Location = new System.Drawing.Point(3, 98);
            this.lbError.Name = "lbError";
            this.lbError.Size = new System.Drawing.Size(40, 17);
            this.lbError.TabIndex = 2;
            this.lbError.Text = "Error";
            // 
            // FieldsLookUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.lbError);
            this.Controls.Add(this.cbbFieldLookUp);
            this.Controls.Add(this.lbFieldName);
            this.Name = "FieldsLookUp";
            this.Size = new System.Drawing.Size(375, 135);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.Label lbFieldName;
        public System.Windows.Forms.ComboBox cbbFieldLookUp;
        public System.Windows.Forms.Label lbError;
    }
}
