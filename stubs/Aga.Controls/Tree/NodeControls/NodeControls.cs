// Stand-in for the outside library Aga.Controls (TreeViewAdv): the cell kinds of the tree (text, icon,
// check box), each showing one property of the model node, with the members BrilatiaForm calls.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Aga.Controls.Tree.NodeControls
{
    /// <summary>One cell kind, drawn in the column Column of every row where it is visible.</summary>
    public abstract class NodeControl
    {
        public int Column { get; set; }

        /// <summary>Whether the cell is shown on this row; subclasses narrow it.</summary>
        public virtual bool IsVisible(TreeNodeAdv i_node)
        {
            return true;
        }

        /// <summary>The width the cell takes, or -1 to take the rest of its column.</summary>
        internal abstract int GetWidth(TreeNodeAdv i_node);

        internal abstract void Draw(TreeNodeAdv i_node, Graphics i_graphics, Rectangle i_bounds, Font i_font, bool i_isSelected);
    }

    /// <summary>A cell that shows the node's property named DataPropertyName; no such property leaves it empty.</summary>
    public abstract class BindableControl : NodeControl
    {
        public string DataPropertyName { get; set; }

        private PropertyInfo GetProperty(TreeNodeAdv i_node)
        {
            if (i_node.Tag == null || string.IsNullOrEmpty(DataPropertyName))
                return null;
            return i_node.Tag.GetType().GetProperty(DataPropertyName);
        }

        internal object GetValue(TreeNodeAdv i_node)
        {
            PropertyInfo property = GetProperty(i_node);
            return (property != null && property.CanRead) ? property.GetValue(i_node.Tag, null) : null;
        }

        internal bool CanSetValue(TreeNodeAdv i_node)
        {
            PropertyInfo property = GetProperty(i_node);
            return property != null && property.CanWrite;
        }

        internal void SetValue(TreeNodeAdv i_node, object i_value)
        {
            PropertyInfo property = GetProperty(i_node);
            if (property != null && property.CanWrite)
                property.SetValue(i_node.Tag, property.PropertyType.IsInstanceOfType(i_value) ? i_value : Convert.ChangeType(i_value, property.PropertyType), null);
        }
    }

    /// <summary>Text cell; with EditEnabled a double click edits it in place.</summary>
    public class NodeTextBox : BindableControl
    {
        public bool EditEnabled { get; set; }

        internal string GetText(TreeNodeAdv i_node)
        {
            object value = GetValue(i_node);
            return value == null ? string.Empty : value.ToString();
        }

        internal override int GetWidth(TreeNodeAdv i_node)
        {
            return -1;
        }

        internal override void Draw(TreeNodeAdv i_node, Graphics i_graphics, Rectangle i_bounds, Font i_font, bool i_isSelected)
        {
            TextRenderer.DrawText(i_graphics, GetText(i_node), i_font, i_bounds,
                i_isSelected ? SystemColors.HighlightText : SystemColors.WindowText,
                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine);
        }
    }

    /// <summary>Image cell.</summary>
    public class NodeIcon : BindableControl
    {
        internal override int GetWidth(TreeNodeAdv i_node)
        {
            Image image = GetValue(i_node) as Image;
            return image == null ? 16 : image.Width + 2;
        }

        internal override void Draw(TreeNodeAdv i_node, Graphics i_graphics, Rectangle i_bounds, Font i_font, bool i_isSelected)
        {
            Image image = GetValue(i_node) as Image;
            if (image != null)
                i_graphics.DrawImage(image, i_bounds.X + 1, i_bounds.Y + (i_bounds.Height - image.Height) / 2, image.Width, image.Height);
        }
    }

    /// <summary>Check box cell bound to a CheckState or bool property; a click on it changes the state.</summary>
    public class NodeCheckBox : BindableControl
    {
        public NodeCheckBox()
        {
        }

        public NodeCheckBox(string i_propertyName)
        {
            DataPropertyName = i_propertyName;
        }

        /// <summary>With three states a click goes unchecked, checked, indeterminate; without, it flips.</summary>
        public bool ThreeState { get; set; }

        public event EventHandler<TreePathEventArgs> CheckStateChanged;

        internal CheckState GetCheckState(TreeNodeAdv i_node)
        {
            object value = GetValue(i_node);
            if (value is CheckState)
                return (CheckState)value;
            return (value is bool && (bool)value) ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void Toggle(TreeNodeAdv i_node)
        {
            CheckState state = GetCheckState(i_node);
            if (state == CheckState.Unchecked)
                state = CheckState.Checked;
            else if (state == CheckState.Checked && ThreeState)
                state = CheckState.Indeterminate;
            else
                state = CheckState.Unchecked;

            object value = GetValue(i_node);
            SetValue(i_node, value is bool ? (object)(state != CheckState.Unchecked) : state);
            if (CheckStateChanged != null)
                CheckStateChanged(this, new TreePathEventArgs(TreeViewAdv.GetPath(i_node)));
        }

        internal override int GetWidth(TreeNodeAdv i_node)
        {
            return 16;
        }

        internal override void Draw(TreeNodeAdv i_node, Graphics i_graphics, Rectangle i_bounds, Font i_font, bool i_isSelected)
        {
            Rectangle box = new Rectangle(i_bounds.X + 1, i_bounds.Y + (i_bounds.Height - 13) / 2, 13, 13);
            ButtonState state = ButtonState.Flat;
            CheckState checkState = GetCheckState(i_node);
            if (checkState == CheckState.Checked)
                state |= ButtonState.Checked;
            else if (checkState == CheckState.Indeterminate)
                state |= ButtonState.Checked | ButtonState.Inactive;
            ControlPaint.DrawCheckBox(i_graphics, box, state);
        }
    }
}
