/*
 * Base for master maintenance windows. The two-argument constructor attaches the table's Headers
 * and Items methods to the inherited _headers and _items delegates. The Load handler calls
 * UpdateList, so the list fills when the form first opens. Because of the cast, list must be a
 * MasterTableBase, or the constructor throws InvalidCastException.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ReservationSystem
{
	/// <summary>
	/// マスタ管理フォームの基底クラス。
	/// </summary>
	public class FormMasterBase : FormBase
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// パラメタなしのコンストラクタ。FormBase.FormBase()を呼び出し、InitializeComponent()を呼ぶ。
		/// </summary>
		public FormMasterBase()
		{
			InitializeComponent();
		}

		/// <summary>
		/// マスタ管理テーブルクラスと編集フォームクラスを指定したコンストラクタ。
		/// FormBase.FormBase(ExtendedDataTable, FormEditBase)を呼び出し、InitializeComponent()を呼ぶ。
		/// </summary>
		/// <param name="list">マスタ管理テーブルクラス。</param>
		/// <param name="frmEdit">編集フォームクラス。</param>
		public FormMasterBase(ExtendedDataTable list, FormEditBase frmEdit) : base(list, frmEdit)
		{
			InitializeComponent();
			// These must be attached before Load fires, since UpdateList on load is the first use
			// of them.
			_headers += new HeadersDelegate(((MasterTableBase)list).Headers);
			_items   += new ItemsDelegate(((MasterTableBase)list).Items);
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
			this.SuspendLayout();
			// 
			// FormMaster
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.ClientSize = new System.Drawing.Size(679, 500);
			this.Name = "FormMaster";
			this.Load += new System.EventHandler(this.FormMaster_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Runs once when the form first loads and fills the list through the delegates attached in
		/// the constructor.
		/// </summary>
		private void FormMaster_Load(object sender, System.EventArgs e)
		{
			UpdateList();
		}
	}
}
