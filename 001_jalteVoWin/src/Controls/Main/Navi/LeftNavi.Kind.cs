using jalteVo.Data.Enums;

namespace jalteVo.Win.Controls.Main.Navi
{
    public partial class LeftNavi
    {
        /// <summary>
        /// 左ナビから画面へ通知するイベントの種類（NaviEventArgs.eventCommand）
        /// </summary>
        public enum eventKind
        {
            /// <summary>学年の変更</summary>
            ___JIISEN_GAKUNEN_CHANGED = (int)LEFTNAVI_EVENT_TYPE.GAKUNEN_CHANGE,
            /// <summary>教科の変更</summary>
            ___JIISEN_KYOKA_CHANGED = (int)LEFTNAVI_EVENT_TYPE.KYOKA_CHANGE
        }
    }
}
