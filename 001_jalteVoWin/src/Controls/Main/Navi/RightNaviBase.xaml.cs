/*
 * Base class for the right-hand navigation control, which turns button clicks and radio-button
 * changes into events that the page using the control subscribes to. Plain buttons raise
 * RightNaviCommonButtonClick with an event type and the value 0, and settings buttons raise
 * SetteiPageButtonClick with a page code. Radio-button handlers start from a default value and
 * pass it by reference to an overridable hook. Unless suspendMode is set, they then raise the
 * event with the result as an int. The return and weekly-subject buttons first raise
 * OnValidateUpdate and continue only when the shared cache's IsValidate is true, and the bookmark
 * methods maintain the cache's MyBookmarkPage list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using jalteVo.Data;
using jalteVo.Data.Enums;
using jalteVo.Win.Misc;
using jalteVo.Data.Entities;

namespace jalteVo.Win.Controls.Main.Navi
{
    /// <summary>
    /// zaldatra 右ナビ の処理
    /// </summary>
    public class RightNaviBase : UserControl
    {
        /// <summary>
        /// Trueの間は選択イベントを通知しない
        /// </summary>
        public bool suspendMode;

        /// <summary>
        /// サブページコード
        /// </summary>
        public int subPageCode { get; set; }

        /// <summary>
        /// 指導要録からのボタンか
        /// </summary>
        public Boolean IsSideButtonOfSidoYouroku { get; set; }

        //キャッシュデータ
        protected QuatetoCache _quatetoCache = QuatetoCache.GetInstance();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RightNaviBase()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public virtual void InitializeRightNavi()
        {
            // Resets the flag to false on every initialization; an override that does not call the
            // base method keeps whatever value the flag had before.
            this.IsSideButtonOfSidoYouroku = false;
        }

        /// <summary>
        /// 更新ボタンのクリックイベント
        /// </summary>
        protected void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            // Raising an event that has no subscribers would throw a NullReferenceException, so
            // each handler checks first; when nothing is attached, the click is ignored.
            if (!(this.RightNaviCommonButtonClick == null))
            {
                // Plain buttons carry no extra state, so each one sends 0 as the value and the
                // receiver tells them apart only by the event type.
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.UPDATE, 0);
            }
        }

        /// <summary>
        /// 印刷ボタンのクリックイベント
        /// </summary>
        protected void btnPrint_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.PRINT, 0);
            }
        }

        /// <summary>
        /// Excel出力ボタンのクリックイベント
        /// </summary>
        protected void btnOutputExcel_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.OUT_EXCEL, 0);
            }
        }

        /// <summary>
        /// 戻るボタンのクリックイベント
        /// </summary>
        protected void btnReturn_Click(object sender, RoutedEventArgs e)
        {
            // Validation handlers run synchronously before IsValidate is read below, so whatever
            // they leave in the shared cache decides whether the STAFF_START event is raised.
            if (!(this.OnValidateUpdate == null))
            {
                this.OnValidateUpdate();
            }
            // With no validation subscriber, the cache's current IsValidate value alone decides;
            // when it is false, nothing is raised.
            if (this._quatetoCache.IsValidate &&  !(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.STAFF_START, 0);
            }
        }

        /// <summary>
        /// 終了ボタンのクリックイベント
        /// </summary>
        protected void btnExit_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.EXIT, 0);
            }
        }

        /// <summary>
        /// 再読込ボタンのクリックイベント
        /// </summary>
        protected void btnReloadData_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RELOAD_DATA, 0);
            }
        }

        /// <summary>
        /// 前データボタンのクリックイベント
        /// </summary>
        protected void btnPastData_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.PAST_DATA, 0);
            }
        }

        /// <summary>
        /// データクリアボタンのクリックイベント
        /// </summary>
        protected void btnClearData_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.CLEAR_DATA, 0);
            }
        }

        /// <summary>
        /// 追加ボタンのクリックイベント
        /// </summary>
        protected void btnGridAddNew_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.GRID_ADD_NEW, 0);
            }
        }

        /// <summary>
        /// 行を上へボタンのクリックイベント
        /// </summary>
        protected void btnGridMoveUp_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_UP, 0);
            }
        }

        /// <summary>
        /// 行を下へボタンのクリックイベント
        /// </summary>
        protected void btnGridMoveDown_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_DOWN, 0);
            }
        }

        /// <summary>
        /// 削除ボタンのクリックイベント
        /// </summary>
        protected void btnGridDelete_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.GRID_DELETE, 0);
            }
        }

        /// <summary>
        /// 値を初期化ボタンのクリックイベント
        /// </summary>
        protected void btnInitializeValue_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.INITIALIZE_VALUE, 0);
            }
        }

        /// <summary>
        /// カーソル移動の選択時のイベント
        /// </summary>
        protected virtual void rbtnMoveCursor_Checked(object sender, RoutedEventArgs e)
        {
            // WPF raises Checked also when IsChecked is set from code, so setting suspendMode to
            // true around such changes keeps them from being reported as events.
            if (!this.suspendMode)
            {
                if (!(this.RightNaviCommonButtonClick == null))
                {
                    // FIXED_OPERATION is what gets sent when no override changes it; for example,
                    // an override that sets another CURSOR_MOVE member makes the event carry that
                    // member's integer value instead.
                    CURSOR_MOVE e2 = CURSOR_MOVE.FIXED_OPERATION;
                    OnMoveCursorChecked(ref e2);
                    // The cast sends the enum's underlying integer, so the receiver has to cast
                    // the int back to CURSOR_MOVE to read it.
                    this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RIGHT_CURSOR_MOV, (int)e2);
                }
            }
            return;
        }

        /// <summary>
        /// Empty here, so this class reports the default value unchanged; derived controls override
        /// it to choose the value that is sent.
        /// </summary>
        protected virtual void OnMoveCursorChecked(ref CURSOR_MOVE value)
        {

        }


        /// <summary>
        /// Empty hook following the same by-reference pattern, taking a plain int instead of an
        /// enum.
        /// </summary>
        protected virtual void OnOutTypeChecked(ref int value)
        {

        }


        /// <summary>
        /// 週末表示 [表示] / [非表示] でのイベント
        /// </summary>
        protected virtual void rbtnDispWeekend_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.suspendMode)
            {
                if (!(this.RightNaviCommonButtonClick == null))
                {
                    // NO is sent unless OnDispWeekendChecked changes it, so a derived control that
                    // does not override the hook always reports NO with RIGHT_DISP_WEEKEND.
                    BOOL_YES_NO e2 = BOOL_YES_NO.NO;
                    OnDispWeekendChecked(ref e2);
                    this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RIGHT_DISP_WEEKEND, (int)e2);
                }
            }
            return;
        }

        protected virtual void OnDispWeekendChecked(ref BOOL_YES_NO value)
        {

        }


        /// <summary>
        /// 月累計表示を [表示] / [非表示] にでのイベント
        /// </summary>
        protected virtual void rbtnDispTukiRuikei_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.suspendMode)
            {
                if (!(this.RightNaviCommonButtonClick == null))
                {
                    // Defaults to NO like the weekend handler; only the event type
                    // RIGHT_DISP_TUKIRUIKEI and the hook differ.
                    BOOL_YES_NO e2 = BOOL_YES_NO.NO;
                    OnDispTukiRuikeiChecked(ref e2);
                    this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RIGHT_DISP_TUKIRUIKEI, (int)e2);
                }
            }
            return;
        }

        protected virtual void OnDispTukiRuikeiChecked(ref BOOL_YES_NO value)
        {

        }


        /// <summary>
        /// 時数実績を [表示] / [非表示] にしたらのイベント
        /// </summary>
        protected virtual void rbtnDispJisseki_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.suspendMode)
            {
                if (!(this.RightNaviCommonButtonClick == null))
                {
                    // Defaults to NO; the receiver tells this toggle apart from the other yes/no
                    // toggles only by RIGHT_DISP_JISSEKI.
                    BOOL_YES_NO e2 = BOOL_YES_NO.NO;
                    OnDispJissekiChecked(ref e2);
                    this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RIGHT_DISP_JISSEKI, (int)e2);
                }
            }
            return;
        }

        protected virtual void OnDispJissekiChecked(ref BOOL_YES_NO value)
        {

        }


        /// <summary>
        /// 配置時数の表示切替でのイベント
        /// </summary>
        protected virtual void rbtnDispPositionJisuu_Checked(object sender, RoutedEventArgs e)
        {
            if (!this.suspendMode)
            {
                if (!(this.RightNaviCommonButtonClick == null))
                {
                    // The hook starts from MAIN_POSITON_BUILD_WEEKEND_MONTH, and the
                    // SYUAN_LAYOUT_TYPE it leaves is sent as its integer value with
                    // RIGHT_POSITON_BUILD_JISUU_TYPE.
                    SYUAN_LAYOUT_TYPE e2 = SYUAN_LAYOUT_TYPE.MAIN_POSITON_BUILD_WEEKEND_MONTH;
                    OnDispPositionJisuuChecked(ref e2);
                    this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.RIGHT_POSITON_BUILD_JISUU_TYPE, (int)e2);
                }
            }
            return;
        }

        protected virtual void OnDispPositionJisuuChecked(ref SYUAN_LAYOUT_TYPE value)
        {

        }



        /// <summary>
        /// Excelから転記貼付ボタンのクリックイベント
        /// </summary>
        protected void btnPastExcelToTangen_Click(object sender, RoutedEventArgs e)
        {
            if (!(this.RightNaviCommonButtonClick == null))
            {
                this.RightNaviCommonButtonClick(RIGHTNAVI_COMMON_EVENT_TYPE.PAST_EXCEL_TO_TANGEN, 0);
            }
        }

        /// <summary>
        /// [基本]時間割設定
        /// </summary>
        protected virtual void btnSetteiJikanwari_Click(object sender, RoutedEventArgs e)
        {
            // Settings buttons use a separate event, so the receiver gets a SETTEI_PAGE_CD page
            // code rather than a RIGHTNAVI_COMMON_EVENT_TYPE, and each sends 0 as the value. These
            // handlers are virtual, so a derived control can send a different page code for a
            // button.
            if (this.SetteiPageButtonClick != null)
            {
                this.SetteiPageButtonClick(SETTEI_PAGE_CD.BASE_TIME_WARI, 0);
            }
        }

        /// <summary>
        /// [基本]行事予定設定
        /// </summary>
        protected virtual void btnSetteiGyojiyotei_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.BASE_GY0JI_YOTEI, 0);
            }
        }

        /// <summary>
        /// [共通]データロック
        /// </summary>
        protected virtual void btnSetteiDataLock_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_DATA_LOCK, 0);
            }
        }

        /// <summary>
        /// [共通]学校情報設定
        /// </summary>
        protected virtual void btnSetteiGakko_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_GAKKO_JOHO, 0);
            }
        }

        /// <summary>
        /// [共通]始業終業時刻設定
        /// </summary>
        protected virtual void btnSetteiOfStartEndTime_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_START_END_TIME, 0);
            }
        }

        /// <summary>
        /// [共通]順序設定
        /// </summary>
        protected virtual void btnSetteiJyunkyo_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_RECORD_ORDER, 0);
            }
        }

        /// <summary>
        /// [共通]先生一覧
        /// </summary>
        protected virtual void btnSetteiTeacher_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_TEACHER_LIST, 0);
            }
        }

        /// <summary>
        /// [診断文]単元
        /// </summary>
        protected virtual void btnSetteiSindanbunTangen_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.SINDANBUN_TANGEN, 0);
            }
        }

        /// <summary>
        /// [診断文]科目
        /// </summary>
        protected virtual void btnSetteiSindanbunKanten_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.SINDANBUN_KAMOKU, 0);
            }
        }

        /// <summary>
        /// [観点]観点管理
        /// </summary>
        protected virtual void btnSetteiKanitai_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.KANTEN_MANEGEMENT, 0);
            }
        }

        /// <summary>
        /// [得点]得点入力
        /// </summary>
        protected virtual void btnSetteiTokuten_Click(object sender, RoutedEventArgs e)
        {
            if (SetteiPageButtonClick != null)
            {
                SetteiPageButtonClick(SETTEI_PAGE_CD.KANTEN_MANEGEMENT, 0);
            }
        }

        /// <summary>
        /// [共通]週案教科設定
        /// </summary>
        protected virtual void btnSetteiSyuanKyoka_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other settings buttons, this one validates first, following the same rule
            // as the return button: the page event is raised only if IsValidate is true after the
            // validation handlers have run.
            if (this.OnValidateUpdate != null)
            {
                this.OnValidateUpdate();
            }
            if (this._quatetoCache.IsValidate && this.SetteiPageButtonClick != null)
            {
                this.SetteiPageButtonClick(SETTEI_PAGE_CD.COMMON_SYUAN_KAMOKU, 0);
            }
        }

        /// <summary>
        /// Empty hook taking a page code by reference, in the same style as the radio-button hooks.
        /// </summary>
        protected virtual void OnSetteiKomokuByChecked(ref SETTEI_PAGE_CD value)
        {

        }

        /// <summary>
        /// Lets code outside this class raise SetteiPageButtonClick with any page code and value;
        /// the event is invoked directly, so at least one handler must be attached or the call
        /// throws.
        /// </summary>
        public void ShowSettiPage(SETTEI_PAGE_CD eventType, int value)
        {
            this.SetteiPageButtonClick(eventType, value);
        }


        /// <summary>
        /// Has no body in this class, so calling it does nothing.
        /// </summary>
        public void UpdateTopNavi()
        {

        }

        //以下、メソッド＿ブックマーク
        #region ブックマーク関連処理　ブックマークのページ名、コードの登録・取得処理メソッド

        /// <summary>
        /// ブックマークリストに指定ページを登録する
        /// </summary>
        /// <param name="code">登録したいページコード</param>
        /// <param name="name">登録したいページ名</param>
        public void SetBookmarkPage(Int32 code, string name)
        {
            //0はブックマーク除外
            if (code == 0)
            {
                return;
            }

            // Collects every entry with this code, so when the list holds duplicates, all of them
            // are renamed. For example, with entries (12, "A") and (12, "A"), a call with (12,
            // "B") renames both, while a call with code 13 appends one new entry.
            List<BookmarkPage> b = _quatetoCache.AppRecodeData.MyBookmarkPage.Where<BookmarkPage>(q => q.PageCode == code).ToList();

            //登録済みの場合は、ページ名を更新
            if (b.Count > 0)
            {
                foreach (BookmarkPage q in b)
                {
                    q.PageName = name;
                }
            }
            else
            {
                //この場合、未登録なのでブックマークへ登録
                _quatetoCache.AppRecodeData.MyBookmarkPage.Add(new BookmarkPage(code, name));
            }
        }

        /// <summary>
        /// ブックマークリストから指定コードのページを取得する
        /// </summary>
        /// <param name="code">取得したいページコード</param>
        /// <returns>ブックマーク登録されているページ（未登録の場合はnull）</returns>
        public BookmarkPage GetBookmarkPage(Int32 code)
        {
            // When several entries share the code, the first in list order is returned; its name
            // is the one last passed to SetBookmarkPage for that code, since that method renames
            // every match.
            return _quatetoCache.AppRecodeData.MyBookmarkPage.Where(q => q.PageCode == code).FirstOrDefault();
        }
        #endregion

        #region 利用側で使用するコントロールイベント宣言
        /// <summary>
        /// 右ナビボタンクリックイベント
        /// </summary>
        public virtual event NaviCommonEventHander<RIGHTNAVI_COMMON_EVENT_TYPE> RightNaviCommonButtonClick;

        /// <summary>
        /// 右ナビ設定遷移ボタンクリックイベント
        /// </summary>
        public virtual event NaviCommonEventHander<SETTEI_PAGE_CD> SetteiPageButtonClick;

        /// <summary>
        /// Validate処理_イベント宣言
        /// </summary>
        public virtual event ValidateUpdateEventHander OnValidateUpdate;

        private Boolean _isValidateBusy;
        #endregion

    }
}
