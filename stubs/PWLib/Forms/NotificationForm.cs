// Stand-in for the maker's PWLib notification window: lists each notification with its time and level, and shows itself.
using System;
using System.Drawing;
using System.Windows.Forms;
using NLog;

namespace PWLib.Forms
{
    public class NotificationForm : SingleInstanceForm
    {
        private readonly ListView _list = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true };

        public NotificationForm()
        {
            Text = "Notifications";
            Size = new Size(600, 250);
            _list.Columns.Add("Time", 90);
            _list.Columns.Add("Level", 60);
            _list.Columns.Add("Message", 430);
            Controls.Add(_list);
            Notification.Posted += OnPosted;
        }

        private void OnPosted(LogLevel level, string message)
        {
            Action add = () => {
                var item = new ListViewItem(new[] { DateTime.Now.ToString("HH:mm:ss"), level.ToString(), message });
                item.ForeColor = level == LogLevel.Error ? Color.Red : Color.DarkOrange;
                _list.Items.Add(item);
                Show();
            };
            if (IsDisposed) { return; }
            if (InvokeRequired) { BeginInvoke(add); }
            else { add(); }
        }

        protected override void Dispose(bool disposing)
        {
            Notification.Posted -= OnPosted;
            base.Dispose(disposing);
        }
    }
}
