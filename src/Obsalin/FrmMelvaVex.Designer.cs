namespace Obsalin
{
    partial class FrmMelvaVex
    {
        private Sunny.UI.UILabel LblKeyword;
        private Sunny.UI.UITextBox Keyword;
        private Sunny.UI.UILabel LblLimit;
        private Sunny.UI.UITextBox TargetLimit;
        private Sunny.UI.UISymbolButton BtnStart;
        private Sunny.UI.UISymbolButton BtnStop;
        private Sunny.UI.UISymbolButton BtnSettings;
        private Sunny.UI.UILabel LblStatus;
        private Sunny.UI.UIDataGridView GridResults;
        private Sunny.UI.UIListBox ListLog;

        private void InitializeComponent()
        {
            LblKeyword = new Sunny.UI.UILabel();
            Keyword = new Sunny.UI.UITextBox();
            LblLimit = new Sunny.UI.UILabel();
            TargetLimit = new Sunny.UI.UITextBox();
            BtnStart = new Sunny.UI.UISymbolButton();
            BtnStop = new Sunny.UI.UISymbolButton();
            BtnSettings = new Sunny.UI.UISymbolButton();
            LblStatus = new Sunny.UI.UILabel();
            GridResults = new Sunny.UI.UIDataGridView();
            ListLog = new Sunny.UI.UIListBox();
            SuspendLayout();
            LblKeyword.Name = "LblKeyword";
            LblKeyword.Location = new System.Drawing.Point(12, 15);
            LblKeyword.Size = new System.Drawing.Size(70, 23);
            Keyword.Name = "Keyword";
            Keyword.Location = new System.Drawing.Point(85, 12);
            Keyword.Size = new System.Drawing.Size(200, 23);
            LblLimit.Name = "LblLimit";
            LblLimit.Location = new System.Drawing.Point(300, 15);
            LblLimit.Size = new System.Drawing.Size(50, 23);
            TargetLimit.Name = "TargetLimit";
            TargetLimit.Location = new System.Drawing.Point(355, 12);
            TargetLimit.Size = new System.Drawing.Size(60, 23);
            TargetLimit.Text = "10";
            BtnStart.Name = "BtnStart";
            BtnStart.Location = new System.Drawing.Point(430, 10);
            BtnStart.Size = new System.Drawing.Size(80, 28);
            BtnStart.Click += BtnStart_Click;
            BtnStop.Name = "BtnStop";
            BtnStop.Location = new System.Drawing.Point(515, 10);
            BtnStop.Size = new System.Drawing.Size(80, 28);
            BtnStop.Enabled = false;
            BtnStop.Click += BtnStop_Click;
            BtnSettings.Name = "BtnSettings";
            BtnSettings.Location = new System.Drawing.Point(600, 10);
            BtnSettings.Size = new System.Drawing.Size(90, 28);
            BtnSettings.Click += BtnSettings_Click;
            LblStatus.Name = "LblStatus";
            LblStatus.Location = new System.Drawing.Point(12, 45);
            LblStatus.Size = new System.Drawing.Size(760, 20);
            GridResults.Name = "GridResults";
            GridResults.Location = new System.Drawing.Point(12, 70);
            GridResults.Size = new System.Drawing.Size(760, 250);
            GridResults.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            GridResults.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            GridResults.ReadOnly = true;
            ListLog.Name = "ListLog";
            ListLog.Location = new System.Drawing.Point(12, 330);
            ListLog.Size = new System.Drawing.Size(760, 160);
            ListLog.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            ClientSize = new System.Drawing.Size(784, 501);
            Controls.Add(LblKeyword);
            Controls.Add(Keyword);
            Controls.Add(LblLimit);
            Controls.Add(TargetLimit);
            Controls.Add(BtnStart);
            Controls.Add(BtnStop);
            Controls.Add(BtnSettings);
            Controls.Add(LblStatus);
            Controls.Add(GridResults);
            Controls.Add(ListLog);
            Name = "FrmMelvaVex";
            ResumeLayout(false);
        }
    }
}
