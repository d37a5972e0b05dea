/*
 * Defines the integer codes carried in NaviEventArgs.eventCommand for the settings right navi,
 * plus the settings page code. The first six eventKind members and SAVE1 reuse
 * RIGHTNAVI_COMMON_EVENT_TYPE values. The five MENU_LIST members reuse the same first five, so an
 * eventCommand value cast to either enum gives the matching grid action: the value of GRID_DELETE
 * reads as ___JIISEN_DELETEROW or as _5_DEL.
 */
using jalteVo.Data.Enums;

namespace jalteVo.Win.Controls.Main.Navi
{
    public partial class RightNaviSettei
    {
        /// <summary>
        /// 設定画面の右ナビから画面へ通知するイベントの種類（NaviEventArgs.eventCommand）
        /// </summary>
        public enum eventKind
        {
            /// <summary>行追加</summary>
            ___JIISEN_ADDROW = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_ADD_NEW,
            /// <summary>行削除</summary>
            ___JIISEN_DELETEROW = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_DELETE,
            /// <summary>行を上へ</summary>
            ___JIISEN_UPROW = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_UP,
            /// <summary>行を下へ</summary>
            ___JIISEN_DOWNROW = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_DOWN,
            /// <summary>初期値に戻す</summary>
            ___JIISEN_INITIALIZE = (int)RIGHTNAVI_COMMON_EVENT_TYPE.INIT_VALUE,
            /// <summary>Excelから貼り付け</summary>
            ___JIISEN_EXECL_PASTE = (int)RIGHTNAVI_COMMON_EVENT_TYPE.PAST_EXCEL_TO_TANGEN,
            /// <summary>保存（保存は UpdateData で通知されるので、ここでは区別のための値）</summary>
            ___JIISEN_SAVE1 = (int)RIGHTNAVI_COMMON_EVENT_TYPE.SAVE,
            /// <summary>
            /// The extra save codes are fixed negative literals rather than common event values. If
            /// a RIGHTNAVI_COMMON_EVENT_TYPE value ever equalled -2, -3 or -4, the member using it
            /// would become an alias of the matching save code and compare equal to it.
            /// </summary>
            ___JIISEN_SAVE2 = -2,
            ___JIISEN_SAVE3 = -3,
            ___JIISEN_SAVE4 = -4
        }

        /// <summary>
        /// 設定画面のメニュー（NaviEventArgs.eventCommand）
        /// </summary>
        public enum MENU_LIST
        {
            /// <summary>追加</summary>
            _4_NEW = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_ADD_NEW,
            /// <summary>削除</summary>
            _5_DEL = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_DELETE,
            /// <summary>上へ移動</summary>
            _6_MOVETOP = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_UP,
            /// <summary>下へ移動</summary>
            _7_MOVEBOTTOM = (int)RIGHTNAVI_COMMON_EVENT_TYPE.GRID_MOVE_DOWN,
            /// <summary>初期化</summary>
            _8_SYODEISRTYKA = (int)RIGHTNAVI_COMMON_EVENT_TYPE.INIT_VALUE
        }

        /// <summary>
        /// 設定画面のページコード（subPageCode：メニューのコード）
        /// </summary>
        public enum pageKind
        {
            /// <summary>単元設定</summary>
            ___SETTEI_TANGEN = 107
        }
    }
}
