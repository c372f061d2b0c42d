/*
 * Loads the settings of one RemoteProjectSource into the form's controls when Source is set, and
 * copies the controls' values back onto that same object when OK is clicked. Source must be set
 * before OK is clicked, because the OK handler writes through it. Only that handler writes to the
 * source.
 */
using System;
using System.Windows.Forms;
using TSGlobalize;

namespace ProjectSources
{
    /// <summary>
    /// Edits the connection settings of a RemoteProjectSource; OK writes them back to the source.
    /// </summary>
    public partial class FormRemoteProjectSourceConfigure : Form
    {
        /// <summary>
        /// Null until Source is set, and buttonOK_Click dereferences it.
        /// </summary>
        private RemoteProjectSource _source = null;

        public FormRemoteProjectSourceConfigure()
        {
            InitializeComponent();

            // Translated before the source's values are put into the boxes.
            Localizer.Instance.TranslateControls(this);
        }

        public RemoteProjectSource Source
        {
            set
            {
                _source = value;
                textBoxName.Text = _source.SourceName;
                textBoxAddress.Text = _source.Address;
                // A value outside this box's Minimum to Maximum range makes the NumericUpDown
                // setter throw, so the controls after it are left unfilled.
                numericUpDownPort.Value = _source.Port;
                // Protocol is used directly as the item index: -1 clears the selection, and an
                // index past the last item makes the setter throw.
                comboBoxProtocol.SelectedIndex = _source.Protocol;
                numericUpDownPollTime.Value = _source.PollTime;
                numericUpDownTimeOut.Value = _source.TimeOut;
                numericUpDownRetryCount.Value = _source.RetryCount;
                textBoxSecurityKey.Text = _source.SecurityKey;
                checkBoxUseCompression.Checked = _source.UseCompression;
                checkBoxEnabled.Checked = _source.Enabled;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            _source.SourceName = textBoxName.Text;
            _source.Address = textBoxAddress.Text;
            _source.Port = (int)numericUpDownPort.Value;
            _source.Protocol = comboBoxProtocol.SelectedIndex;
            _source.PollTime = (int)numericUpDownPollTime.Value;
            _source.TimeOut = (int)numericUpDownTimeOut.Value;
            _source.RetryCount = (int)numericUpDownRetryCount.Value;
            _source.SecurityKey = textBoxSecurityKey.Text;
            _source.UseCompression = checkBoxUseCompression.Checked;
            _source.Enabled = checkBoxEnabled.Checked;
        }
    }
}
