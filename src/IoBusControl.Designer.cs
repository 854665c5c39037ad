namespace Gardadex.SerialBus.Controls
{
    partial class IoBusControl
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
            this.m_listView = new System.Windows.Forms.ListView();
            this.m_addressColumn = new System.Windows.Forms.ColumnHeader();
            this.m_moduleColumn = new System.Windows.Forms.ColumnHeader();
            this.m_flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // m_listView
            // 
            this.m_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.m_addressColumn,
            this.m_moduleColumn});
            this.m_listView.FullRowSelect = true;
            this.m_listView.Location = new System.Drawing.Point(3, 3);
            this.m_listView.Name = "m_listView";
            this.m_listView.Size = new System.Drawing.Size(443, 97);
            this.m_listView.TabIndex = 0;
            this.m_listView.UseCompatibleStateImageBehavior = false;
            this.m_listView.View = System.Windows.Forms.View.Details;
            this.m_listView.SelectedIndexChanged += new System.EventHandler(this.m_listView_SelectedIndexChanged);
            // 
            // m_addressColumn
            // 
            this.m_addressColumn.Text = "Address";
            // 
            // m_moduleColumn
            // 
            this.m_moduleColumn.Text = "Module";
            this.m_moduleColumn.Width = 342;
            // 
            // m_flowLayoutPanel
            // 
            this.m_flowLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_flowLayoutPanel.AutoScroll = true;
            this.m_flowLayoutPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.m_flowLayoutPanel.Location = new System.Drawing.Point(3, 106);
            this.m_flowLayoutPanel.Name = "m_flowLayoutPanel";
            this.m_flowLayoutPanel.Size = new System.Drawing.Size(613, 250);
            this.m_flowLayoutPanel.TabIndex = 1;
            this.m_flowLayoutPanel.WrapContents = false;
            // 
            // m_button
            // 
            this.m_button.Location = new System.Drawing.Point(452, 77);
            this.m_button.Name = "m_button";
            this.m_button.Size = new System.Drawing.Size(164, 23);
            this.m_button.TabIndex = 2;
            this.m_button.Text = "Save Default States";
            this.m_button.UseVisualStyleBackColor = true;
            this.m_button.Click += new System.EventHandler(this.m_button_Click);
            // 
            // IoBusControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_button);
            this.Controls.Add(this.m_flowLayoutPanel);
            this.Controls.Add(this.m_listView);
            this.Name = "IoBusControl";
            this.Size = new System.Drawing.Size(619, 361);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView m_listView;
        private System.Windows.Forms.ColumnHeader m_addressColumn;
        private System.Windows.Forms.ColumnHeader m_moduleColumn;
        private System.Windows.Forms.FlowLayoutPanel m_flowLayoutPanel;
        private System.Windows.Forms.Button m_button;
    }
}
