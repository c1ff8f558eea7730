namespace CyleRel.forms
{
    partial class log_history_form
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(log_history_form));
            dgLog = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            bDeleteData = new FontAwesome.Sharp.IconButton();
            ((System.ComponentModel.ISupportInitialize)dgLog).BeginInit();
            SuspendLayout();
            // 
            // dgLog
            // 
            dgLog.AccessibleName = "Table";
            dgLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            dgLog.Font = new System.Drawing.Font("Roboto", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            dgLog.Location = new System.Drawing.Point(0, 1);
            dgLog.Name = "dgLog";
            dgLog.Size = new System.Drawing.Size(689, 424);
            dgLog.Style.BorderColor = System.Drawing.Color.FromArgb(100, 100, 100);
            dgLog.Style.CheckBoxStyle.CheckedBackColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgLog.Style.CheckBoxStyle.CheckedBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgLog.Style.CheckBoxStyle.IndeterminateBorderColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgLog.Style.HeaderStyle.BackColor = System.Drawing.Color.FromArgb(68, 104, 125);
            dgLog.Style.HeaderStyle.FilterIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.HoverBackColor = System.Drawing.Color.FromArgb(80, 120, 140);
            dgLog.Style.HeaderStyle.HoverFilterIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.HoverSortIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.HoverTextColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.PressedBackColor = System.Drawing.Color.FromArgb(90, 130, 150);
            dgLog.Style.HeaderStyle.PressedFilterIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.PressedSortIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.PressedTextColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.SortIconColor = System.Drawing.Color.White;
            dgLog.Style.HeaderStyle.TextColor = System.Drawing.Color.White;
            dgLog.Style.HyperlinkStyle.DefaultLinkColor = System.Drawing.Color.FromArgb(0, 120, 215);
            dgLog.TabIndex = 25;
            dgLog.Text = "sfDataGrid1";
            dgLog.QueryCellStyle += new Syncfusion.WinForms.DataGrid.Events.QueryCellStyleEventHandler(dgLog_QueryCellStyle);
            // 
            // bDeleteData
            // 
            bDeleteData.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            bDeleteData.BackColor = System.Drawing.Color.White;
            bDeleteData.FlatAppearance.BorderSize = 0;
            bDeleteData.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            bDeleteData.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            bDeleteData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            bDeleteData.Font = new System.Drawing.Font("Roboto", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            bDeleteData.ForeColor = System.Drawing.Color.White;
            bDeleteData.IconChar = FontAwesome.Sharp.IconChar.TrashCan;
            bDeleteData.IconColor = System.Drawing.Color.FromArgb(234, 113, 37);
            bDeleteData.IconFont = FontAwesome.Sharp.IconFont.Regular;
            bDeleteData.IconSize = 30;
            bDeleteData.Location = new System.Drawing.Point(648, 434);
            bDeleteData.Name = "bDeleteData";
            bDeleteData.Size = new System.Drawing.Size(35, 35);
            bDeleteData.TabIndex = 29;
            bDeleteData.TabStop = false;
            bDeleteData.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            bDeleteData.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            bDeleteData.UseVisualStyleBackColor = false;
            bDeleteData.Click += new System.EventHandler(bDeleteData_Click);
            bDeleteData.MouseDown += new System.Windows.Forms.MouseEventHandler(bDeleteData_MouseDown);
            bDeleteData.MouseUp += new System.Windows.Forms.MouseEventHandler(bDeleteData_MouseUp);
            // 
            // log_history_form
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(689, 476);
            Controls.Add(bDeleteData);
            Controls.Add(dgLog);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "log_history_form";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "History";
            ((System.ComponentModel.ISupportInitialize)dgLog).EndInit();
            ResumeLayout(false);
        }

        private Syncfusion.WinForms.DataGrid.SfDataGrid dgLog;
        private FontAwesome.Sharp.IconButton bDeleteData;
    }
}
