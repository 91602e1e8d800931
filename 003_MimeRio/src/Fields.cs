using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace MimeRio
{
	/// <summary>
	/// The dialog behind "Modify": the comma-separated field list, edited one field name a line.
	/// After OK getFieldList returns the edited list; otherwise the list it was given.
	/// </summary>
	public class Fields : Form
	{
		private string mFieldList = "";
		private TextBox txtFields;
		private Button btnOK;
		private Button btnCancel;

		public Fields()
		{
			txtFields = new TextBox();
			txtFields.Multiline = true;
			txtFields.ScrollBars = ScrollBars.Vertical;
			txtFields.Location = new Point(12, 12);
			txtFields.Size = new Size(260, 200);
			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(116, 222);
			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(197, 222);

			Controls.Add(txtFields);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			CancelButton = btnCancel;
			ClientSize = new Size(284, 257);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Fields";
		}

		public void init(string _fieldList)
		{
			mFieldList = _fieldList;
			txtFields.Lines = _fieldList.Split(',');
		}

		public string getFieldList()
		{
			if (DialogResult != DialogResult.OK)
				return mFieldList;
			return String.Join(",", txtFields.Lines.Select(l => l.Trim()).Where(l => l.Length > 0).ToArray());
		}
	}
}
