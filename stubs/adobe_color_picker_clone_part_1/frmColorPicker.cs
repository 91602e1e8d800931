// Part of the colour-picker STAND-IN (see AdobeColors.cs): a dialog that shows the colour and
// lets the user set C, M, Y and K in percent; PrimaryCMYKColor() gives them back after OK.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace adobe_color_picker_clone_part_1
{
    public class frmColorPicker : Form
    {
        private readonly NumericUpDown[] m_tInks = new NumericUpDown[4];
        private readonly Panel m_tSample = new Panel();

        public frmColorPicker(AdobeColors.CMYK color)
        {
            Text = "Color Picker";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(260, 170);
            StartPosition = FormStartPosition.CenterParent;
            double[] tValues = { color.C, color.M, color.Y, color.K };
            string[] tNames = { "C", "M", "Y", "K" };
            for (int k = 0; k < 4; k++)
            {
                Controls.Add(new Label { Text = tNames[k] + " %", Location = new Point(12, 15 + 30 * k), Size = new Size(35, 20) });
                m_tInks[k] = new NumericUpDown { Minimum = 0, Maximum = 100, Location = new Point(50, 12 + 30 * k), Size = new Size(70, 20) };
                m_tInks[k].Value = (decimal)Math.Max(0, Math.Min(100, tValues[k] * 100));
                m_tInks[k].ValueChanged += (sender, e) => m_tSample.BackColor = AdobeColors.CMYK_to_RGB(PrimaryCMYKColor());
                Controls.Add(m_tInks[k]);
            }
            m_tSample.Location = new Point(140, 12);
            m_tSample.Size = new Size(105, 110);
            m_tSample.BorderStyle = BorderStyle.FixedSingle;
            m_tSample.BackColor = AdobeColors.CMYK_to_RGB(color);
            Controls.Add(m_tSample);

            Button tOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(90, 135) };
            Button tCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(170, 135) };
            Controls.Add(tOk);
            Controls.Add(tCancel);
            AcceptButton = tOk;
            CancelButton = tCancel;
        }

        /// <summary>The colour set in the dialog, as fractions 0..1.</summary>
        public AdobeColors.CMYK PrimaryCMYKColor()
        {
            return new AdobeColors.CMYK
            {
                C = (double)m_tInks[0].Value / 100,
                M = (double)m_tInks[1].Value / 100,
                Y = (double)m_tInks[2].Value / 100,
                K = (double)m_tInks[3].Value / 100,
            };
        }
    }
}
