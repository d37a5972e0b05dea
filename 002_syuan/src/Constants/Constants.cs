/*
 * Application-wide values held as static readonly fields. They cover the current year as a string,
 * a subject limit, retry settings for database access, grid colours, tables of display names,
 * report paper sizes and the names of viewer toolbar items. Most string arrays are lookup tables
 * read by a code. Index 0 holds an empty string, so code 0 shows nothing and code n reads element
 * n directly.
 */
using System.Collections.Generic;
using System.Drawing;

namespace jalteVo.Data.Constants
{
    /// <summary>
    /// アプリケーションの各種定数を保持するクラスです。
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// 現年度.
        /// </summary>
        public static readonly string CURRENT_NENDO = "2021";
        /// <summary>
        /// 教科設定数.
        /// </summary>
        public static readonly int KYOKA_USE_MAX = 40;
        /// <summary>
        /// 入力セルの入力選択時背景色.
        /// </summary>
        public static readonly Color INPUT_SENTAKU_BACKCOLOR = Color.LightYellow;
        /// <summary>
        /// データベースファイルへのアクセスが失敗した際のリトライ回数.
        /// </summary>
        public static readonly int SHARE_DATABASE_ERROR_RETRY_TIME = 10;
        /// <summary>
        /// データベースファイルへのアクセスが失敗した際のスリープ時間.
        /// </summary>
        public static readonly int SHARE_DATABASE_ERROR_SLEEP_COUNT = 3;
        /// <summary>
        /// パスワードの秘密の質問内容.
        /// </summary>
        public static readonly string[] PASS_HIMITU_SITUMON = { "卒業した小学校は？", "勤務先の電話番号は？", "昔呼ばれていたアダナは？", "母親の旧姓は?", "あなたの出身地は?" };
        /// <summary>
        /// 欠席コード.
        /// </summary>
        public static readonly string KESSEKI_KIGO = "欠";
        /// <summary>
        /// ○×で使用する表記名.
        /// </summary>
        public static readonly string[] MARUBATU_TYPE_NAME = { "", "○", "×", "△", "○", "×" };
        /// <summary>
        /// かんたん入力で使用する表記名.
        /// </summary>
        public static readonly string[] KANITAI_TYPE_NAME = { "", "C", "B", "A", "A", "C" };
        /// <summary>
        /// 評価入力で使用する表記名.
        /// </summary>
        public static readonly string[] HYOKA_TYPE_NAME = { "", "C", "B", "A", "A", "C", "B" };
        /// <summary>
        /// 判定入力で使用する表記名.
        /// </summary>
        public static readonly string[] HANTEI_TYPE_NAME = { "", "1", "2", "3", "3", "1", "2" };
        /// <summary>
        /// 通知票コメント記号.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_KIGO = { "", "△", "○", "◎" };
        /// <summary>
        /// 通知票コメント記号（黒色）.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_KIGO_BLK = { "", "△", "", "○" };
        /// <summary>
        /// 通知票項目別評価名.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_ALPHA = { "", "Ｃ", "Ｂ", "Ａ" };
        /// <summary>
        /// Half-width twin of TUUTI_HYOKA_NAME_ALPHA: the same indexes 1 to 3 give C, B and A, but
        /// as ASCII letters instead of full-width ones.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_SALPHA = { "", "C", "B", "A" };
        /// <summary>
        /// 通知票コメント評価名.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_NUM = { "", "１", "２", "３" };
        /// <summary>
        /// Half-width twin of TUUTI_HYOKA_NAME_NUM, mapping codes 1 to 3 onto ASCII digits.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_SNUM = { "", "1", "2", "3" };
        /// <summary>
        /// Only code 3 yields a mark; codes 0 to 2 give an empty string. Code 3 is the entry that
        /// reads A or 3 in the sibling tables.
        /// </summary>
        public static readonly string[] TUUTI_HYOKA_NAME_MARU_BLK = { "", "", "", "○" };
        /// <summary>
        /// 学期名のショート表記.
        /// </summary>
        public static readonly string[] GAKKI_NAME_SHORT =
        {
            "", "１", "２", "３", "前", "後"
        };
        /// <summary>
        /// 学期名の詳細表記.
        /// </summary>
        public static readonly string[] GAKKI_NAME =
        {
            "", "１学期", "２学期", "３学期", "前期", "後期"
        };
        /// <summary>
        /// DataGridViewのデータ入力不可エリアの背景色
        /// </summary>
        public static readonly Color DATALOCK_COLOR = Color.FromArgb(235, 235, 235);
        /// <summary>
        /// Seven colours at indexes 0 to 6. Unlike the name tables there is no blank slot at index
        /// 0, and an index of 7 or more throws IndexOutOfRangeException.
        /// </summary>
        public static readonly Color[] KANTEN_BACKCOLOR =
        {
            Color.HotPink,
            Color.LightGreen,
            Color.LightBlue,
            Color.LightCoral,
            Color.LimeGreen,
            Color.LightSalmon,
            Color.LightYellow,
        };
        #region "授業計画用の色一覧"
        /// <summary>
        /// 53 entries: White at index 0, then the same 13 colours repeated four times at 1–13,
        /// 14–26, 27–39 and 40–52, as the inline markers note. Any index i ≥ 1 therefore shows the
        /// colour of ((i − 1) mod 13) + 1. For example, index 15 gives (14 mod 13) + 1 = 2, which
        /// is (255,153,102). An edit to one block must be repeated in all four to keep them alike.
        /// </summary>
        public static readonly Color[] JIKANWARI_KYOKA_COLOR =
        {
            // 0 → 1
            Color.White,
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(255, 153, 102),
            Color.FromArgb(153, 204, 255),
            Color.FromArgb(153, 204, 102),
            Color.FromArgb(255, 204, 102),
            Color.FromArgb(204, 153, 204),
            Color.FromArgb(204, 153, 102),
            Color.FromArgb(255, 153, 153),
            Color.FromArgb(51, 204, 153),
            Color.FromArgb(153, 204, 204),
            Color.FromArgb(204, 255, 102),
            Color.FromArgb(51, 204, 204),
            Color.FromArgb(153, 153, 204),
            // 1 → 14
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(255, 153, 102),
            Color.FromArgb(153, 204, 255),
            Color.FromArgb(153, 204, 102),
            Color.FromArgb(255, 204, 102),
            Color.FromArgb(204, 153, 204),
            Color.FromArgb(204, 153, 102),
            Color.FromArgb(255, 153, 153),
            Color.FromArgb(51, 204, 153),
            Color.FromArgb(153, 204, 204),
            Color.FromArgb(204, 255, 102),
            Color.FromArgb(51, 204, 204),
            Color.FromArgb(153, 153, 204),
            // 2 → 27
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(255, 153, 102),
            Color.FromArgb(153, 204, 255),
            Color.FromArgb(153, 204, 102),
            Color.FromArgb(255, 204, 102),
            Color.FromArgb(204, 153, 204),
            Color.FromArgb(204, 153, 102),
            Color.FromArgb(255, 153, 153),
            Color.FromArgb(51, 204, 153),
            Color.FromArgb(153, 204, 204),
            Color.FromArgb(204, 255, 102),
            Color.FromArgb(51, 204, 204),
            Color.FromArgb(153, 153, 204),
            // 3 → 40
            Color.FromArgb(255, 153, 204),
            Color.FromArgb(255, 153, 102),
            Color.FromArgb(153, 204, 255),
            Color.FromArgb(153, 204, 102),
            Color.FromArgb(255, 204, 102),
            Color.FromArgb(204, 153, 204),
            Color.FromArgb(204, 153, 102),
            Color.FromArgb(255, 153, 153),
            Color.FromArgb(51, 204, 153),
            Color.FromArgb(153, 204, 204),
            Color.FromArgb(204, 255, 102),
            Color.FromArgb(51, 204, 204),
            Color.FromArgb(153, 153, 204),
        };
        #endregion
        public static readonly string REPORT_INVALID_SIGN = "-";
        /// <summary>
        /// Paper edge lengths in inches: A4 is 8.27 by 11.69, JIS B4 is 10.12 by 14.33 and A3 is
        /// 11.69 by 16.54. The portrait value is the short edge and the landscape value the long
        /// edge, so A4 landscape and A3 portrait share 11.69.
        /// </summary>
        public static readonly float SIZE_LANDSCAPE_A4 = 11.69f;
        public static readonly float SIZE_PORTRAIT_A4 = 8.27f;
        public static readonly float SIZE_LANDSCAPE_B4 = 14.33f;
        public static readonly float SIZE_PORTRAIT_B4 = 10.12f;
        public static readonly float SIZE_LANDSCAPE_A3 = 16.54f;
        public static readonly float SIZE_PORTRAIT_A3 = 11.69f;
        /// <summary>
        /// Toolbar item names held as plain strings, so the compiler cannot check them against the
        /// items they name. A renamed item or a typo here is only noticed at run time.
        /// </summary>
        public static readonly List<string> USE_VIEWER_TOOLS_TEMES =
            new List<string>()
        {
            "tsbPrint",
            "tsSep5",
            "tsbZoomOut",
            "tsbZoomIn",
            "tstbCurrentZoom",
            "tsSep2",
            "tsbSinglePage",
            "tsbContinuousMode",
            "tsbMultiPageMode",
            "tstbCurrent",
            "tsbPrevPage",
            "tsbNextPage",
            "tsSep8",
        };
        /// <summary>
        /// Thirteen codes, 1 through 13 in ascending order, written out one by one.
        /// </summary>
        public static readonly int[] KYOKA_CD_OF_SIDOKEIKAKU_BUNREI = new int[]
        {
            1,2,3,4,5,6,7,8,9,10,11,12,13
        };
    }
}
