/*
 * Sets up and fills an editable grid of teaching hours, with one row per subject plus a final
 * totals row, and writes the grid's values back to the database. Each term of the current term
 * system contributes one editable column per month and a read-only term subtotal, and every row
 * also carries a total, a standard and a difference column. SetScaleOfGrid must run before
 * AddDataColumnOfJisuu, because the column sizes and fonts are read from GridScaleData. Column
 * names follow the "JISUU_TUKI_{term}_{month}" and "JISUU_GAKKI_{term}" patterns, and
 * GetGridDataOfJisuu, SetReCalcOfJisuu and SetSetteiJisuuData all rebuild or parse these names.
 * SetSetteiJisuuData only queues deletes and inserts on the data context; it does not submit them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Drawing;
using System.Data.SqlServerCe;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Misc;
using jalteVo.Logic.Utils;
using System.Data;
using Ionic.Zip;
using jalteVo.Config;
using Infragistics.Documents.Excel;
using System.Data.Linq;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    ///     {POINT_1} 設定 - 時数設定 のロジックフォーム
    /// </summary>
    public class SetteiJisuuLogic : BaseLogic
    {
        #region フォーム共通ロジック

        /// <summary>
        ///     フォーム共通ロジック
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        ///     左グリッドの列設定
        /// </summary>
        private List<AddGridColumnSetting> _LEFT_GRID_COLUMN = new List<AddGridColumnSetting>();

        /// <summary>
        ///     右グリッドの列設定
        /// </summary>
        private List<AddGridColumnSetting> _RIGHT_GRID_COLUMN = new List<AddGridColumnSetting>();

        #endregion

        #region 使用するDivのサイズ定義

        /// <summary>
        ///     各マスの横幅
        /// </summary>
        private const int CELL_WIDTH = 94;

        /// <summary>
        ///     右集計表の集計列の横幅
        /// </summary>
        private const int KANTEN_GOUKEI_WIDTH = 35;

        /// <summary>
        ///     グリッドのセルの横幅
        /// </summary>
        private const int G_CELL_WIDTH = 50;

        /// <summary>
        ///     グリッドのセルの縦幅
        /// </summary>
        private const int G_ROW_HEIGHT = 20;

        /// <summary>
        ///     一覧のリサイズ(行)
        /// </summary>
        private const int ROW_HEIGHT = 50;

        /// <summary>
        /// 右集計表に表示する簡点列の数
        /// </summary>
        private const int KANTEN_COUNT = 6;

        /// <summary>
        /// 右集計表に表示する簡点列の表示数(合計・標準・差分以外)
        /// </summary>
        private const int KANTEN_DISP_COLS = 4;

        #endregion

        #region フォームのコントロールに関して

        /// <summary>
        ///     フォームのリサイズ時に、各コントロールのサイズを設定する
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // リサイズ設定
            this.GridScaleData = new GridScaleData();
            // Large font mode widens and enlarges every size it sets; DEFAULT_WIDTH, for example,
            // is 42 instead of 30.
            this.GridScaleData.DUMMY_WIDTH = 1;
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 45 : 30;
            this.GridScaleData.JIDO_NAME_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 180 : 120;
            this.GridScaleData.DEFAULT_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 42 : 30;
            this.GridScaleData.DEFAULT_HEIGHT = (setting.AppRecodeData.IsLargeFontMode) ? 33 : 24;
            // Unlike the other sizes, this height is fixed and does not depend on the font mode.
            this.GridScaleData.NARROW_HEIGHT = 21; 
            this.GridScaleData.FONT_SIZE_JIDO_NAME = (setting.AppRecodeData.IsLargeFontMode) ? 14f : 9f;
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = (setting.AppRecodeData.IsLargeFontMode) ? 14f : 9f;
            this.GridScaleData.FONT_SIZE_CAPTION = (setting.AppRecodeData.IsLargeFontMode) ? 14f : 9f;
            this.GridScaleData.FONT_SIZE_SCORE = (setting.AppRecodeData.IsLargeFontMode) ? 16f : 11f;
        }

        #endregion

        #region グリッド設定メソッド

        /// <summary>
        ///  { POINT_1 } グリッドの列設定
        /// </summary>
        public void AddDataColumnOfJisuu(UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light,List<KyokaData> kyokaData , CurrentSettingValues setting)
        {
            // UVコントロール用コールム設定用リスト
            List<AddGridColumnSetting> uvSetting = new List<AddGridColumnSetting>();

            //参照する時数の集計は、学期制に従う
            List<GakkiData> gakkiList = _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList();

            // The subject name is the leftmost, read-only column, five default widths wide (150 in
            // normal mode, 210 in large font mode).
            uvSetting.Add(new AddGridColumnSetting()
            {
                ColumnName = "KYOKA_NAME",
                HeaderCaption = "",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 5, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 5, GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = System.Drawing.Color.LightYellow,
                HeaderBackColor = System.Drawing.Color.YellowGreen,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });

            //学期ごとの月
            string gakkiCode;
            // Term and month codes are turned into strings so they can be joined into column names
            // that match the DataTable built by GetGridDataOfJisuu.
            string tukiCode;

            // Each term gets its month columns first and then its subtotal column, so every term's
            // subtotal appears to the right of that term's months.
            foreach (var gakki in gakkiList)
            {
                // The term code becomes the middle part of the column name, which SetReCalcOfJisuu
                // later reads back by splitting on '_'.
                gakkiCode = gakki.GAKKI_CD.ToString();

                // Only the months that belong to the current term are taken, so each month column
                // sits under its own term.
                var tukiList = GetItemOfTukiEachGakki().Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                // Each month of the term becomes one editable column.
                foreach (TukiData tuki in tukiList)
                {
                    // The month code is the last part of the name; for example, term 1 and month 4
                    // give "JISUU_TUKI_1_4".
                    tukiCode = tuki.TUKI_CD.ToString();

                    // Month cells are the only editable hour columns, and the 999 mask together
                    // with MinValue 0 and MaxValue 999 limits input to at most three digits.
                    uvSetting.Add(new AddGridColumnSetting()
                    {
                        ColumnName = "JISUU_TUKI_" + gakkiCode + "_" + tukiCode,
                        HeaderCaption = tuki.TUKI_NAME,
                        PreferredLabelSizeWH = new Size((GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                        PreferredCellSizeWH = new Size((GridScaleData.DEFAULT_WIDTH * 2), GridScaleData.DEFAULT_HEIGHT),
                        HeaderTextHAlign = HAlign.Center,
                        TextHAlign = HAlign.Center,
                        BackColor = System.Drawing.Color.White,
                        HeaderBackColor = System.Drawing.Color.YellowGreen,
                        HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                        CellFontSize = GridScaleData.FONT_SIZE_CAPTION,                        
                        MinLength = 0,
                        MinValue = 0,
                        MaxValue = 999,
                        MaskInput = "999",
                    });
                }

                // The term subtotal is read-only, because SetReCalcOfJisuu recalculates it from
                // the month cells whenever one of them changes.
                uvSetting.Add(new AddGridColumnSetting()
                {
                    ColumnName = "JISUU_GAKKI_" + gakkiCode,
                    HeaderCaption = gakki.GAKKI_NAME,
                    IsReadOnly = true,
                    PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT),
                    HeaderTextHAlign = HAlign.Center,
                    TextHAlign = HAlign.Center,
                    BackColor = System.Drawing.Color.WhiteSmoke,
                    HeaderBackColor = System.Drawing.Color.YellowGreen,
                    HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
                    MinLength = 0,
                    MinValue = 0,
                    MaxValue = 999,
                    MaskInput = "999",
                });
            }

            // The total, standard and difference columns are three default widths wide, and their
            // cell size is three rows high while their label stays one row high.
            uvSetting.Add(new AddGridColumnSetting()
            {
                ColumnName = "JISUU_GOKEI",
                HeaderCaption = "合計",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                HeaderBackColor = System.Drawing.Color.YellowGreen,
                BackColor = System.Drawing.Color.WhiteSmoke,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });

            // The standard figure comes from the master hour values, so users cannot edit it.
            uvSetting.Add(new AddGridColumnSetting()
            {
                ColumnName = "JISUU_HYOJYUN",
                HeaderCaption = "標準",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                HeaderBackColor = System.Drawing.Color.YellowGreen,
                BackColor = System.Drawing.Color.WhiteSmoke,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });

            // The difference shows the total minus the standard and is read-only.
            uvSetting.Add(new AddGridColumnSetting()
            {
                ColumnName = "JISUU_DIFF",
                HeaderCaption = "差分",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT * 3),
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                HeaderBackColor = System.Drawing.Color.YellowGreen,
                BackColor = System.Drawing.Color.WhiteSmoke,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION,
            });

            // The subject code column is marked InnerFlg and carries the KYOKA_CD value that
            // SetSetteiJisuuData parses from each row.
            uvSetting.Add(new AddGridColumnSetting()
            {
                ColumnName = "KYOKA_CD",
                HeaderCaption = "",
                InnerFlg = true
            });

            // Because the first flag is the negation of light, light mode and the second argument
            // always take opposite values.
            FormCommonLogic.AddUnboundGridColumn(uvSetting, band, rightAdjust, !light, isTotal, light);

            // リサイズ設定
            band.Override.DefaultRowHeight = this.GridScaleData.DEFAULT_HEIGHT;
        }

        #endregion

        #region グリッドの明細以下のデータセットを取得するメソッド


        /// <summary>
        /// { POINT_1 } 表示用データの取得
        /// </summary>
        /// <param name="dc">TeacherDataContextオブジェクト</param>
        /// <param name="kyokaData">教科情報リスト</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns>DataTableの表示用データ</returns>
        public DataTable GetGridDataOfJisuu(TeacherDataContext dc, List<KyokaData> kyokaData, CurrentSettingValues setting)
        {
            // The whole build is repeated inside this loop when a SqlCe shared-lock error asks for
            // a retry, and each attempt starts again with a fresh DataTable.
            DataTable dt;
            // These counters are passed by reference to Util.ShareLockAndThreadSleep, so their
            // values carry over from one retry to the next.
            int shareLockCount = 0;
            int sleepCount = 0;

            while (true)
            {
                // 揮発性データテーブルの作成
                dt = new DataTable();

                // In SyuanMode 1 the data is scoped to the selected grade; in every other mode the
                // grade code 9 is used, and SetSetteiJisuuData writes under the same code.
                int gakunenCd = (setting.SyuanMode == 1) ? setting.GakunenCd : 9;

                // Only SqlCeException is caught below, so any other exception leaves this method.
                try
                {
                    //参照する時数の集計は、学期制に従う
                    var gakkiList = _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList();

                    // All months are loaded once here and then filtered for each term inside the
                    // loops.
                    var tukiList = GetItemOfTukiEachGakki().ToList();

                    // 揮発性データテーブルにカラムを設定
                    dt.Columns.Add("KYOKA_CD", typeof(int));
                    // The hour columns are string typed, so the code that reads them uses
                    // int.Parse on their text.
                    dt.Columns.Add("KYOKA_NAME", typeof(string));
                    dt.Columns.Add("JISUU_GOKEI", typeof(string));
                    dt.Columns.Add("JISUU_HYOJYUN", typeof(string));
                    dt.Columns.Add("JISUU_DIFF", typeof(string));

                    //時数合計集計用リスト
                    Dictionary<string, int> kyokaKei = new Dictionary<string, int>();

                    //学期ごとの月
                    string gakkiCode;
                    string tukiCode;

                    // 学期ごとに
                    foreach (var gakki in gakkiList)
                    {
                        // The columns are added in the same term-then-month order that
                        // AddDataColumnOfJisuu uses to build the grid.
                        gakkiCode = gakki.GAKKI_CD.ToString();

                        // The same per-term month filter is run again below for each subject and
                        // for the totals row.
                        var tukiListEachGakki = tukiList.Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                        // 月ごとに
                        foreach (TukiData tuki in tukiListEachGakki)
                        {
                            // Each (term, month) pair produces exactly one column name; a repeated
                            // pair would make Columns.Add or kyokaKei.Add throw.
                            tukiCode = tuki.TUKI_CD.ToString();

                            dt.Columns.Add("JISUU_TUKI_" + gakkiCode + "_" + tukiCode, typeof(string));
                            // kyokaKei has one accumulator per hour column, keyed by that column's
                            // name, and the totals row is filled from these accumulators.
                            kyokaKei.Add("JISUU_TUKI_" + gakkiCode + "_" + tukiCode, 0);
                        }

                        //学期
                        dt.Columns.Add("JISUU_GAKKI_" + gakkiCode, typeof(string));
                        // Each term subtotal column also gets an accumulator that starts at zero.
                        kyokaKei.Add("JISUU_GAKKI_" + gakkiCode, 0);
                    }

                    //合計
                    kyokaKei.Add("JISUU_GOKEI", 0);
                    // The standard and difference accumulators add up the per-subject values in
                    // the same way as the total accumulator.
                    kyokaKei.Add("JISUU_HYOJYUN", 0);
                    // The difference accumulator sums each subject's difference, which equals the
                    // grand total minus the grand standard.
                    kyokaKei.Add("JISUU_DIFF", 0);

                    // Every stored row for this grade is read once and then searched in memory,
                    // which saves a query for each cell.
                    List<JISUU_DAT> jisuuList = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == gakunenCd).ToList();

                    DataRow row;

                    // 教科ごと
                    foreach (KyokaData kyoka in kyokaData.OrderBy(o => o.ORDERNO).ToList())
                    {

                        // 揮発性データテーブルに行を作る
                        row = dt.NewRow();

                        // Rows are added in ORDERNO order, and the totals row is appended after
                        // them as the last row.
                        row["KYOKA_CD"] = kyoka.KYOKA_CD;
                        row["KYOKA_NAME"] = kyoka.KYOKA_NAME;

                        // These three values hold the subject's sums across all terms.
                        int syuanJisuuGoukei = 0;
                        int syuanJisuuHyojyun = 0;
                        int syuanJisuuDiff = 0;

                        // 学期ごとに
                        foreach (var gakki in gakkiList.ToList())
                        {
                            // The term and month loops repeat the column order used above, so
                            // every column name written here already exists.
                            gakkiCode = gakki.GAKKI_CD.ToString();

                            // Only this term's months are summed into the subject's term subtotal.
                            var tukiListEachGakki = tukiList.Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                            // jisuuGakki sums the values that are shown, and jisuuGakkiHyojyun
                            // sums only the master values.
                            int jisuuGakki = 0;
                            int jisuuGakkiHyojyun = 0;

                            // 月ごとに
                            foreach (TukiData tuki in tukiListEachGakki)
                            {
                                // For each month the master value is the first matching entry in
                                // JissuMasterList, or 0 if there is none; a stored JISUU_DAT value
                                // is used instead when one exists and is not null. For example,
                                // with a master value of 10, a missing or null row shows 10, while
                                // a stored 12 shows 12.
                                tukiCode = tuki.TUKI_CD.ToString();

                                // 指導時数を取得
                                int jissyuJisuu = setting.JissuMasterList.Where(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == tuki.TUKI_CD && q.KYOKA_CD == kyoka.KYOKA_CD).FirstOrDefault()?.JISUU ?? 0;
                                // データベースから取得してみる
                                JISUU_DAT jisuuDat = jisuuList.Where(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == tuki.TUKI_CD && q.KYOKA_CD == kyoka.KYOKA_CD).FirstOrDefault();
                                // 見つからなければ指導時数
                                int dbJisuu = (jisuuDat == null || !jisuuDat.JISUU.HasValue) ? jissyuJisuu : jisuuDat.JISUU.Value;

                                //学期合計
                                jisuuGakki += dbJisuu;
                                // The standard always adds the master value, even when a stored
                                // value overrides it, so in the example above the standard grows
                                // by 10 while the shown value grows by 12.
                                jisuuGakkiHyojyun += jissyuJisuu;

                                // 行に値をセットしてく
                                row["JISUU_TUKI_" + gakkiCode + "_" + tukiCode] = dbJisuu.ToString();

                                //カウント加算
                                kyokaKei["JISUU_TUKI_" + gakkiCode + "_" + tukiCode] = kyokaKei["JISUU_TUKI_" + gakkiCode + "_" + tukiCode] + dbJisuu;
                            }

                            // 行に値をセットしてく
                            row["JISUU_GAKKI_" + gakkiCode] = jisuuGakki.ToString();

                            //合計追加
                            syuanJisuuGoukei += jisuuGakki;
                            // The subject's standard is the sum of master values over all months
                            // of all listed terms.
                            syuanJisuuHyojyun += jisuuGakkiHyojyun;

                            // The term subtotal is also added into that term column's accumulator
                            // for the totals row.
                            kyokaKei["JISUU_GAKKI_" + gakkiCode] = kyokaKei["JISUU_GAKKI_" + gakkiCode] + jisuuGakki;
                        }

                        //教科ごとのできあがった
                        row["JISUU_GOKEI"] = syuanJisuuGoukei.ToString();
                        row["JISUU_HYOJYUN"] = syuanJisuuHyojyun.ToString();

                        // A positive difference means more hours than the standard; for example,
                        // 105 - 100 gives 5, and 95 - 100 gives -5.
                        syuanJisuuDiff = syuanJisuuGoukei - syuanJisuuHyojyun;
                        row["JISUU_DIFF"] = syuanJisuuDiff.ToString();

                        //合計加算
                        kyokaKei["JISUU_GOKEI"] = kyokaKei["JISUU_GOKEI"] + syuanJisuuGoukei;
                        kyokaKei["JISUU_HYOJYUN"] = kyokaKei["JISUU_HYOJYUN"] + syuanJisuuHyojyun;
                        // The totals row's difference is therefore the sum of every subject's
                        // difference.
                        kyokaKei["JISUU_DIFF"] = kyokaKei["JISUU_DIFF"] + syuanJisuuDiff;

                        // 行を追加
                        dt.Rows.Add(row);
                    }

                    // 合計行の設定
                    row = dt.NewRow();
                    // The totals row uses subject code -1 and is the last row added, and
                    // SetReCalcOfJisuu treats the last row as the totals row.
                    row["KYOKA_CD"] = -1;
                    row["KYOKA_NAME"] = "合計";

                    // 学期ごとに
                    foreach (var gakki in gakkiList.ToList())
                    {
                        // The totals row is filled column by column from the accumulators, in the
                        // same term and month order.
                        gakkiCode = gakki.GAKKI_CD.ToString();

                        // Every key read here was added to kyokaKei above, so the lookups match
                        // the columns exactly.
                        var tukiListEachGakki = tukiList.Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                        // 月ごとに
                        foreach (TukiData tuki in tukiListEachGakki)
                        {
                            // The month code completes the accumulator key in the same way as when
                            // the column was created.
                            tukiCode = tuki.TUKI_CD.ToString();

                            // Each month cell of the totals row is the sum of that month's shown
                            // values over all subjects.
                            row["JISUU_TUKI_" + gakkiCode + "_" + tukiCode] = kyokaKei["JISUU_TUKI_" + gakkiCode + "_" + tukiCode].ToString();
                        }

                        //学期全体も
                        row["JISUU_GAKKI_" + gakkiCode] = kyokaKei["JISUU_GAKKI_" + gakkiCode].ToString();
                    }

                    // The grand total, standard and difference come from the accumulators of the
                    // per-subject values.
                    row["JISUU_GOKEI"] = kyokaKei["JISUU_GOKEI"].ToString();
                    row["JISUU_HYOJYUN"] = kyokaKei["JISUU_HYOJYUN"].ToString();
                    row["JISUU_DIFF"] = kyokaKei["JISUU_DIFF"].ToString();

                    // 行を追加
                    dt.Rows.Add(row);
                }
                catch (SqlCeException ex)
                {
                    // 共有ロック時は待機して再試行する
                    if (ex.NativeError == 25035)
                    {
                        // ShareLockAndThreadSleep decides from the shared counters whether to wait
                        // and retry; if it returns true, the table is rebuilt from scratch.
                        if (Util.ShareLockAndThreadSleep(ref shareLockCount, ref sleepCount))
                        {
                            continue;
                        }

                        // If automatic retries are not taken, Util.RetryMessage decides whether to
                        // try again.
                        if (Util.RetryMessage())
                        {
                            continue;
                        }
                    }
                }

                // The loop is left after a successful build, after any SqlCe error other than the
                // shared-lock code, or when no retry is chosen.
                break;
            }

            // After an error that is not retried, the returned table holds whatever was built
            // before the error.
            return dt;
        }

        #endregion

        #region データバインド

        /// <summary>
        ///     {POINT_1} 時数設定データのセットを行い、行の差分を更新する
        /// </summary>
        /// <param name="dc">TeacherDataContext</param>
        /// <param name="dtGridDataOfJisuu">設定 - 時数設定の表示用データ</param>
        /// <param name="setting">現在の設定値</param>
        public void SetSetteiJisuuData(TeacherDataContext dc, DataTable dtGridDataOfJisuu, CurrentSettingValues setting)
        {
            //学期ごとの月リスト
            var tukiList = GetItemOfTukiEachGakki();

            //学期リスト
            //参照する時数の集計は、学期制に従う
            var gakkiList = _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList();

            // The grade scope must match GetGridDataOfJisuu, so the rows deleted here are the same
            // rows that were loaded for display.
            int gakunenCd = (setting.SyuanMode == 1) ? setting.GakunenCd : 9;

            //DBへ書き込み処理
            try
            {
                //時数削除処理
                List<JISUU_DAT> jisuulist = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == gakunenCd).ToList();

                // All existing rows for the grade are queued for deletion, and every row is then
                // inserted again from the grid, replacing the stored set as a whole.
                if (jisuulist.Count > 0)
                {
                    dc.JISUU_DAT.DeleteAllOnSubmit(jisuulist);
                }

                // Every DataRow in the table is written, using its KYOKA_CD cell as the subject
                // code.
                foreach (DataRow row in dtGridDataOfJisuu.Rows)
                {
                    //教科ごとに

                    foreach (var gakki in gakkiList)
                    {
                        // Columns are located by rebuilding the same names that GetGridDataOfJisuu
                        // created.
                        string gakkiCode = gakki.GAKKI_CD.ToString();                    
                        // The month list is filtered for each term, so each month is written under
                        // its own term.
                        var tukiListEachGakki = tukiList.Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                        //学期の合計（99ということで）
                        int jisuuEachGakki = 0;

                        // 月ごとに
                        foreach (TukiData tuki in tukiListEachGakki)
                        {
                            // The month code is used both in the column name and as TUKI_CD.
                            string tukiCode = tuki.TUKI_CD.ToString();
                            // string.Format produces the same name as the concatenation used
                            // elsewhere, for example "JISUU_TUKI_1_4".
                            string columnName = string.Format("JISUU_TUKI_{0}_{1}", gakkiCode, tukiCode);

                            int kyokaCode = int.Parse(row["KYOKA_CD"].ToString());
                            // int.Parse throws on an empty or non-numeric cell; the catch below
                            // rethrows the exception.
                            int jisuu = int.Parse(row[columnName].ToString());

                            // 更新(登録)
                            JISUU_DAT jisuuData = new JISUU_DAT();
                            // The stored key is grade, term, month and subject, which is the key
                            // GetGridDataOfJisuu matches on when it reads the data back.
                            jisuuData.GAKUNEN_CD = gakunenCd;
                            jisuuData.GAKKI_CD = gakki.GAKKI_CD;
                            jisuuData.KYOKA_CD = kyokaCode;
                            jisuuData.TUKI_CD = tuki.TUKI_CD;
                            jisuuData.JISUU = jisuu;

                            // InsertOnSubmit only queues the row; the insert and the earlier
                            // delete take effect only when the caller submits the context.
                            dc.JISUU_DAT.InsertOnSubmit(jisuuData);

                            //時数加算
                            jisuuEachGakki += jisuu;

                        }

                        // The subject code is read again for the term subtotal row.
                        int kyokaCode2 = int.Parse(row["KYOKA_CD"].ToString());


                        // 更新(登録)
                        JISUU_DAT jisuuData2 = new JISUU_DAT();
                        jisuuData2.GAKUNEN_CD = gakunenCd;
                        jisuuData2.GAKKI_CD = gakki.GAKKI_CD;
                        jisuuData2.KYOKA_CD = kyokaCode2;
                        // Month code 99 stores the term subtotal; for example, months of 10, 12
                        // and 8 give 30.
                        jisuuData2.TUKI_CD = 99;
                        jisuuData2.JISUU = jisuuEachGakki;

                        // One subtotal row is queued for each subject and term, next to that
                        // term's month rows.
                        dc.JISUU_DAT.InsertOnSubmit(jisuuData2);
                    }
                }
            }
            catch (System.Exception)
            {
                // 途中までの登録を保存させない
                throw;
            }
        }

        /// <summary>
        ///     {POINT_1} 時数設定のセル変更時に再計算する
        /// </summary>
        /// <param name="cell">変更の行われたセル</param>
        /// <param name="dtGridDataOfJisuu">設定 - 時数設定の表示用データ</param>
        /// <param name="setting">現在の設定値</param>
        public void SetReCalcOfJisuu(UltraGridCell cell, ref DataTable dtGridDataOfJisuu, CurrentSettingValues setting)
        {
            // Any exception in the recalculation is caught at the end, and the values already
            // written to the row stay as they are.
            try
            {
                //参照する時数の集計は、学期制に従う
                var gakkiList = _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList();

                // The month list is used below to recalculate every term of the totals row.
                var tukiList = GetItemOfTukiEachGakki();

                // The edited column's key decides which term subtotal is recalculated and which
                // column total is refreshed.
                string columnKey = cell.Column.Key;
                // For a month column, splitting the key gives the term code at index 2; for
                // example, "JISUU_TUKI_1_4" gives "1".
                string gakkiCode = columnKey.Split('_')[2];
                // The grid row index is used directly as the DataTable row index, which assumes
                // the grid rows and table rows are in the same order.
                int idx = cell.Row.Index;

                //履修区分ごとに指定データの時数を計算して算出する

                DataRow row = dtGridDataOfJisuu.Rows[idx];
                // goukei collects every month of the row, and gakkiJisuu collects only the edited
                // term's months.
                int goukei = 0;
                int gakkiJisuu = 0;
                // The standard does not change when a cell is edited, so it is simply read back
                // from the row.
                int hyojyunJisuu = int.Parse(row["JISUU_HYOJYUN"].ToString());


                // カラムを取得する
                foreach (DataColumn dc in dtGridDataOfJisuu.Columns)
                {
                    // Only month columns are summed, so the subtotal, total, standard and
                    // difference columns are left out.
                    if (dc.ColumnName.StartsWith("JISUU_TUKI_"))
                    {
                        //各月の時数
                        string jisuuStr = row[dc.ColumnName].ToString();

                        // Here int.Parse throws on an empty month cell, which ends the
                        // recalculation in the catch.
                        goukei += int.Parse(jisuuStr);

                        // Matching on the term prefix selects this term's months, for example
                        // "JISUU_TUKI_1" for term 1.
                        if (dc.ColumnName.StartsWith("JISUU_TUKI_" + gakkiCode))
                        {
                            //学期数
                            gakkiJisuu += int.Parse(jisuuStr);
                        }
                    }
                }

                //合計セット
                row["JISUU_GAKKI_" + gakkiCode] = gakkiJisuu.ToString();

                //差
                int diffJisuu = goukei - hyojyunJisuu;

                // セットしたい値カラムの値を全て足して新しい値を作成する
                row["JISUU_GOKEI"] = goukei.ToString();
                // The difference is the new total minus the unchanged standard.
                row["JISUU_DIFF"] = diffJisuu.ToString();

                //縦の合計
                int sumCol = dtGridDataOfJisuu.Rows.Count - 1;

                int idxGoukei = dtGridDataOfJisuu.Rows.Count - 1;
                // nGoukei sums the edited column over all subject rows.
                int nGoukei = 0;

                // The loop stops before the last row, which is the totals row, so the totals row
                // is not counted in its own sum.
                for (int i = 0; i < sumCol; i++)
                {
                    row = dtGridDataOfJisuu.Rows[i];

                    // The cell text is read through the edited column's key, so only that one
                    // column is totaled.
                    string jisuuStr = row[((cell.Column)as UltraGridColumn).Key].ToString();

                    // Empty cells are skipped here, so they count as zero in the column total.
                    if (jisuuStr != null && jisuuStr != "")
                    {
                        nGoukei += int.Parse(jisuuStr);
                    }
                }

                //年度ごとの合計
                row = dtGridDataOfJisuu.Rows[idxGoukei];
                // Only the edited column of the totals row is refreshed here; the term subtotals
                // and totals are recalculated below.
                row[((cell.Column) as UltraGridColumn).Key] = nGoukei.ToString();
                // The totals row's standard is read back unchanged, so the difference can be
                // recalculated.
                hyojyunJisuu = int.Parse(row["JISUU_HYOJYUN"].ToString());
                goukei = 0;

                //各月の合計集計
                foreach (GakkiData gakki in gakkiList)
                {
                    // Each term's subtotal on the totals row is rebuilt from that row's month
                    // cells.
                    int gakkiEachGoukei = 0;
                    // gakkiCode is reused here for every term, not only the edited one.
                    gakkiCode = gakki.GAKKI_CD.ToString();

                    // The month list is filtered per term, in the same way as when the columns
                    // were created.
                    var tukiListEachGakki = tukiList.Where(q => q.GAKKI_CD == gakki.GAKKI_CD).ToList();

                    foreach (TukiData tuki in tukiListEachGakki)
                    {
                        var tukiCode = tuki.TUKI_CD.ToString();

                        // The column name is rebuilt so that it can be checked against the table.
                        string column = "JISUU_TUKI_" + gakkiCode + "_" + tukiCode;

                        // Month columns that are not in the table are skipped instead of causing
                        // an error.
                        if (dtGridDataOfJisuu.Columns.Contains(column))
                        {
                            string v = row[column].ToString();

                            // Empty cells on the totals row are skipped and count as zero.
                            if (v != null && v != "")
                            {
                                gakkiEachGoukei += int.Parse(row[column].ToString());
                            }
                        }
                    }

                    // The grand total is the sum of all term subtotals.
                    goukei += gakkiEachGoukei;

                    //学期ごとの集計
                    row["JISUU_GAKKI_" + gakkiCode] = gakkiEachGoukei.ToString();

                }

                // For example, a grand total of 980 against a standard of 1000 gives -20.
                diffJisuu = goukei - hyojyunJisuu;

                // セットしたい値カラムの値を全て足して新しい値を作成する
                row["JISUU_GOKEI"] = goukei.ToString();
                // After this line, the totals row's subtotals, total and difference all reflect
                // the edit.
                row["JISUU_DIFF"] = diffJisuu.ToString();

            }
            catch (System.Exception ex)
            {
                // The exception message is stored in a local variable and not used further, so the
                // caller is not told about the failure.
                string err = ex.Message;
            }
        }

        #endregion
    }
}
