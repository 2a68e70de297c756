// Stand-in for the host application's framework: the bar above a details form that shows the object's warnings.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Csla.Validation;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.Controls.Alerts
{
    /// <summary>
    /// Shows the warnings (and broken rules) of its DataSource object in one line; hidden while the
    /// object has none. Follows the object's property changes.
    /// </summary>
    public class AlertPanel : Panel
    {
        private readonly Label mLabel;
        private IBacchusGenericBusinessBase mDataSource;
        private Color mBorderColor = SystemColors.InactiveBorder;

        public AlertPanel()
        {
            mLabel = new Label();
            mLabel.Dock = DockStyle.Fill;
            mLabel.TextAlign = ContentAlignment.MiddleLeft;
            mLabel.AutoEllipsis = true;
            Controls.Add(mLabel);
            Height = 23;
        }

        /// <summary>The object whose alerts are shown.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set
            {
                INotifyPropertyChanged old = mDataSource as INotifyPropertyChanged;
                if (old != null)
                {
                    old.PropertyChanged -= DataSource_PropertyChanged;
                }
                mDataSource = value;
                INotifyPropertyChanged current = mDataSource as INotifyPropertyChanged;
                if (current != null)
                {
                    current.PropertyChanged += DataSource_PropertyChanged;
                }
                RefreshAlerts();
            }
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set
            {
                mBorderColor = value;
                Invalidate();
            }
        }

        /// <summary>The text shown (empty when there are no alerts).</summary>
        [Browsable(false)]
        public string AlertText
        {
            get { return mLabel.Text; }
        }

        /// <summary>Reads the object's alerts again.</summary>
        public void RefreshAlerts()
        {
            StringBuilder text = new StringBuilder();
            if (mDataSource != null)
            {
                AppendRules(text, mDataSource.GetAllWarnings());
            }
            mLabel.Text = text.ToString();
            if (!DesignMode)
            {
                Visible = text.Length > 0;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(mBorderColor))
            {
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        private static void AppendRules(StringBuilder text, BrokenRulesCollection rules)
        {
            if (rules == null)
            {
                return;
            }
            foreach (BrokenRule rule in rules)
            {
                if (text.Length > 0)
                {
                    text.Append("; ");
                }
                text.Append(rule.Description);
            }
        }

        private void DataSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(RefreshAlerts));
            }
            else
            {
                RefreshAlerts();
            }
        }
    }
}
