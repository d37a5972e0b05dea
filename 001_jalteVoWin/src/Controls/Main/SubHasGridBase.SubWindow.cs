/*
 * Manages the subwindows a grid screen can open beside itself. ShowSyuanSidokeikakuWindow creates
 * the SyuanSidokeikaku window once and wires its paste request to the virtual
 * OnPastSyuanSidokeikakuSetRequest and its close event to OnCloseSyuanSidokeikakuWindow. Later
 * calls only reselect its content. Closing the window, from code or by the user, runs the close
 * handler, which unhooks both events and clears _syuanSidokeikakuWindow;
 * IsOpenSyuanSidokeikakuWindow reads that null field as closed.
 */
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Win.Forms;

namespace jalteVo.Win.Controls.Main
{
    /// <summary>
    /// グリッド画面から開くサブウィンドウ（指導計画表・教科選択）の処理
    /// </summary>
    public partial class SubHasGridBase
    {
        #region フィールド
        /// <summary>
        /// 指導計画表のサブウィンドウ
        /// </summary>
        private SyuanSidokeikaku _syuanSidokeikakuWindow;

        /// <summary>
        /// 教科選択のサブウィンドウ
        /// </summary>
        protected FrmJikanwariKyoka _selectJikanwariKyokaWindow;
        #endregion

        #region プロパティ
        /// <summary>
        /// 下側のグリッド（デザイナーでは bf の名前で作られています）
        /// </summary>
        protected UltraGrid ugdBottom
        {
            // ugdBottom and ugdRightB both return the same bf grid, so a change made through one
            // name is seen through the other.
            get { return this.bf; }
        }

        /// <summary>
        /// 右下のグリッド（設定画面での呼び名。ugdBottom と同じグリッドです）
        /// </summary>
        protected UltraGrid ugdRightB
        {
            get { return this.bf; }
        }
        #endregion

        #region 指導計画表サブウィンドウ
        /// <summary>
        /// 指導計画表のサブウィンドウを表示します。表示中であれば内容を選び直します。
        /// </summary>
        /// <param name="setting">設定値</param>
        /// <param name="isShow">指導計画表を表示する教科か（falseの場合は閉じます）</param>
        /// <param name="isActivate">サブウィンドウにフォーカスを移すか</param>
        protected void ShowSyuanSidokeikakuWindow(CurrentSettingValues setting, bool isShow = true, bool isActivate = false)
        {
            // When isShow is false the window is closed and isActivate is ignored.
            if (!isShow)
            {
                this.CloseSyuanSidokeikakuWindow();
                return;
            }

            if (this._syuanSidokeikakuWindow == null)
            {
                this._syuanSidokeikakuWindow = new SyuanSidokeikaku(setting);
                // The close handler is attached through the SubWindowBase cast, which selects the
                // CloseWindow event that SubWindowBase raises from its form's FormClosing.
                this._syuanSidokeikakuWindow.PasetTuutiBunreiSetRequest += this.OnPastSyuanSidokeikakuSetRequest;
                ((SubWindowBase)this._syuanSidokeikakuWindow).CloseWindow += this.OnCloseSyuanSidokeikakuWindow;
                // ShowWindow puts the control in a tool window owned by the form hosting this
                // screen, so the window stays above that form.
                this._syuanSidokeikakuWindow.ShowWindow(this.FindForm(), "指導計画表");
            }
            else
            {
                // An open window is not rebuilt; it receives the new setting instead.
                this._syuanSidokeikakuWindow.ReSelectedControl(setting);
            }

            if (isActivate)
            {
                // WindowForm is the form created by ShowWindow, so it exists on both paths above.
                this._syuanSidokeikakuWindow.WindowForm.Activate();
            }
        }

        /// <summary>
        /// 指導計画表のサブウィンドウが表示されているかどうか
        /// </summary>
        protected bool IsOpenSyuanSidokeikakuWindow()
        {
            return this._syuanSidokeikakuWindow != null;
        }

        /// <summary>
        /// 指導計画表のサブウィンドウを閉じます。
        /// </summary>
        public void CloseSyuanSidokeikakuWindow()
        {
            if (this._syuanSidokeikakuWindow != null)
            {
                // Closing raises FormClosing on the window's form, and through CloseWindow this
                // reaches OnCloseSyuanSidokeikakuWindow, which clears the field.
                this._syuanSidokeikakuWindow.CloseWindowForm();
            }
        }

        /// <summary>
        /// 指導計画表のサブウィンドウが閉じられた時の処理
        /// </summary>
        private void OnCloseSyuanSidokeikakuWindow(object sender, CancelEventArgs e)
        {
            this._syuanSidokeikakuWindow.PasetTuutiBunreiSetRequest -= this.OnPastSyuanSidokeikakuSetRequest;
            ((SubWindowBase)this._syuanSidokeikakuWindow).CloseWindow -= this.OnCloseSyuanSidokeikakuWindow;
            // Clearing the field makes the next ShowSyuanSidokeikakuWindow call build a fresh
            // window.
            this._syuanSidokeikakuWindow = null;
        }

        /// <summary>
        /// 指導計画表のサブウィンドウから貼り付けを要求された時の処理
        /// </summary>
        /// <param name="value">貼り付ける文字列</param>
        protected virtual void OnPastSyuanSidokeikakuSetRequest(string value)
        {
        }
        #endregion

        #region 教科選択サブウィンドウ
        /// <summary>
        /// 教科選択のサブウィンドウで教科が選ばれた時の処理
        /// </summary>
        protected virtual void OnSelectKyokaJikanwariSetRequest(RIGHTNAVI_SYUAN_EVENT_TYPE eventType, int value)
        {
        }
        #endregion
    }
}
