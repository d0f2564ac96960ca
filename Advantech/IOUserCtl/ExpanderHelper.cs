/*
 * Creates a fixed-height, left-aligned label and installs it as the given expander's header, so
 * clicking it calls Toggle on the expander. When both arrow images are supplied, the label shows
 * one at its right edge, and a StateChanged handler swaps it to match Expanded. If either image is
 * null, no arrow is shown or updated.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Advantech.IOUserCtl
{
    public static class ExpanderHelper
    {
        public static Label CreateLabelHeader(
            SettingExpanderContainer expander,
            string text,
            Color backColor, Image collapsedImage,
            Image expandedImage)
        {
            var size = 25;
            var font = default(Font);
            var headerLabel = new Label
            {
                Text = text,
                AutoSize = false,
                Height = size,
            };
            if (font != null)
                headerLabel.Font = font;
            // align text to the left
            headerLabel.TextAlign = ContentAlignment.MiddleLeft;
            // add arrow icon
            if (collapsedImage != null && expandedImage != null)
            {
                // The arrow starts as the collapsed image and is only swapped once StateChanged
                // fires.
                headerLabel.Image = collapsedImage;
                headerLabel.ImageAlign = ContentAlignment.MiddleRight;
            }
            // styling
            headerLabel.BackColor = backColor;
            // update image on demand
            if (collapsedImage != null && expandedImage != null)
                expander.StateChanged += (e, r)
                    => headerLabel.Image = expander.Expanded ?
                expandedImage : collapsedImage;
            // toggle on header click
            headerLabel.Click += (e, r) => expander.Toggle();
            // register header
            expander.Header = headerLabel;
            return headerLabel;
        }
    }
}
