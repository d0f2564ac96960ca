/*
 * Edits a group's state through one form that is used in two ways. The create overload fills the
 * fields from OpcDaComponent's default state. After OK it copies the fields over a fresh default
 * state, gives the state a new client handle and passes it to OpcDaComponent.DoCreateSubscription.
 * The edit overload fills the fields from the group's own state and writes every field back with
 * ModifyState. SetState and GetState are the only bridge between the controls and a
 * SubscriptionState, so a field added to one must be added to the other.
 */
using System;
using System.Windows.Forms;
using Opc.Da;

namespace Advantech.OPC.Client
{
    /// <summary>
    /// Dialog that creates a group (subscription) on a data access server, or edits the state of
    /// an existing one.
    /// </summary>
    public class FormSubscriptionCreate : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblUpdateRate;
        private System.Windows.Forms.Label lblKeepAlive;
        private System.Windows.Forms.Label lblDeadband;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.NumericUpDown numUpdateRate;
        private System.Windows.Forms.NumericUpDown numKeepAlive;
        private System.Windows.Forms.NumericUpDown numDeadband;
        private System.Windows.Forms.CheckBox chkActive;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.lblUpdateRate = new System.Windows.Forms.Label();
            this.lblKeepAlive = new System.Windows.Forms.Label();
            this.lblDeadband = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.numUpdateRate = new System.Windows.Forms.NumericUpDown();
            this.numKeepAlive = new System.Windows.Forms.NumericUpDown();
            this.numDeadband = new System.Windows.Forms.NumericUpDown();
            this.chkActive = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Size = new System.Drawing.Size(100, 20);
            this.lblName.Text = "Name";
            this.lblUpdateRate.Location = new System.Drawing.Point(12, 43);
            this.lblUpdateRate.Size = new System.Drawing.Size(100, 20);
            this.lblUpdateRate.Text = "Update Rate (ms)";
            this.lblKeepAlive.Location = new System.Drawing.Point(12, 71);
            this.lblKeepAlive.Size = new System.Drawing.Size(100, 20);
            this.lblKeepAlive.Text = "Keep Alive (ms)";
            this.lblDeadband.Location = new System.Drawing.Point(12, 99);
            this.lblDeadband.Size = new System.Drawing.Size(100, 20);
            this.lblDeadband.Text = "Deadband (%)";
            this.txtName.Location = new System.Drawing.Point(118, 12);
            this.txtName.Size = new System.Drawing.Size(150, 21);
            this.txtName.TabIndex = 0;
            this.numUpdateRate.Location = new System.Drawing.Point(118, 40);
            this.numUpdateRate.Maximum = new decimal(int.MaxValue);
            this.numUpdateRate.Size = new System.Drawing.Size(150, 21);
            this.numUpdateRate.TabIndex = 1;
            this.numKeepAlive.Location = new System.Drawing.Point(118, 68);
            this.numKeepAlive.Maximum = new decimal(int.MaxValue);
            this.numKeepAlive.Size = new System.Drawing.Size(150, 21);
            this.numKeepAlive.TabIndex = 2;
            this.numDeadband.DecimalPlaces = 1;
            this.numDeadband.Location = new System.Drawing.Point(118, 96);
            this.numDeadband.Size = new System.Drawing.Size(150, 21);
            this.numDeadband.TabIndex = 3;
            this.chkActive.Location = new System.Drawing.Point(118, 124);
            this.chkActive.Size = new System.Drawing.Size(150, 20);
            this.chkActive.TabIndex = 4;
            this.chkActive.Text = "Active";
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(112, 156);
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 156);
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(280, 191);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblName, this.lblUpdateRate, this.lblKeepAlive,
                this.lblDeadband, this.txtName, this.numUpdateRate, this.numKeepAlive, this.numDeadband, this.chkActive,
                this.btnOK, this.btnCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSubscriptionCreate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Group";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        public FormSubscriptionCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for the state of a new group and creates it on the server. Returns null on cancel.
        /// </summary>
        public Opc.Da.Subscription ShowDialog(Opc.Da.Server i_server)
        {
            // SetState runs before the form is shown, so the user starts from the default values.
            this.SetState(OpcDaComponent.GetDefaultState());
            if (this.ShowDialog() != DialogResult.OK)
                return null;
            // Starts from a fresh default state, so fields the form does not show keep their
            // default values.
            SubscriptionState state = this.GetState(OpcDaComponent.GetDefaultState());
            // A new GUID string gives each created group its own client handle.
            state.ClientHandle = Guid.NewGuid().ToString();
            Opc.Da.Subscription subscription = null;
            // The result is whatever DoCreateSubscription leaves in the variable, which starts as
            // null.
            OpcDaComponent.DoCreateSubscription(i_server, ref subscription, state);
            return subscription;
        }

        /// <summary>
        /// Shows the state of the group and applies the changes on OK.
        /// </summary>
        public DialogResult ShowDialog(Opc.Da.Server i_server, Opc.Da.Subscription i_subscription)
        {
            this.SetState(i_subscription.State);
            DialogResult result = this.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // StateMask.All sends every field; GetState starts from the group's current
                    // State, so fields the form does not show carry their current values.
                    i_subscription.ModifyState(StateMask.All, this.GetState(i_subscription.State));
                }
                catch (Exception excep)
                {
                    MessageBox.Show(excep.Message);
                    // A refused change is shown and reported as Cancel, so OK means the server
                    // took the new state.
                    return DialogResult.Cancel;
                }
            }
            return result;
        }

        private void SetState(SubscriptionState i_state)
        {
            this.txtName.Text = i_state.Name;
            // Values must fit the controls' ranges: 0 to int.MaxValue for the update rate and
            // keep-alive, and 0 to 100 with one decimal place for the deadband (the control's
            // default maximum).
            this.numUpdateRate.Value = i_state.UpdateRate;
            this.numKeepAlive.Value = i_state.KeepAlive;
            this.numDeadband.Value = (decimal)i_state.Deadband;
            this.chkActive.Checked = i_state.Active;
        }

        private SubscriptionState GetState(SubscriptionState o_state)
        {
            // An empty name keeps the one the state has; a new group is then named by the server.
            if (this.txtName.Text.Trim() != "")
                o_state.Name = this.txtName.Text.Trim();
            // Safe int casts, because both maxima are int.MaxValue; the deadband keeps its one
            // decimal, e.g. 2.5 becomes 2.5f.
            o_state.UpdateRate = (int)this.numUpdateRate.Value;
            o_state.KeepAlive = (int)this.numKeepAlive.Value;
            o_state.Deadband = (float)this.numDeadband.Value;
            o_state.Active = this.chkActive.Checked;
            return o_state;
        }
    }
}
