namespace jalteVo.Data.Entities
{
    using System.Collections.Generic;

    using jalteVo.Data.Enums;

    /// <summary>
    /// Windows　UserSetting情報
    /// </summary>
    public class AppRecodeData
    {
        /// <summary>
        /// 文字フォント倍化を呼び出しが初回読み込みの場合
        /// </summary>
        public bool IsInitLargeFontChange { get; set; }

        /// <summary>
        /// 文字フォント倍化モードチェック
        /// </summary>
        public bool IsLargeFontMode { get; set; }

        /// <summary>
        /// 画面上表示するブックマークのページ情報
        /// </summary>
        public List<BookmarkPage> MyBookmarkPage { get; set; }

        /// <summary>
        /// 週末の表示フラグ
        /// </summary>
        public bool IsDispWeekend { get; set; }

        /// <summary>
        /// 月累計の表示フラグ
        /// </summary>
        public bool IsDispTukiRuikei { get; set; }

        /// <summary>
        /// 実績の表示フラグ
        /// </summary>
        public bool IsDispJisseki { get; set; }

        /// <summary>
        /// 朝の時間表示フラグ
        /// </summary>
        public bool IsDispAsanojikan { get; set; }

        /// <summary>
        /// その他時間表示フラグ
        /// </summary>
        public bool IsDispSonotajikan { get; set; }

        /// <summary>
        /// 行事予定の表示フラグ
        /// </summary>
        public BOOL_YES_NO IsDispGyojiyotei { get; set; }

        /// <summary>
        /// ①週日課表の表示レイアウト
        /// </summary>
        public SYUAN_LAYOUT_TYPE SyuanLayoutType { get; set; }

        /// <summary>
        /// 選択した週のNO
        /// </summary>
        public int selDetailWeekNo { get; set; }

        /// <summary>
        /// 開く週一覧のID
        /// </summary>
        public int selDetailWheekList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppRecodeData()
        {
            // Only the time rows and the event row start visible; results, monthly totals and
            // weekends start hidden. MyBookmarkPage is not set here and stays null until assigned,
            // so readers must allow for null.
            IsLargeFontMode = false;
            IsDispJisseki = false;
            IsDispTukiRuikei = false;
            IsDispWeekend = false;
            IsDispAsanojikan = true;
            IsDispSonotajikan = true;
            IsDispGyojiyotei = BOOL_YES_NO.YES;
            SyuanLayoutType = SYUAN_LAYOUT_TYPE.DEFAULT;
            // Both week selections start at 0 until the user picks a week.
            selDetailWheekList = 0;
            selDetailWeekNo = 0;
        }
    }
}
