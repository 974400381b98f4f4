/*
 * A modal dialog that asks for a Yahoo ID and a second ID. The constructor builds the controls,
 * then replaces their captions with localized strings. The OK and Cancel buttons set the dialog
 * result, which closes the form when it is shown with ShowDialog. The caller then reads both
 * entries through the getters.
 */
namespace Yammy
{
	public class InputID : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox txtYahooID;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butOk;

		private System.Windows.Forms.Label lblOtherID;
		private System.Windows.Forms.TextBox txtOtherID;		
		private System.Windows.Forms.Label lblYahooID;

		public InputID()
		{
			// ðéñáôßåò ãéá ôç âáóéêÞ ëÞøç ùáñáêôÞñùí
			InitializeComponent();
			
			// This must follow InitializeComponent, because the labels and buttons are only
			// created there.
			this.Text = _Localization.Localization.Instance.getString( _Localization.Localization.LangMap.INPUTID_TITLE );
			lblYahooID.Text = _Localization.Localization.Instance.getString( _Localization.Localization.LangMap.INPUTID_YAHOOID );
			lblOtherID.Text = _Localization.Localization.Instance.getString( _Localization.Localization.LangMap.INPUTID_OTHERID );
			butCancel.Text = _Localization.Localization.Instance.getString( _Localization.Localization.LangMap.BUT_CANCEL );
			butOk.Text = _Localization.Localization.Instance.getString( _Localization.Localization.LangMap.BUT_OK );
		}

		public string getYahooID()
		{
			// Returns the raw text without trimming or checking it, so the result may be empty.
			return txtYahooID.Text;
		}

		public string getOtherID()
		{
			return txtOtherID.Text;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblYahooID = new System.Windows.Forms.Label();
			this.txtOtherID = new System.Windows.Forms.TextBox();
			this.lblOtherID = new System.Windows.Forms.Label();
			this.butOk = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.txtYahooID = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblYahooID
			// 
			this.lblYahooID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblYahooID.Location = new System.Drawing.Point(8, 8);
			this.lblYahooID.Name = "lblYahooID";
			this.lblYahooID.Size = new System.Drawing.Size(72, 24);
			this.lblYahooID.TabIndex = 3;
			this.lblYahooID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtOtherID
			// 
			this.txtOtherID.Location = new System.Drawing.Point(80, 32);
			this.txtOtherID.Name = "txtOtherID";
			this.txtOtherID.Size = new System.Drawing.Size(176, 21);
			this.txtOtherID.TabIndex = 4;
			this.txtOtherID.Text = "";
			// 
			// lblOtherID
			// 
			this.lblOtherID.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOtherID.Location = new System.Drawing.Point(8, 32);
			this.lblOtherID.Name = "lblOtherID";
			this.lblOtherID.Size = new System.Drawing.Size(72, 23);
			this.lblOtherID.TabIndex = 5;
			this.lblOtherID.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butOk
			// 
			this.butOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.butOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butOk.Location = new System.Drawing.Point(40, 56);
			this.butOk.Name = "butOk";
			this.butOk.TabIndex = 6;
			// 
			// butCancel
			// 
			this.butCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.butCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.butCancel.Location = new System.Drawing.Point(144, 56);
			this.butCancel.Name = "butCancel";
			this.butCancel.TabIndex = 7;
			// 
			// txtYahooID
			// 
			this.txtYahooID.Location = new System.Drawing.Point(80, 8);
			this.txtYahooID.Name = "txtYahooID";
			this.txtYahooID.Size = new System.Drawing.Size(176, 21);
			this.txtYahooID.TabIndex = 2;
			this.txtYahooID.Text = "";
			// 
			// InputID
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.ClientSize = new System.Drawing.Size(258, 87);
			this.Controls.Add(this.butCancel);
			this.Controls.Add(this.butOk);
			this.Controls.Add(this.lblOtherID);
			this.Controls.Add(this.txtOtherID);
			this.Controls.Add(this.lblYahooID);
			this.Controls.Add(this.txtYahooID);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "InputID";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
