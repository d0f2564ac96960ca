/*
 * Lets the user pick how a rule's inputs are combined, and on OK writes that choice as a byte into
 * the rule at the given index of the caller's array. The public constructors preselect the rule's
 * current logic. The protected constructor leaves the array null, so a subclass that uses it must
 * override ApplyLogic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Advantech.Adam;

namespace Advantech.AdamForm
{
	/// <summary>
	/// The logic of one GCL rule: how its inputs are joined (AND, OR, NAND, NOR). The rules array
	/// is kept by reference, so OK changes the caller's rule.
	/// </summary>
	public class FormGCL_Logic : Form
	{
		private GroupBox gbxLogic;
		private Label labLogic;
		private ComboBox cbxLogic;
		private Button btnOK;
		private Button btnCancel;
		private RuleClass[] m_Rules;
		private int m_IdxRule;

		public FormGCL_Logic(Int32 i_IdxRule, ref RuleClass[] i_Rules, Adam6000Type i_Adam6000Type)
			: this(i_IdxRule, i_Rules)
		{
		}

		public FormGCL_Logic(Int32 i_IdxRule, ref RuleClass[] i_Rules, Adam500Type i_Adam500Type)
			: this(i_IdxRule, i_Rules)
		{
		}

		/// <summary>
		/// The chained constructor runs first, so the form is built before the index and array are
		/// stored. They are needed only when OK calls ApplyLogic.
		/// </summary>
		private FormGCL_Logic(Int32 i_IdxRule, RuleClass[] i_Rules)
			: this(i_Rules[i_IdxRule].byLogicType)
		{
			m_IdxRule = i_IdxRule;
			m_Rules = i_Rules;
		}

		/// <summary>For a page whose rules are of another class (FormAdam5000TCP_GCL_Logic).</summary>
		protected FormGCL_Logic(byte i_byLogicType)
		{
			InitializeComponent();
			SetLogic(i_byLogicType);
		}

		private void SetLogic(byte i_byLogicType)
		{
			// A stored byte that names no logic type shows as AND, so OK always has an item to
			// cast.
			cbxLogic.SelectedItem = Enum.IsDefined(typeof(LOGIC_TYPE), (int)i_byLogicType) ? (object)(LOGIC_TYPE)i_byLogicType : LOGIC_TYPE.AND;
		}

		/// <summary>The rule takes the chosen logic type.</summary>
		protected virtual void ApplyLogic(byte i_byLogicType)
		{
			m_Rules[m_IdxRule].byLogicType = i_byLogicType;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			ApplyLogic((byte)(LOGIC_TYPE)cbxLogic.SelectedItem);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void InitializeComponent()
		{
			this.gbxLogic = new System.Windows.Forms.GroupBox();
			this.labLogic = new System.Windows.Forms.Label();
			this.cbxLogic = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbxLogic.SuspendLayout();
			this.SuspendLayout();
			this.gbxLogic.Controls.Add(this.labLogic);
			this.gbxLogic.Controls.Add(this.cbxLogic);
			this.gbxLogic.Location = new System.Drawing.Point(8, 8);
			this.gbxLogic.Size = new System.Drawing.Size(256, 56);
			this.gbxLogic.Text = "Logic";
			this.labLogic.Location = new System.Drawing.Point(8, 24);
			this.labLogic.Size = new System.Drawing.Size(80, 20);
			this.labLogic.Text = "Logic type:";
			this.cbxLogic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxLogic.Location = new System.Drawing.Point(96, 22);
			this.cbxLogic.Name = "cbxLogic";
			this.cbxLogic.Size = new System.Drawing.Size(144, 21);
			this.cbxLogic.Items.AddRange(new object[] { LOGIC_TYPE.AND, LOGIC_TYPE.OR, LOGIC_TYPE.NAND, LOGIC_TYPE.NOR });
			this.btnOK.Location = new System.Drawing.Point(104, 72);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(188, 72);
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(272, 104);
			this.Controls.Add(this.gbxLogic);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Logic";
			this.gbxLogic.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
