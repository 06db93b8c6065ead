/*
 * Consent dialog built only from designer layout; btnYes and btnNo close it through their
 * DialogResult settings, and the label's TabIndex of 999 puts it after both buttons in tab order.
 */
using System;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// 使用許諾フォーム。同意するとYes、同意しないとNoを返す。
	/// </summary>
	public class FormLicense : Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Button btnYes;
		private System.Windows.Forms.Button btnNo;

		public FormLicense()
		{
			InitializeComponent();
		}

		// 後処理。
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// デザイナで作成。
		private void InitializeComponent()
		{
			this.lblLicense = new System.Windows.Forms.Label();
			this.btnYes = new System.Windows.Forms.Button();
			this.btnNo = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblLicense
			// 
			this.lblLicense.Location = new System.Drawing.Point(16, 16);
			this.lblLicense.Name = "lblLicense";
			this.lblLicense.Size = new System.Drawing.Size(360, 64);
			this.lblLicense.TabIndex = 999;
			this.lblLicense.Text = "本ソフトウェアをご使用いただくには、利用規約への同意が必要です。\r\n利用規約に同意しますか？";
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Location = new System.Drawing.Point(176, 96);
			this.btnYes.Margin = new System.Windows.Forms.Padding(4);
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(96, 40);
			this.btnYes.TabIndex = 1;
			this.btnYes.Text = "同意する";
			this.btnYes.UseVisualStyleBackColor = true;
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.Location = new System.Drawing.Point(280, 96);
			this.btnNo.Margin = new System.Windows.Forms.Padding(4);
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(96, 40);
			this.btnNo.TabIndex = 2;
			this.btnNo.Text = "同意しない";
			this.btnNo.UseVisualStyleBackColor = true;
			// 
			// FormLicense
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 152);
			this.Controls.Add(this.lblLicense);
			this.Controls.Add(this.btnYes);
			this.Controls.Add(this.btnNo);
			this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormLicense";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "使用許諾";
			this.ResumeLayout(false);
		}
	}
}
