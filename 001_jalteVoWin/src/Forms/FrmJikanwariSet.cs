/*
 * Dialog that lets the user pick one timetable from a list, with an optional checkbox for applying
 * it to the following weeks as well. The caller assigns jikanwariList before showing the form, and
 * the list is bound to the ListBox only when the form loads. After the dialog closes, the caller
 * reads SelectIndex and CheckJikanwariIsRepeat.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Forms
{
    /// <summary>
    /// 反映する時間割を選択するダイアログです。
    /// </summary>
    public class FrmJikanwariSet : FrmDialog
    {
        private ListBox lbJikanwari;
        private CheckBox chkRepeat;

        /// <summary>
        /// 選択肢となる時間割のリスト
        /// </summary>
        public List<JikanwariNoData> jikanwariList { get; set; }

        /// <summary>
        /// 選択された時間割の番号（JIKANWARI_NO）
        /// </summary>
        public int SelectIndex
        {
            get
            {
                // Items are the bound JikanwariNoData objects, so the result is the timetable's
                // JIKANWARI_NO, not its row position; -1 means nothing is selected, for example
                // when the list is empty.
                JikanwariNoData selected = this.lbJikanwari.SelectedItem as JikanwariNoData;
                return (selected != null) ? selected.JIKANWARI_NO : -1;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="useRepeat">繰り返し反映の指定を表示するか</param>
        public FrmJikanwariSet(bool useRepeat)
        {
            this.lbJikanwari = new ListBox();
            this.chkRepeat = new CheckBox();
            this.SuspendLayout();
            this.lbJikanwari.Location = new System.Drawing.Point(12, 12);
            this.lbJikanwari.Size = new System.Drawing.Size(200, 112);
            // Each row shows the item's DISP_STRING property as its text.
            this.lbJikanwari.DisplayMember = "DISP_STRING";
            this.chkRepeat.Location = new System.Drawing.Point(12, 130);
            this.chkRepeat.Size = new System.Drawing.Size(200, 20);
            this.chkRepeat.Text = "以降の週にも繰り返して反映する";
            // When hidden, the box cannot be ticked by the user, so CheckJikanwariIsRepeat stays
            // false unless code sets it.
            this.chkRepeat.Visible = useRepeat;
            this.utbOK.Location = new System.Drawing.Point(56, 158);
            this.utbCancel.Location = new System.Drawing.Point(137, 158);
            this.Controls.Add(this.lbJikanwari);
            this.Controls.Add(this.chkRepeat);
            this.ClientSize = new System.Drawing.Size(224, 192);
            this.Text = "時間割の選択";
            this.Load += (sender, e) =>
            {
                // Binding happens only here, at Load, so jikanwariList must be assigned before the
                // dialog is shown; assigning the property later does not rebind the ListBox.
                this.lbJikanwari.DataSource = this.jikanwariList;
            };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// 選択肢となる時間割が無いかどうか
        /// </summary>
        public bool IsEmptyJikanwariList()
        {
            return this.jikanwariList == null || this.jikanwariList.Count == 0;
        }

        /// <summary>
        /// 繰り返し反映が指定されたかどうか
        /// </summary>
        public bool CheckJikanwariIsRepeat()
        {
            return this.chkRepeat.Checked;
        }
    }
}
