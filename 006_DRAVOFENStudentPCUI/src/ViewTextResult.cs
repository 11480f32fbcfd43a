/*
 * Fills this result view from a TextAnalysisResponse: four summary labels and a one-column table
 * of headers and TextTableRow controls. InitData clears the table, then adds a sentence
 * follow-reading section, a row for sentences left unread, and a full-text reading section, in
 * that order. Each control is placed in the next row, using the control count as its index. The
 * log id kept by InitData is passed to the rows built from the response.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DRAVOFEN.Student.PC.Core.ApiClient.Protocal;
using DRAVOFEN.Student.PC.Model;
using DRAVOFEN.Student.PC.UI.Custom;
using DRAVOFEN.Student.PC.UI.Pages;

namespace DRAVOFEN.Student.PC.UI
{
    public partial class ViewTextResult : View2
    {
        /// <summary>
        /// Set by InitData and copied onto each summary and recite row; it stays Guid.Empty until a
        /// response arrives.
        /// </summary>
        private Guid logId = Guid.Empty;
        public ViewTextResult()
        {
            InitializeComponent();
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();

            // Iterates over a copy because removing from the live collection while enumerating it
            // would break the loop. Only TextTableRow controls are removed, so headers stay until
            // the next InitData clears the table.
            foreach (var control in new System.Collections.ArrayList(this.pnlTable.Controls))
            {
                if (control is Custom.TextTableRow)
                {
                    var ctrl = control as Custom.TextTableRow;

                    ctrl.Dispose();
                    this.pnlTable.Controls.Remove(ctrl);
                }
            }
        }

        public override LayoutPage GetLayout()
        {
            return ViewTaskPageLayoutBack.Instance;
        }

        public void InitData(TextAnalysisResponse _Resp)
        {
            if (_Resp == null) return;

            logId = _Resp.LogId;

            lblScore.Text = "得分：" + _Resp.Result;
            lblTaskName.Text = "作业：" + _Resp.Title;
            lbPaperName.Text = "试卷：" + _Resp.Content;
            lbLongTime.Text = "用时：" + _Resp.Duration;

            // Clearing controls, row styles and count together lets repeated calls rebuild the
            // table instead of stacking rows under old ones.
            pnlTable.Controls.Clear();
            pnlTable.RowStyles.Clear();
            pnlTable.RowCount = 0;

            int readCount = 0; //已朗读句子
            if (_Resp.Data != null)
            {
                showDetails(_Resp.Data, ref readCount);
                // The recite counts as one of Count, so it is subtracted along with the read rows.
                // For example, Count 10, a recite and 4 follow-read summaries give 10 - 1 - 4 = 5,
                // shown as one unread row.
                int unreadCount = _Resp.Count - (_Resp.Recite != null ? 1 : 0) - readCount;
                if (unreadCount > 0)
                {
                    Custom.TextTableRow row = new Custom.TextTableRow(unreadCount) { AutoSize = true };
                    addTableRow(row);
                }
            }
            showRecite(_Resp.Recite);
        }

        private void showDetails(TextSummary[] texts, ref int readCount)
        {//只显示跟读记录

            if (texts == null || texts.Length < 0) return;

            List<TextSummary> list = new List<TextSummary>();


            foreach (var text in texts)
            {
                if (text.Items != null)
                {
                    foreach (TextItem item in text.Items)
                    {
                        if (item.Type == TopicContentType.PracticeSpeaking)
                        {
                            // A summary is added once, at its first PracticeSpeaking item, so it
                            // appears and counts once however many such items it holds.
                            list.Add(text);
                            break;
                        }
                    }
                }
            }

            if (list.Count == 0) return;

            addTableHeader("语句跟读");

            // readCount is set only after rows are added and stays 0 when no summary qualifies.
            foreach (TextSummary summary in list)
            {
                Custom.TextTableRow row = new Custom.TextTableRow(summary) { LogId = logId };
                addTableRow(row);
            }
            readCount = list.Count;
        }

        private void showRecite(TextRecite recite)
        {
            if (recite == null) return;
            addTableHeader("全文朗读");

            // Any other ShowPronType is treated as not read aloud.
            bool isRecited = recite.ShowPronType == ShowResultType.Grade || recite.ShowPronType == ShowResultType.GradeAndDetail;//是否朗读
            Custom.TextTableRow row = new Custom.TextTableRow(recite, isRecited) { AutoSize = true, LogId = logId };
            addTableRow(row);

            if (!isRecited)
            {//显示空白行补齐
                Custom.TextTableRow nullrow = new Custom.TextTableRow(0) { AutoSize = true };
                addTableRow(nullrow);
            }
        }

        private void addTableRow(Custom.TextTableRow row)
        {
            row.Dock = DockStyle.Top;
            this.pnlTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Using the current control count as the row index places each new row below the last.
            // A matching RowStyle is added first so styles and rows stay in step.
            this.pnlTable.Controls.Add(row, 0, this.pnlTable.Controls.Count);
        }

        private void addTableHeader(string title)
        {
            TextTableHeader header = new TextTableHeader() { Width = this.pnlTable.Width, Dock = DockStyle.Fill, TableName = title };
            this.pnlTable.RowStyles.Add(new RowStyle());
            this.pnlTable.Controls.Add(header, 0, this.pnlTable.Controls.Count);
        }

        private void pnlTable_SizeChanged(object sender, EventArgs e)
        {
        }
    }
}
