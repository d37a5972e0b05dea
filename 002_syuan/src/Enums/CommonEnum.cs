/*
 * Declares the integer enums that name navigation events, page codes, display and print options,
 * and schedule data kinds. Many members are aliases set to another member of the same enum, and C#
 * resolves these forward references, so several names share one value. A switch cannot list two
 * aliases as separate case labels. Enum.ToString or GetName returns only one of the names for a
 * shared value, and Enum.GetValues lists that value once per name. Most enums have no member equal
 * to 0, so default(T) is 0 and Enum.IsDefined reports it as unnamed.
 */
using System.Runtime.ExceptionServices;

namespace jalteVo.Data.Enums {
    #region ユーザーズガイドONのOFF
    /// <summary>
    /// NO is 0, so default(BOOL_YES_NO) reads as NO, and a stored 0 or 1 casts straight onto the
    /// two members.
    /// </summary>
    public enum BOOL_YES_NO {
        NO = 0,
        YES = 1
    }
    #endregion

    #region ボトムナビのイベントタイプ
    /// <summary>
    /// Members are declared out of numeric order with gaps: SAVE is 1, SETSERVER 2, UTIL 3 and
    /// CANCEL 9, so nothing is named 0 and values 4 to 8 are unnamed.
    /// </summary>
    public enum BOTTOMNAVI_EVENT_TYPE {
        SETSERVER = 2,
        UTIL = 3,
        SAVE = 1,
        CANCEL = 9
    }
    #endregion

    #region カーソルの移動方向
    /// <summary>
    /// FIXED_OPERATION equals RIGHT at 1 and MONTHLY equals DOWN at 2, so a test for RIGHT also
    /// matches FIXED_OPERATION.
    /// </summary>
    public enum CURSOR_MOVE {
        FIXED_OPERATION = RIGHT,
        MONTHLY = DOWN,
        RIGHT = 1,
        DOWN = 2
    }
    #endregion

    #region 観点 学力 認定
    public enum DISP_KYOKA {
        HYOJYUN = 1,
        OTHER = 2
    }
    #endregion

    #region 表示モード
    public enum DISP_MODE {
        TOKUTEN = 1,
        ALPHABET = 2,
        TOTATUDO = 3,
        OTHER = 4
    }
    #endregion

    #region 表示の並び順
    public enum DISP_ORDER {
        SYUSSEKI_BANGO = 1,
        TOKUTEN = 2
    }
    #endregion

    #region 学級性のタイプ
    /// <summary>
    /// Only three values exist: GAKKI_SANGAKKI is 3, GAKKI_TUKI is 2, and GAKKI_NIGAKKI is 0, the
    /// same value as NO_SETTING. By value, GAKKI_NIGAKKI cannot be told apart from NO_SETTING.
    /// </summary>
    public enum GAKKISEI_TYPE {
        GAKKI_SANGAKKI = GAKKI_TYPE_3,
        GAKKI_TUKI = GAKKI_TYPE_2,
        GAKKI_NIGAKKI = NO_SETTING,
        NO_SETTING = 0,
        GAKKI_TYPE_3 = 3,
        GAKKI_TYPE_2 = 2
    }
    #endregion

    #region 　入力種類
    public enum INPUT_TYPE {
        SHUKEI = 1,
        TANGEN = 2,
        MARUBATU_ITIRAN = 3,
        MARUBATU_JIDO = 4
    }
    #endregion

    #region 時限情報の種類
    /// <summary>
    /// Gyouji aliases GETUAN (2) and MORNING_TOU_6TYOSI aliases DEFAULT (1); the other members run
    /// from 3 to 12 without gaps, so each value from 1 to 12 has a name.
    /// </summary>
    public enum JIGEN_DATA_TYPE {
        Gyouji = GETUAN,
        MORNING_TOU_6TYOSI = DEFAULT,
        DEFAULT = 1,
        GETUAN = 2,
        JIKANWARI = 3,
        YearlySchool = 4,           //年間予定
        SyukujitsuHenko = 5,        //祝日変更（朝の時間を除く）
        YOTEI = 6,                  //本日の予定
        OTHER = 7,                  //週案（その他を含む）
        ALL = 8,                    //全時限
        GRID = 9,                   //詳細週案のグリッド
        DEFAULT_PRINT = 10,         //月案の標準印刷
        KOBETSU_TIME_TABLE = 11,    //月案の個別時間割
        KOBETU = 12                 //月案の個別
    }
    #endregion

    #region 時間割作成の印刷ボタンEvent
    /// <summary>
    /// PRINT and EVENT_TYPE__PREVIEW_START are both 0, which is also the enum's default, so an
    /// unset field compares equal to PRINT.
    /// </summary>
    public enum JIKANWARI_PRINT_EVENT_TYPE {
        EVENT_TYPE__PREVIEW_START = PRINT,
        PRINT = 0,
        SELECT_PRINT_TEMPLATE = 1
    }
    #endregion

    #region 教科の使用タイプ
    /// <summary>
    /// NORMAL aliases DEFAULT at 1; ALL is 9, leaving 7 and 8 unnamed, so ALL is not the value that
    /// follows TUUTI (6).
    /// </summary>
    public enum KYOKA_USE_TYPE {
        NORMAL = DEFAULT,
        DEFAULT = 1,
        MAIN_SUBJECT = 2,
        OTHER_SUBJECT = 3,
        PRETEST = 4,
        TASSEI = 5,
        TUUTI = 6,
        ALL = 9
    }
    #endregion

    #region 小ページの左ナビのボタンイベント
    /// <summary>
    /// Values 1 to 8 form their own numbering, separate from LEFTNAVI_TYPE; for example,
    /// TANGEN_CHANGE is 5 while LEFTNAVI_TYPE.TANGEN is 6.
    /// </summary>
    public enum LEFTNAVI_EVENT_TYPE {
        GAKUNEN_CHANGE = 1,
        CLASS_CHANGE = 2,
        GAKKI_CHANGE = 3,
        KYOKA_CHANGE = 4,
        TANGEN_CHANGE = 5,
        JIDO_CHANGE = 6,
        GT_TEST_TYPE_CHANGE = 7,
        TUKI_CHANGE = 8
    }
    #endregion

    #region 小ページの左ナビのタイプ
    public enum LEFTNAVI_TYPE {
        GAKUNEN = 1,
        CLASS = 2,
        GAKKI = 3,
        KYOKA = 4,
        JIDO = 5,
        TANGEN = 6
    }
    #endregion

    #region 小ページの左ナビの値
    /// <summary>
    /// Shares member names with LEFTNAVI_TYPE but not all values: CLASS is 1 here and 2 there, and
    /// GAKUNEN is 2 here and 1 there, while GAKKI, KYOKA, JIDO and TANGEN match. A numeric cast
    /// between the two enums therefore swaps CLASS and GAKUNEN.
    /// </summary>
    public enum LEFTNAVI_VALUE {
        CLASS = 1,
        GAKUNEN = 2,
        GAKKI = 3,
        KYOKA = 4,
        JIDO = 5,
        TANGEN = 6,
        JINKYO = 7,
        TUUTI_KYOKA = 8,
        TUKI = 9,
        TANGEN_GAKUNEN = 10,
        TANGEN_KYOKA_NAME = 11
    }
    #endregion

    #region ログイン画面のナビボタンのEvent
    public enum LOGIN_NAVI_EVENT_TYPE {
        UPDATE_TANGEN = 1,
        UPDATE_SOFTWARE = 2,
        EXECUTE_BACKUP = 3,
        RESTORE_BACKUP = 4,
        SETTEI_AUTO_BACKUP = 5,
        SETTEI_NETWORK = 6,
        WEBLINK_SUPPORT_PAGE = 7,
        WEBLINK_MEMBERENTRY_PAGE = 8,
        SETTING_DB_PATH = 9
    }
    #endregion

    #region 管理画面のナビボタンのEvent
    /// <summary>
    /// Reuses names from LOGIN_NAVI_EVENT_TYPE with lower values, because UPDATE_TANGEN and
    /// SETTEI_NETWORK have no counterpart here. UPDATE_SOFTWARE through SETTEI_AUTO_BACKUP are one
    /// lower, and the last three are two lower; for example, SETTING_DB_PATH is 7 here and 9 there.
    /// The short names are aliases, with AUTO_BACKUP and SETTEI_BACKUP both 4.
    /// </summary>
    public enum MANAGEMENT_EVENT_TYPE {
        UPDATE = UPDATE_SOFTWARE,
        BACKUP = EXECUTE_BACKUP,
        RESTORE = RESTORE_BACKUP,
        AUTO_BACKUP = SETTEI_AUTO_BACKUP,
        SETTEI_BACKUP = SETTEI_AUTO_BACKUP,
        UPDATE_SOFTWARE = 1,
        EXECUTE_BACKUP = 2,
        RESTORE_BACKUP = 3,
        SETTEI_AUTO_BACKUP = 4,
        WEBLINK_SUPPORT_PAGE = 5,
        WEBLINK_MEMBERENTRY_PAGE = 6,
        SETTING_DB_PATH = 7
    }
    #endregion

    #region ノートの種類
    public enum NOTE_SYU_OR_TUKI_TYPE {
        SYU_NO = 1,
        TUKI_CD = 2
    }
    #endregion

    #region 出力種類
    /// <summary>
    /// SHUKEI and TANGEN have the same values, 1 and 2, as in INPUT_TYPE, but 3 and 4 name
    /// different members in the two enums.
    /// </summary>
    public enum OUOTPUT_TYPE {
        SHUKEI = 1,
        TANGEN = 2,
        BUNPU_JIDO = 3,
        BUNPU_GRAPH = 4
    }
    #endregion

    #region 印刷の向きの列挙型
    public enum PRINT_ORIENTATIO {
        PORTRAIT = 1,
        LANDSCAPE = 2
    }
    #endregion

    #region 印刷の用紙サイズ列挙型
    /// <summary>
    /// A3 and A4 alias A3SIZE (1) and A4SIZE (2); A3E is declared first but has the highest value,
    /// 4, after B4SIZE at 3.
    /// </summary>
    public enum PRINT_PAPER_SIZE {
        A3 = A3SIZE,
        A4 = A4SIZE,
        A3E = 4,
        A3SIZE = 1,
        A4SIZE = 2,
        B4SIZE = 3
    }
    #endregion

    #region 印刷範囲
    public enum PRINT_RANGE {
        ALL = 1,
        RANGE = 2
    }
    #endregion

    #region 印刷の一部対象者指定
    /// <summary>
    /// ALL is 0 here, so an unset value equals ALL, whereas PRINT_RANGE.ALL is 1 and PRINT_RANGE
    /// has no member equal to 0.
    /// </summary>
    public enum PRINT_SELECT_TYPE {
        ALL = 0,
        SELECT = 1,
        FROM_TO = 2
    }
    #endregion

    #region 右ナビ共通イベント
    /// <summary>
    /// After the aliases, the members cover 1 to 74 without gaps, and each alias takes a base
    /// member's value. For example, UPDATE is SAVE (1), Print and EVT_PRINT are PRINT (2),
    /// PRINT_MODE_CHANGE and RIGHT_POSITON_BUILD_JISUU_TYPE are DISP_POSITION_JISUU (28), and
    /// STAFF_START is RETURN (33). A switch can carry only one label for each such group.
    /// </summary>
    public enum RIGHTNAVI_COMMON_EVENT_TYPE {
        UPDATE = SAVE,
        Print = PRINT,
        EVT_PRINT = PRINT,
        OUT_EXCEL = EXCEL,
        EXPORT_EXCEL = EXCEL,
        CURSOR_MOVER = CURSOR_MOVE,
        RIGHT_CURSOR_MOV = CURSOR_MOVE,
        RIGHT_POSITON_BUILD_JISUU_TYPE = DISP_POSITION_JISUU,
        PRINT_MODE_CHANGE = DISP_POSITION_JISUU,
        INITIALIZE_VALUE = INIT_VALUE,
        STAFF_START = RETURN,
        RIGHT_DISP_WEEKEND = DISP_WEEKEND,
        DISPSET_WEEKEND = DISP_WEEKEND,
        DispWeekend_CHG = DISP_WEEKEND,
        RIGHT_DISP_TUKIRUIKEI = DISP_TUKI_RUIKEI,
        DISPSET_TUKIRUIKEI = DISP_TUKI_RUIKEI,
        RIGHT_DISP_JISSEKI = DISP_JISSEKI,
        DISPSET_JISSEKI = DISP_JISSEKI,
        SAVE = 1,
        PRINT = 2,
        EXCEL = 3,
        INPUT_TYPE = 4,
        OUTPUT_TYPE = 5,
        CURSOR_MOVE = 6,
        KANTEN_ORDER = 7,
        ORDERBY = 8,
        GENGO_TYPE = 9,
        GRID_ADD_NEW = 10,
        GRID_DELETE = 11,
        GRID_MOVE_UP = 12,
        GRID_MOVE_DOWN = 13,
        RELOAD_DATA = 14,
        PAST_DATA = 15,
        COPY_DATA = 16,
        CLEAR_DATA = 17,
        INIT_VALUE = 18,
        PLOT_DATA = 19,
        DISP_KYOKA = 20,
        DISP_MODE = 21,
        DISP_KANTEN_GOKEI = 22,
        DISP_KANITAI = 23,
        DISP_HEIKINTEN = 24,
        DISP_KANTEN_BUNKATU = 25,
        DISP_TANGEN_TYPE = 26,
        DISP_HANTEI = 27,
        DISP_POSITION_JISUU = 28,
        SOFT_KEYBORD = 29,
        TUUTI_BUNREI = 30,
        TUUTI_BUNREI_ADD = 31,
        TUUTI_BUNREI_SELECT = 32,
        RETURN = 33,
        MARUBATU_INPUT = 34,
        SELECT_MONTH = 35,
        SELECT_TODAY = 36,
        SELECT_KYOKA = 37,
        SELECT_CLEAR = 38,
        SELECT_JIKANWARI = 39,
        SELECT_PRINT_TEMPLATE = 40,
        FROM_EMPTY = 41,
        TO_EMPTY = 42,
        EXIT = 43,
        AUTO_CALC = 44,
        TANGEN_IMPORT = 45,
        TANGEN_EXPORT = 46,
        DO_ALL_CALC = 47,
        DISP_WEEKEND = 48,
        DISP_TUKI_RUIKEI = 49,
        DISP_JISSEKI = 50,
        PAST_EXCEL_TO_TANGEN = 51,
        UNDO = 52,
        REDO = 53,
        PRINT_PREVIEW = 54,
        EVT_SHOW_DESIGNER = 55,
        /// <summary>
        /// CARRYOVER through CARRYOVER_ALL take 56 to 74 in order, and CARRYOVER_ALL is the largest
        /// value in the enum.
        /// </summary>
        CARRYOVER = 56,
        CARRYOVER_YEAR = 57,
        CARRYOVER_UNIT = 58,
        CARRYOVER_GYOJI_YOTEI = 59,
        CARRYOVER_KYOJIKAN = 60,
        CARRYOVER_HOIKU_TANAOROSHI = 61,
        CARRYOVER_HOIKU_YOTEI = 62,
        CARRYOVER_MAIN_WEEKINFO = 63,
        CARRYOVER_MAIN_REMARK = 64,
        CARRYOVER_KORYU_TUKI = 65,
        CARRYOVER_KORYU_G_INFO = 66,
        CARRYOVER_NIKKA_TANAOROSHI = 67,
        CARRYOVER_BIKO = 68,
        CARRYOVER_FIRSTPAGE = 69,
        CARRYOVER_LIST = 70,
        CARRYOVER_JIKANWARI = 71,
        CARRYOVER_NIKKA = 72,
        CARRYOVER_SONOTA = 73,
        CARRYOVER_ALL = 74
    }
    #endregion

    #region 右ナビのタイプ
    /// <summary>
    /// Uses its own numbering: of the names it shares with RIGHTNAVI_COMMON_EVENT_TYPE, only SAVE
    /// has the same value (1). For example, PRINT is 14 here and 2 there, and CURSOR_MOVE is 4 here
    /// and 6 there.
    /// </summary>
    public enum RIGHTNAVI_EVENT_TYPE {
        SAVE = 1,
        INPUT_TYPE = 2,
        OUTPUT_TYPE = 3,
        CURSOR_MOVE = 4,
        KANTEN_ORDER = 5,
        GENGO_TYPE = 6,
        DISP_TEST_HYOKA = 7,
        MARUBATU_INPUT = 8,
        SELECT_MONTH = 9,
        SELECT_TODAY = 10,
        SELECT_KYOKA = 11,
        SELECT_CLEAR = 12,
        SELECT_JIKANWARI = 13,
        PRINT = 14,
        EXCEL = 15
    }
    #endregion

    #region 右ナビ設定のイベント
    /// <summary>
    /// INPUT_TYPE is 0, the enum's default, and SAVE is 1 as in RIGHTNAVI_EVENT_TYPE and
    /// RIGHTNAVI_COMMON_EVENT_TYPE; values run from 0 to 7.
    /// </summary>
    public enum RIGHTNAVI_SETTEI_EVENT_TYPE {
        INPUT_TYPE = 0,
        SAVE = 1,
        GRID_MOVE_UP = 2,
        GRID_MOVE_DOWN = 3,
        DEL = 4,
        INIT = 5,
        COPY_ALL = 6,
        COPY_KANTEN = 7
    }
    #endregion

    #region 右ナビ出欠登録
    /// <summary>
    /// Base values start at 100, and BT_KYOKA_CHANGE, Change_KYOKA and JIKANWARI_REFRESH all equal
    /// SELECT_KYOKA (102). The block from 100 to 104 has the same names and values as
    /// RIGHTNAVI_TOP_EVENT_TYPE. RIGHTNAVI_YOTEI_EVENT_TYPE, however, gives 100 to 107 to other
    /// names, so a value alone does not identify an event without its enum.
    /// </summary>
    public enum RIGHTNAVI_SYUAN_EVENT_TYPE {
        TARGET_MONTH_PREVIEW = SELECT_MONTH,
        BT_NAVI_MONTH_RBT = SELECT_TODAY,
        BT_KYOKA_CHANGE = SELECT_KYOKA,
        Change_KYOKA = SELECT_KYOKA,
        JIKANWARI_REFRESH = SELECT_KYOKA,
        BT_CLAER = SELECT_CLEAR,
        Clear = SELECT_CLEAR,
        BT_HANEI_JIKANWARI = SELECT_JIKANWARI,
        BT_NAVI_DISPCLAER_RBT = DISP_SELECT_KYOKA,
        SelectKyoka_Show = DISP_SELECT_KYOKA,
        BT_COPY_JIKAWARI_YOTEI_TO_JISSEKI = COPY_YOTEI_TO_JISSEKI,
        BT_SIDOKEIKAKU = SIDOKEIKAKU_BUNREI,
        SELECT_MONTH = 100,
        SELECT_TODAY = 101,
        SELECT_KYOKA = 102,
        SELECT_CLEAR = 103,
        SELECT_JIKANWARI = 104,
        DISP_SELECT_KYOKA = 105,
        COPY_YOTEI_TO_JISSEKI = 106,
        STTEI_START_END_TIME = 107,
        SIDOKEIKAKU_BUNREI = 108,
        PRINT = 109,
        EXCEL = 110,
        CARRYOVER_YEAR = 111,
        CARRYOVER_UNIT = 112,
        CARRYOVER_GYOJIYOTEI = 113,
        CARRYOVER_KYOJIKAN = 114,
        CARRYOVER_HOIKU = 115,
        CARRYOVER_BIKO = 116,
        CARRYOVER_MAIN = 117,
        CARRYOVER_LIST = 118
    }
    #endregion

    #region 右ナビTOPページ
    /// <summary>
    /// Each numbered alias equals the base member with the same number. So
    /// GETUBETU_MULTI_ROW_VIEW_CLEAR_102 equals SELECT_KYOKA, TOP_DOWNLOAD_SERVICE_106 equals
    /// SETTEI_KANITAI, and TOP_HITOKOTO_MEMO_107 equals DOWNLOAD_SERVICE, and a check against
    /// either name of a pair matches the same value.
    /// </summary>
    public enum RIGHTNAVI_TOP_EVENT_TYPE {
        SELECT_MONTH = 100,
        SELECT_TODAY = 101,
        SELECT_KYOKA = 102,
        SELECT_CLEAR = 103,
        SELECT_JIKANWARI = 104,
        SOFT_KEYBORD = 105,
        SETTEI_KANITAI = 106,
        DOWNLOAD_SERVICE = 107,
        HITOKOTO_MEMO = 108,
        GETUBETU_MULTI_ROW_VIEW_100 = 100,
        GETUBETU_MULTI_ROW_VIEW_ONE_MONTH_100 = 100,
        GETUBETU_MULTI_ROW_VIEW_KYOKA_SELECT_101 = 101,
        GETUBETU_MULTI_ROW_VIEW_CLEAR_102 = 102,
        GETUBETU_MULTI_ROW_VIEW_HANEI_JIKANWARI_103 = 103,
        TOP_DOWNLOAD_SERVICE_106 = 106,
        TOP_HITOKOTO_MEMO_107 = 107
    }
    #endregion

    #region 右ナビ行事予定
    /// <summary>
    /// YEAR_REPORT, MONTH_REPORT, CURRENT_CHANGE and THISDAY_CHANGE alias PRINT_YAER (100),
    /// PRINT_MONTH (101), SELECT_MONTH (102) and SELECT_TODAY (103). SELECT_MONTH is 102 here but
    /// 100 in the syuan and top enums.
    /// </summary>
    public enum RIGHTNAVI_YOTEI_EVENT_TYPE {
        YEAR_REPORT = PRINT_YAER,
        MONTH_REPORT = PRINT_MONTH,
        CURRENT_CHANGE = SELECT_MONTH,
        THISDAY_CHANGE = SELECT_TODAY,
        PRINT_YAER = 100,
        PRINT_MONTH = 101,
        SELECT_MONTH = 102,
        SELECT_TODAY = 103,
        CARRYOVER_YEAR = 104,
        CARRYOVER_UNIT = 105,
        CARRYOVER_GYOJIYOTEI = 106,
        CARRYOVER_KYOJIKAN = 107
    }
    #endregion

    #region 小ページの設定ページ
    /// <summary>
    /// The aliases at the top take base values; for example, INIT_SETTEI is SYUAN (1), StartNote is
    /// DAY_INPUT (27) and COMMON_DATA_LOCK is DATALOCK (99). The base members run from 1 to 27
    /// without gaps, and COMMON_GAKKO_JOHO (28), DATALOCK (99) and SyuanNaiyo (102) lie outside
    /// that run.
    /// </summary>
    public enum SETTEI_PAGE_CD {
        INIT_SETTEI = SYUAN,                 //初期設定（週案の設定）
        COMMON_SYUAN_KAMOKU = SYUAN_KYOKA,
        COMMON_TEACHER_LIST = TEACHER,
        COMMON_RECORD_ORDER = JYUNKYO,
        SINDANBUN_TANGEN = SINDAN_TANGEN,
        SINDANBUN_KAMOKU = SINDAN_KANTEN,
        KANTEN_MANEGEMENT = KANITAI,
        BASE_TIME_WARI = JIKANWARI,
        BASE_GY0JI_YOTEI = GYOJI_YOTEI,
        COMMON_START_END_TIME = START_END_TIME,
        StartNote = DAY_INPUT,
        COMMON_DATA_LOCK = DATALOCK,
        COMMON_GAKKO_JOHO = 28,           //学校情報設定
        SyuanNaiyo = 102,                   //週案（メニューコード）
        SYUAN = 1,                  //出欠設定
        JYUNKYO = 2,                //順教設定
        CLASS = 3,                  //児童情報設定
        TEACHER = 4,                //担任情報設定
        JIDO = 5,                   //児童名簿設定
        JIDO_SMALL = 6,             //児童名簿設定（小学校）
        TANGEN = 7,                 //単元情報設定
        HYOKA_KIJYUN = 8,           //評価基準設定
        TANGEN_OMOMI = 9,           //単元　中単元情報設定
        KANITAI = 10,                //観点包含単元情報設定
        RADAR = 11,                   //レーダーチャート設定
        SINDAN_TANGEN = 12,          //診断：単元別評価
        SINDAN_KANTEN = 13,          //診断：観点別評価
        OMOMI = 14,                  //診断：重み含除
        SYUAN_KYOKA = 15,             //出欠：教科設定
        KODO_TYPE = 16,              //行動：種類
        GAKUSYU_KANTEN = 17,          //学習：観点
        GAKUSYU_HYOTEI = 18,          //学習：評定
        GAIKOKUGO_KATUDO_TYPE = 19,   //外国活：種類
        SOGO_GAKUSYU_JIKAN_TYPE = 20,  //総合：種類
        CUSTOM_TYPE = 21,             //独自：種類
        TOKUBETU_KATUDO_TYPE = 22,     //特別：種類
        JIKANWARI = 23,               //時間割：設定
        GYOJI_YOTEI = 24,             //行事予定設定
        YOUROKU_HYOUKA = 25,          //養育：評価
        START_END_TIME = 26,           //開始終了時刻
        DAY_INPUT = 27,               //日毎計画入力

        //表示しない
        DATALOCK = 99
    }
    #endregion

    #region ソフトキーボードのモード
    public enum SOFTKEYBORD_MODE {
        NORMAL = 1,
        ALPHABET = 2,
        MARUBATU = 3,
        SCORE = 4,
        SCORE_TANGEN = 5,
        MARUBATU_TANGEN = 6
    }
    #endregion

    #region サブページのコード
    /// <summary>
    /// NO_USE is 0, so an unset page code reads as NO_USE. The other codes are sparse three-digit
    /// values, so the next code cannot be reached by adding 1.
    /// </summary>
    public enum SUB_PAGE_CODE {
        NO_USE = 0,                     //無し
        TOP_YOTEI = 104,                //予定ページ
        INPUT_TENSU = 201,               //点数入力
        INPUT_MARUBATU = 202,            //○×入力
        INPUT_KANITAI = 203,              //評価入力
        INPUT_TASSEI = 204,              //達成度画面
        INPUT_PRETEST = 205,             //期待度画面
        OUTPUT_TOKUTEN_BUNPU = 304,       //得点分布画面
        BUNSEKI_SINDAN = 401,            //分析診断画面
        HYOKA_GAKUSYU = 502,              //学習：学習評価画面
        HYOKA_GAIKOKUGO = 503,            //外国語：外国語評価
        HYOKA_SOGO_GAKUSYU = 504,         //総合：総合的な学習
        HYOKA_TOKUBETU = 505,           //特別：特別活動
        HYOKA_KODO = 506,                 //行動：生活行動
        HYOKA_SOGO_SYOKEN = 507,          //総合:総合所見画面
        HYOKA_SYUKKETU = 508,           //出欠：
        HYOKA_CUSTOM = 509,              //独自：独自評価
        SIEN_SPORTS_TEST = 703         //支援：スポーツテスト

    }
    #endregion

    #region 出欠　表示人数の種別 列挙型
    public enum SYUAN_DISP_JISUU_TYPE {
        YOTEI = 1,
        JISSEKI = 2,
        SABUN = 3,
        TUKI_RUIKEI = 4,
        RUIKEI = 5,
        HYOJYUN = 6,
        ZANSUU = 7,
        YOTEI_TUKI = 8,
        RUIKEI_BASE = 9
    }
    #endregion

    #region 出欠帳Excel出力の種類の列挙型
    /// <summary>
    /// Normal and HYOUJI both alias DEFAULT (1), and NOHYOUJI aliases HOGOSYA (2), so the enum
    /// holds only two distinct values.
    /// </summary>
    public enum SYUAN_EXCEL_OUTPUT_TYPE {
        Normal = DEFAULT,
        HYOUJI = DEFAULT,
        NOHYOUJI = HOGOSYA,
        DEFAULT = 1,
        HOGOSYA = 2
    }
    #endregion

    #region 出欠画面の表示操作の左右切り替え
    /// <summary>
    /// Six aliases fall onto two values: LayoutTypeOfDefault, MAIN_POSITON_BUILD_WEEKEND_MONTH,
    /// DISPLAY and MONTHLY equal DEFAULT (1), while LayoutTypeOfRIGHT and UNDISPLAY equal RIGHT
    /// (2).
    /// </summary>
    public enum SYUAN_LAYOUT_TYPE {
        LayoutTypeOfDefault = DEFAULT,
        LayoutTypeOfRIGHT = RIGHT,
        MAIN_POSITON_BUILD_WEEKEND_MONTH = DEFAULT,
        DISPLAY = DEFAULT,
        UNDISPLAY = RIGHT,
        MONTHLY = DEFAULT,
        DEFAULT = 1,
        RIGHT = 2
    }
    #endregion

    #region 出欠画面のモードの列挙型
    /// <summary>
    /// TANNIN aliases TANIN_MODE, so both spellings are 1.
    /// </summary>
    public enum SYUAN_MODE {
        TANNIN = TANIN_MODE,
        TANIN_MODE = 1,
        SENKA_MODE = 2
    }
    #endregion

    #region 出欠ページの種類の列挙型
    /// <summary>
    /// WEEK and SyuanDataNotDateOfSyuan equal SYUAN (1), BIWEEK and SYUAN_GETUAN equal GETUAN (2),
    /// and SYUAN_DETAIL (3) has no alias.
    /// </summary>
    public enum SYUAN_PAGE_TYPE {
        WEEK = SYUAN,
        SyuanDataNotDateOfSyuan = SYUAN,
        BIWEEK = GETUAN,
        SYUAN_GETUAN = GETUAN,
        SYUAN = 1,
        GETUAN = 2,
        SYUAN_DETAIL = 3
    }
    #endregion

    #region アプリケーション稼働モード
    /// <summary>
    /// All is 9, not the bitwise union of the other two (1 | 2 = 3), and the enum has no Flags
    /// attribute, so NewClassOnly | DeleteClassOnly does not yield All.
    /// </summary>
    public enum SystemMode {
        NewClassOnly = 1,
        DeleteClassOnly = 2,
        All = 9
    }
    #endregion

    #region バージョンアップの種類
    public enum VERSIONUP_TYPE {
        UPDATER = 1,
        INSTALLER = 2
    }
    #endregion

    #region 予定か実績かの列挙型
    public enum YOTEI_OR_JISSEKI {
        YOTEI = 1,
        JISSEKI = 2
    }
    #endregion

}
