using System;
using System.Drawing;
using System.Windows.Forms;

namespace TA_MessageBox
{
    /// <summary>OK and Button_1 show one button; YesNo and Button_2 show two.</summary>
    public enum MessageButton { OK, YesNo, Button_1, Button_2 }

    public enum MessageIcon { Question, Warning, Error, Information }

    /// <summary>A modal message box whose button captions come from a "first~second~default" text.</summary>
    public static class MessageBox
    {
        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, "Đồng ý", MessageButton.OK, MessageIcon.Information);
        }

        public static DialogResult Show(string text, string caption, string buttonText, MessageButton button)
        {
            return Show(text, caption, buttonText, button, MessageIcon.Question);
        }

        /// <summary>
        /// Shows the text; buttonText "Có~Không~0" captions two buttons and makes the first (index
        /// 0) the default. Two buttons answer Yes or No, one answers OK.
        /// </summary>
        public static DialogResult Show(string text, string caption, string buttonText, MessageButton button, MessageIcon icon)
        {
            var parts = buttonText.Split('~');
            var results = button == MessageButton.YesNo || button == MessageButton.Button_2
                ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
            int defaultIndex;
            if (parts.Length <= results.Length || !int.TryParse(parts[results.Length], out defaultIndex) || defaultIndex >= results.Length)
                defaultIndex = 0;

            using (var form = new Form())
            {
                form.Text = caption;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterScreen;
                form.MinimizeBox = form.MaximizeBox = form.ShowInTaskbar = false;
                var picture = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32), Image = Icon(icon).ToBitmap() };
                var label = new Label { Location = new Point(56, 12), AutoSize = true, MaximumSize = new Size(420, 0), Text = text };
                form.Controls.Add(picture);
                form.Controls.Add(label);
                var top = Math.Max(picture.Bottom, 12 + label.PreferredSize.Height) + 16;
                var width = Math.Max(56 + label.PreferredSize.Width + 12, 24 + results.Length * 96);
                for (int i = 0; i < results.Length; i++)
                {
                    var captionOfButton = i < parts.Length && parts[i].Length > 0 ? parts[i] : results[i].ToString();
                    var btn = new Button { Text = captionOfButton, DialogResult = results[i], Size = new Size(88, 26), Location = new Point(width - (results.Length - i) * 96, top) };
                    form.Controls.Add(btn);
                    if (i == defaultIndex) form.AcceptButton = btn;
                    form.CancelButton = btn;
                }
                form.ClientSize = new Size(width, top + 38);
                form.Shown += (sender, e) => ((Button)form.AcceptButton).Focus();
                return form.ShowDialog();
            }
        }

        private static Icon Icon(MessageIcon icon)
        {
            switch (icon)
            {
                case MessageIcon.Question: return SystemIcons.Question;
                case MessageIcon.Warning: return SystemIcons.Warning;
                case MessageIcon.Error: return SystemIcons.Error;
                default: return SystemIcons.Information;
            }
        }
    }
}
