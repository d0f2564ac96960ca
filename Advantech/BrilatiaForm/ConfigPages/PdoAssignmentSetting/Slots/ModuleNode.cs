/*
 * Holds one module's name, icon, ident and description as a node in an Aga.Controls.Tree model.
 * Each setter calls the base Node's NotifyModel only when the stored value actually changes, so
 * the model is told only of real edits.
 */
using Aga.Controls.Tree;
using System.Drawing;

namespace Advantech.BrilatiaForm.ConfigPages.PdoAssignmentSetting.Slots
{
    #region ModuleNode
    class ModuleNode : Node
    {
        #region Member
        private string _moduleName;
        private Bitmap _icon;
        private string _moduleIdent;
        private string _description;
        #endregion
        #region Constructors
        /// <summary>
        /// The name is stored directly in the field, so building a node raises no model
        /// notification.
        /// </summary>
        public ModuleNode(string text) : base()
        {
            _moduleName = text;
        }
        #endregion

        #region Properties
        public virtual string ModuleName
        {
            get { return _moduleName; }
            set
            {
                if (_moduleName != value)
                {
                    _moduleName = value;
                    NotifyModel();
                }
            }
        }

        public virtual Bitmap ModuleIcon
        {
            get { return _icon; }
            set
            {
                // Bitmap has no value equality, so this compares references: assigning a different
                // Bitmap with identical pixels still counts as a change and calls NotifyModel.
                if (_icon != value)
                {
                    _icon = value;
                    NotifyModel();
                }
            }
        }

        public virtual string ModuleIdent
        {
            get { return _moduleIdent; }
            set
            {
                // String inequality compares contents, so setting the same text again, for example
                // "A" then "A", does not call NotifyModel.
                if (_moduleIdent != value)
                {
                    _moduleIdent = value;
                    NotifyModel();
                }
            }
        }

        public virtual string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    NotifyModel();
                }
            }
        } 
        #endregion
    } 
    #endregion
}
