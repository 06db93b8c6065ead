namespace ReservationSystem
{
	partial class FormReserve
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
			this.txtInfo = new System.Windows.Forms.TextBox();
			this.btnCustomer = new System.Windows.Forms.Button();
			this.btnStaff = new System.Windows.Forms.Button();
			this.btnMenu = new System.Windows.Forms.Button();
			this.btnItem = new System.Windows.Forms.Button();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnDel = new System.Windows.Forms.Button();
			this.btnView = new System.Windows.Forms.Button();
			this.btnRecord = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// dtpDate
			// 
			this.dtpDate.ValueChanged += new System.EventHandler(this.DtpDate_ValueChanged);
			// 
			// ltvList
			// 
			this.ltvList.SelectedIndexChanged += new System.EventHandler(this.LtvList_SelectedIndexChanged);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(880, 448);
			this.btnClose.Click += new System.EventHandler(this.BtnClose_Click);
			// 
			// txtInfo
			// 
			this.txtInfo.BackColor = System.Drawing.SystemColors.Info;
			this.txtInfo.Location = new System.Drawing.Point(680, 67);
			this.txtInfo.Multiline = true;
			this.txtInfo.Name = "txtInfo";
			this.txtInfo.ReadOnly = true;
			this.txtInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtInfo.Size = new System.Drawing.Size(272, 365);
			this.txtInfo.TabIndex = 9;
			this.txtInfo.WordWrap = false;
			// 
			// btnCustomer
			// 
			this.btnCustomer.Location = new System.Drawing.Point(24, 448);
			this.btnCustomer.Margin = new System.Windows.Forms.Padding(4);
			this.btnCustomer.Name = "btnCustomer";
			this.btnCustomer.Size = new System.Drawing.Size(64, 40);
			this.btnCustomer.TabIndex = 4;
			this.btnCustomer.Text = "顧客";
			this.btnCustomer.UseVisualStyleBackColor = true;
			this.btnCustomer.Click += new System.EventHandler(this.BtnCustomer_Click);
			// 
			// btnStaff
			// 
			this.btnStaff.Location = new System.Drawing.Point(104, 448);
			this.btnStaff.Margin = new System.Windows.Forms.Padding(4);
			this.btnStaff.Name = "btnStaff";
			this.btnStaff.Size = new System.Drawing.Size(64, 40);
			this.btnStaff.TabIndex = 5;
			this.btnStaff.Text = "店員";
			this.btnStaff.UseVisualStyleBackColor = true;
			this.btnStaff.Click += new System.EventHandler(this.BtnStaff_Click);
			// 
			// btnMenu
			// 
			this.btnMenu.Location = new System.Drawing.Point(184, 448);
			this.btnMenu.Margin = new System.Windows.Forms.Padding(4);
			this.btnMenu.Name = "btnMenu";
			this.btnMenu.Size = new System.Drawing.Size(64, 40);
			this.btnMenu.TabIndex = 6;
			this.btnMenu.Text = "技術";
			this.btnMenu.UseVisualStyleBackColor = true;
			this.btnMenu.Click += new System.EventHandler(this.BtnMenu_Click);
			// 
			// btnItem
			// 
			this.btnItem.Location = new System.Drawing.Point(264, 448);
			this.btnItem.Margin = new System.Windows.Forms.Padding(4);
			this.btnItem.Name = "btnItem";
			this.btnItem.Size = new System.Drawing.Size(64, 40);
			this.btnItem.TabIndex = 7;
			this.btnItem.Text = "商品";
			this.btnItem.UseVisualStyleBackColor = true;
			this.btnItem.Click += new System.EventHandler(this.BtnItem_Click);
			// 
			// lblInfo
			// 
			this.lblInfo.AutoSize = true;
			this.lblInfo.Location = new System.Drawing.Point(680, 48);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new System.Drawing.Size(95, 15);
			this.lblInfo.TabIndex = 25;
			this.lblInfo.Text = "Infomation:";
			// 
			// btnDel
			// 
			this.btnDel.Location = new System.Drawing.Point(24, 16);
			this.btnDel.Name = "btnDel";
			this.btnDel.Size = new System.Drawing.Size(64, 25);
			this.btnDel.TabIndex = 8;
			this.btnDel.Text = "削除";
			this.btnDel.UseVisualStyleBackColor = true;
			this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
			// 
			// btnView
			// 
			this.btnView.Location = new System.Drawing.Point(432, 16);
			this.btnView.Margin = new System.Windows.Forms.Padding(4);
			this.btnView.Name = "btnView";
			this.btnView.Size = new System.Drawing.Size(64, 24);
			this.btnView.TabIndex = 7;
			this.btnView.Text = "一覧";
			this.btnView.UseVisualStyleBackColor = true;
			this.btnView.Click += new System.EventHandler(this.BtnView_Click);
			// 
			// btnRecord
			// 
			this.btnRecord.Location = new System.Drawing.Point(368, 448);
			this.btnRecord.Margin = new System.Windows.Forms.Padding(4);
			this.btnRecord.Name = "btnRecord";
			this.btnRecord.Size = new System.Drawing.Size(64, 40);
			this.btnRecord.TabIndex = 205;
			this.btnRecord.Text = "帳票";
			this.btnRecord.UseVisualStyleBackColor = true;
			this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
			// 
			// FormReserve
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(966, 499);
			this.Controls.Add(this.btnRecord);
			this.Controls.Add(this.btnDel);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.btnView);
			this.Controls.Add(this.btnItem);
			this.Controls.Add(this.btnMenu);
			this.Controls.Add(this.btnStaff);
			this.Controls.Add(this.btnCustomer);
			this.Controls.Add(this.txtInfo);
			this.Name = "FormReserve";
			this.Text = "Reservation System";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormReserve_FormClosing);
			this.Controls.SetChildIndex(this.btnNew, 0);
			this.Controls.SetChildIndex(this.btnEdit, 0);
			this.Controls.SetChildIndex(this.btnClose, 0);
			this.Controls.SetChildIndex(this.ltvList, 0);
			this.Controls.SetChildIndex(this.txtInfo, 0);
			this.Controls.SetChildIndex(this.dtpDate, 0);
			this.Controls.SetChildIndex(this.btnCustomer, 0);
			this.Controls.SetChildIndex(this.btnStaff, 0);
			this.Controls.SetChildIndex(this.btnMenu, 0);
			this.Controls.SetChildIndex(this.btnItem, 0);
			this.Controls.SetChildIndex(this.btnView, 0);
			this.Controls.SetChildIndex(this.lblInfo, 0);
			this.Controls.SetChildIndex(this.btnDel, 0);
			this.Controls.SetChildIndex(this.btnRecord, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.TextBox txtInfo;
		private System.Windows.Forms.Button btnCustomer;
		private System.Windows.Forms.Button btnStaff;
		private System.Windows.Forms.Button btnMenu;
		private System.Windows.Forms.Button btnItem;
		private System.Windows.Forms.Label lblInfo;
		protected internal System.Windows.Forms.Button btnDel;
		private System.Windows.Forms.Button btnView;
		private System.Windows.Forms.Button btnRecord;
	}
}
