// Stand-in for the maker's PWLib log window: shows the NLog messages logged while it is open.
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;
using NLog.Targets;

namespace PWLib.Forms
{
    public class NLogForm : Form
    {
        private readonly TextBox _textBox = new TextBox
        {
            Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false,
            Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 8.25f),
        };
        private readonly MethodCallTarget _target;

        public NLogForm()
        {
            Text = "Log";
            Size = new Size(700, 400);
            Controls.Add(_textBox);
            _target = new MethodCallTarget("NLogForm" + GetHashCode(), (logEvent, parameters) => Append(logEvent));
            LogUtil.AddTarget(_target);
        }

        private void Append(LogEventInfo logEvent)
        {
            string line = $"{logEvent.TimeStamp:HH:mm:ss.fff} {logEvent.Level} {logEvent.LoggerName}: {logEvent.FormattedMessage}"
                + (logEvent.Exception == null ? "" : " " + logEvent.Exception.Message) + Environment.NewLine;
            if (IsDisposed) { return; }
            if (InvokeRequired) {
                BeginInvoke(new Action(() => _textBox.AppendText(line)));
            }
            else {
                _textBox.AppendText(line);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            var config = LogManager.Configuration;
            config?.RemoveTarget(_target.Name);
            LogManager.Configuration = config;
            base.OnFormClosed(e);
        }
    }
}
