using System;
using System.Windows.Forms;

namespace HouseClient.UI.Controls
{
    /// <summary>
    /// A date box that may be empty: its check box turns the date on and off, and picking a date
    /// turns it on.
    /// </summary>
    public class DevAgeDateTime : UserControl
    {
        private CheckBox _check = new CheckBox();
        private DateTimePicker _picker = new DateTimePicker();

        /// <summary>
        /// Called when the value changes.
        /// </summary>
        public EventHandler ValueChangedHandler;

        public DevAgeDateTime()
        {
            _check.Dock = DockStyle.Left;
            _check.Width = 16;
            _picker.Dock = DockStyle.Fill;
            _picker.Format = DateTimePickerFormat.Custom;
            _picker.CustomFormat = "yyyy-MM-dd";
            Controls.Add(_picker);
            Controls.Add(_check);
            Height = _picker.Height;
            _check.CheckedChanged += delegate { OnValueChanged(); };
            _picker.ValueChanged += delegate
            {
                if (_check.Checked)
                {
                    OnValueChanged();
                }
                _check.Checked = true;
            };
        }

        /// <summary>
        /// The date, or null when the box is empty.
        /// </summary>
        public object Value
        {
            get { return _check.Checked ? (object)_picker.Value.Date : null; }
            set
            {
                if (value != null)
                {
                    _picker.Value = Convert.ToDateTime(value);
                }
                _check.Checked = value != null;
            }
        }

        private void OnValueChanged()
        {
            if (ValueChangedHandler != null)
            {
                ValueChangedHandler(this, EventArgs.Empty);
            }
        }
    }
}
