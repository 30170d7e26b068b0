using System.Drawing;
using System.Windows.Forms;

namespace DorroRio.WorkflowConductor
{
    /// <summary>
    /// The launcher's message dialog: a message, one button that closes it, and a caption.
    /// </summary>
    public class EpicMessageBox : Form
    {
        private readonly Label _message = new Label();
        private readonly Button _button = new Button();

        public EpicMessageBox()
        {
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = true;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Padding = new Padding(12);

            _message.AutoSize = true;
            _message.MaximumSize = new Size(460, 0);
            _message.Location = new Point(12, 12);

            _button.AutoSize = true;
            _button.DialogResult = DialogResult.OK;

            Controls.Add(_message);
            Controls.Add(_button);
            AcceptButton = _button;
        }

        /// <summary>
        /// Sets the message, the button's text and the caption.
        /// </summary>
        public void SetUI(string message, string buttonText, string caption)
        {
            _message.Text = message;
            _button.Text = buttonText;
            Text = caption;
            _button.Location = new Point(12 + System.Math.Max(0, _message.PreferredSize.Width - 75), _message.Bottom + 16);
        }
    }
}
