/*
 * Shows a modal dialog in place of the standard message box so that button captions can be chosen.
 * The buttons value becomes an ordered list of DialogResults, and one button is made for each
 * result. The form is sized around the measured text and the row of buttons, and ShowDialog
 * returns the result of the button that was clicked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsBackup.Utility
{
    /// <summary>
    /// A message box whose buttons carry the given captions. captions[i] goes on the i-th button
    /// of the standard set, so YesNo with {confirm, cancel} returns Yes for the first button and No
    /// for the second; closing the box returns Cancel.
    /// </summary>
    class MessageBoxEX
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, string[] captions)
        {
            DialogResult[] results = GetButtonResults(buttons);
            using (Form form = new Form())
            {
                form.Text = caption;
                form.Font = new Font("微軟正黑體", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(136)));
                form.BackColor = Color.White;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.StartPosition = FormStartPosition.CenterScreen;

                Label label = new Label();
                label.Text = text;
                label.Location = new Point(20, 20);
                // Caps the text width at 380 px with word wrap, so long text grows downward
                // instead of widening the box.
                label.Size = TextRenderer.MeasureText(text, form.Font, new Size(380, 0), TextFormatFlags.WordBreak);
                form.Controls.Add(label);

                // The buttons are laid out from the left in the order of the standard set.
                Button[] buttonArr = new Button[results.Length];
                int buttonsWidth = 0;
                for (int i = 0; i < results.Length; i++)
                {
                    Button button = new Button();
                    // A null, short or empty captions entry falls back to the result's name, such
                    // as "Cancel".
                    button.Text = (captions != null && i < captions.Length && !string.IsNullOrEmpty(captions[i])) ? captions[i] : results[i].ToString();
                    button.DialogResult = results[i];
                    button.Font = form.Font;
                    // Each button is at least 96 px wide, or its caption width plus 24 if that is
                    // wider. buttonsWidth also adds 10 px of spacing per button.
                    button.Size = new Size(Math.Max(96, TextRenderer.MeasureText(button.Text, form.Font).Width + 24), 32);
                    buttonArr[i] = button;
                    buttonsWidth += button.Width + 10;
                }

                int clientWidth = Math.Max(label.Width + 40, buttonsWidth + 30);
                int buttonTop = label.Bottom + 24;
                // Right-aligns the row. For example, two 96 px buttons give buttonsWidth 212, and
                // a 300 px label gives clientWidth 340. The buttons then start at 118 and 224, so
                // the last one ends at 320, 20 px from the edge.
                int left = clientWidth - buttonsWidth - 10;
                foreach (Button button in buttonArr)
                {
                    button.Location = new Point(left, buttonTop);
                    left += button.Width + 10;
                    form.Controls.Add(button);
                }
                form.ClientSize = new Size(clientWidth, buttonTop + 32 + 16);
                form.AcceptButton = buttonArr[0];
                // Enter clicks the first button and Esc clicks the last, so for YesNo, Esc returns
                // No.
                form.CancelButton = buttonArr[buttonArr.Length - 1];

                return form.ShowDialog();
            }
        }

        /// <summary>
        /// Any value not listed, including OK, gives a single OK button.
        /// </summary>
        private static DialogResult[] GetButtonResults(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore:
                    return new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo:
                    return new DialogResult[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel:
                    return new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                default:
                    return new DialogResult[] { DialogResult.OK };
            }
        }
    }
}
