/*
 * Carries the application's current working selections as plain get/set properties with no
 * validation, events or logic: year, teacher, class, grade, term, subject and month codes with
 * their display names, display toggles, layout mode and cached lists. Value-type properties start
 * at their defaults (0, false, DateTime.MinValue), and reference-type ones, including every list,
 * start as null until code elsewhere assigns them.
 */
using jalteVo.Data.Enums;
using System;
using System.Collections.Generic;

namespace jalteVo.Data.Entities
{
    public class CurrentSettingValues
    {
        //アプリケーション開始時にセットされる
        //アプリケーション起動中はここの値を正と考える

        public int Nendo { get; set; }                  //年度 2014
        /// <summary>
        /// Codes such as this one are plain ints with no link to the matching name property;
        /// keeping a code and its name in step is up to the caller.
        /// </summary>
        public int TeacherCd { get; set; }              //教師CD
        public int GakkiseiCd { get; set; }             //学期制CD
        public string ClassName { get; set; }           //クラス名
        public int GakunenCd { get; set; }              //学年CD
        public string GakunenName { get; set; }         //学年名
        public int GakkiCd { get; set; }                //学期CD
        public string GakkiName { get; set; }           //学期名
        public int KyokaCd { get; set; }                //教科CD
        public string KyokaName { get; set; }           //教科名
        public int TukiCd { get; set; }                 //月CD
        public string TukiName { get; set; }            //月名

        public int CursorMove { get; set; }             //カーソル移動方向
        public bool IsLargeFontMode { get; set; }       //文字サイズ拡大表示モード

        /// <summary>
        /// Null until assigned; nothing here creates it.
        /// </summary>
        public AppRecodeData AppRecodeData { get; set; }     //アプリケーション設定値

        public string GakkoName { get; set; }       //学校名

        public string TeacherName { get; set; }     //教師名
        public int SelectedIndexOfWeekList { get; set; }    //開始週セレクトのインデックス
        public string SelectedTextOfWeekList { get; set; }    //開始週セレクトのテキスト

        public BOOL_YES_NO IsDispTukiRuikei { get; set; }    //月累計表示／非表示
        public BOOL_YES_NO IsDispJisseki { get; set; }       //授業実績表示／非表示

        public BOOL_YES_NO IsDispWeekend { get; set; }       //土日表示／非表示
        public BOOL_YES_NO IsDispSunday { get; set; }       //日曜表示／非表示
        public BOOL_YES_NO IsDispSaturday { get; set; }     //土曜表示／非表示

        /// <summary>
        /// None of the lists below are initialized here, so readers must check for null before
        /// iterating.
        /// </summary>
        public List<KyokaData> KyokaList { get; set; }      //教科のリスト
        public List<KyokaData> KyokaSumList { get; set; }      //教科の集計リスト


        public List<DateTime> WeekDateList { get; set; }    //週ののリスト
        public List<JisuuData> JissuMasterList { get; set; }    //時数マスタ

        public int JyunkyoCd { get; set; }              //順経CD
        public List<JyunkyoData> KyokaJyunkyoList { get; set; }    //教科時間割のリスト

        public string DispJigenName { get; set; }        //時限名テキスト
        public string DispSyuanDate { get; set; }        //授業日テキスト
        /// <summary>
        /// Holds DateTime.MinValue until first set, which a caller can test to detect an unset
        /// date.
        /// </summary>
        public DateTime SyuanDateTime { get; set; }       //授業日

        public int SelectedIndexOfJikanwariList { get; set; }    //教科時間割のセレクトのインデックス
        public bool CheckJikanwariIsRepeat { get; set; }    //教科時間割の繰返し

        /// <summary>
        /// Any int is accepted; the 0 and 1 meanings are not enforced here.
        /// </summary>
        public int SyuanMode { get; set; }           //周案管理モード　0:授業指導案 1:週案
        public int SenkaKyokaCd { get; set; }           //専科教科CD
        /// <summary>
        /// Unlike SyuNo, this holds many week numbers; an empty list and a null list are distinct
        /// states.
        /// </summary>
        public List<int> InvalidNoOfWeek { get; set; }      //週案欠週リスト CD一覧
        public int SyuNo { get; set; }           //週No

        public SYUAN_LAYOUT_TYPE SYUAN_LAYOUT_MODE { get; set; }      // 週案レイアウト情報
        public string TextOfSelectedWeek { get; set; }  // 週案の選択値

        // 週間授業日課のデータ
        public BOOL_YES_NO IsDispAsanojikan { get; set; }       //朝の時間のデータ
        public BOOL_YES_NO IsDispSonotajikan { get; set; }       //その他の時間のデータ
        public BOOL_YES_NO IsDispGyojiyotei { get; set; }       //行事データ
        public BOOL_YES_NO IsDispJisuu { get; set; }       //時数データ

        //引継ぎ事項2016
        // 授業指導案で次回授業日取得のために引継ぐ
        public List<KyokaData> KyokaListOfShido { get; set; }      //教科のリスト
        public int SelectedOfGakunenCd {get;set;}        //［授業指導案 ＞学年CD
        public string SelectedOfKyokaName { get; set; } //［授業指導案 ＞教科名

        // 引継ぎ事項2017
        public int YoteiNendo { get; set; }  // 行事予定 > 年度
        public int selWeekNo { get; set; }  // 行事予定 > 週No
        /// <summary>
        /// No code here links this to SyuanDateTime, so the two can differ.
        /// </summary>
        public DateTime EditSyuanDateTime { get; set; }

    }
}
