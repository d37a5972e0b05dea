/*
 * Builds a table of teaching hours per subject for an hours grid. SetScaleOfGrid sizes the grid
 * for normal or large font mode, and AddDataColumnOfShukei declares the grid columns.
 * GetGridDataOfShukei fills a DataTable with one row per month from April to March, one row per
 * configured term, a year total, the standard hours and the hours still remaining. Actual hours
 * come from the passed SyuanData records and are summed per subject in integer units through
 * SyuanLogic, which also turns unit totals into display text. Standard hours come from the
 * JISUU_DAT table, falling back to the master list in the current settings. SetScaleOfGrid has to
 * run before AddDataColumnOfShukei, because the column sizes are read from GridScaleData, and both
 * sides use the same KIKAN, SYUKEI_JISUU_ plus subject code, and SYUKEI_JISUU_GOKEI column names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using jalteVo.Logic.Extensions;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Logic.Utils;
using jalteVo.Logic.Misc;
using System.Data.SqlServerCe;
using System.Data;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 習時合計
    /// </summary>
    public class SyuanSyukeiLogic : BaseLogic
    {
        #region １．フィールド

        /// <summary>セルの基本幅</summary>
        private const int CELL_WIDTH = 94;
        /// <summary>最終列列の基本幅</summary>
        private const int KANTEN_GOUKEI_WIDTH = 35;
        /// <summary>全体グリッド基本幅</summary>
        private const int G_CELL_WIDTH = 50;
        /// <summary>全体グリッド基本高</summary>
        private const int G_ROW_HEIGHT = 20;
        /// <summary>行基本高</summary>
        private const int ROW_HEIGHT = 50;

        private const int KANTEN_COUNT = 6;
        private const int KANTEN_DISP_COLS = 4;

        /// <summary>
        /// Months in school-year order, April through March. GetGridDataOfShukei emits one row per
        /// entry in this order. TUKI_CD is compared only with the month of each record's date, so
        /// records of any year fall into the matching month row.
        /// </summary>
        protected TukiData[] _tukiList = {
                                         new TukiData{ TUKI_CD = 4, TUKI_NAME = "４月" },
                                         new TukiData{ TUKI_CD = 5, TUKI_NAME = "５月" },
                                         new TukiData{ TUKI_CD = 6, TUKI_NAME = "６月" },
                                         new TukiData{ TUKI_CD = 7, TUKI_NAME = "７月" },
                                         new TukiData{ TUKI_CD = 8, TUKI_NAME = "８月" },
                                         new TukiData{ TUKI_CD = 9, TUKI_NAME = "９月" },
                                         new TukiData{ TUKI_CD = 10, TUKI_NAME = "１０月" },
                                         new TukiData{ TUKI_CD = 11, TUKI_NAME = "１１月" },
                                         new TukiData{ TUKI_CD = 12, TUKI_NAME = "１２月" },
                                         new TukiData{ TUKI_CD = 1, TUKI_NAME = "１月" },
                                         new TukiData{ TUKI_CD = 2, TUKI_NAME = "２月" },
                                         new TukiData{ TUKI_CD = 3, TUKI_NAME = "３月" }
                                         };
        /// <summary>
        /// Helpers used below: FormCommonLogic creates the grid columns, and SyuanLogic converts a
        /// record into hour units and a unit total into display text.
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();
        private SyuanLogic SyuanLogic = new SyuanLogic();
        private List<AddGridColumnSetting> _LEFT_GRID_COLUMN = new List<AddGridColumnSetting>();
        private List<AddGridColumnSetting> _RIGHT_GRID_COLUMN = new List<AddGridColumnSetting>();
        #endregion

        /// <summary>
        /// Stores the sizes and font sizes that AddDataColumnOfShukei later reads when it builds
        /// columns.
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A fresh GridScaleData is made on each call, so calling again after the font mode
            // changes replaces every size instead of keeping old ones.
            GridScaleData = new GridScaleData();
            GridScaleData.DUMMY_WIDTH = 1;
            // Each value picks the larger figure when IsLargeFontMode is set, e.g. the name width
            // is 180 instead of 120. DUMMY_WIDTH and NARROW_HEIGHT stay the same in both modes.
            GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 45 : 30;
            GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 180 : 120;
            GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 42 : 30;
            GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? 33 : 24;
            GridScaleData.NARROW_HEIGHT = 21;
            GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? 16 : 11;
        }

        #region ５．各グリッドの設定

        /// <summary>
        /// 再表示等に対応するため、デフォルトでデータテーブルの項目を設定しておく
        /// </summary>
        public void AddDataColumnOfShukei(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, List<KyokaData> kyokaData, CurrentSettingValues setting)
        {
            // The order of entries in this list is the left-to-right order of the grid: the period
            // label, then one column per subject with a hidden BG_COLOR entry after each, then the
            // total.
            List<AddGridColumnSetting> columnData = new List<AddGridColumnSetting>(); 
            // The period column is three default widths wide: 90 pixels in normal mode (30 × 3)
            // and 126 in large font mode (42 × 3).
            columnData.Add(new AddGridColumnSetting
            {
                ColumnName = "KIKAN",
                HeaderCaption = "",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center
                ,BackColor = Color.LightCyan
                ,HeaderBackColor = Color.LemonChiffon
                ,HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
                ,CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // 教科列を追加
            foreach (var kyoka in kyokaData.ToList())
            {
                // Subject columns follow kyokaData as passed, while GetGridDataOfShukei adds its
                // table columns sorted by KYOKA_CD. The name SYUKEI_JISUU_ plus the code is what
                // has to match between the two.
                var fieldNm = kyoka.KYOKA_CD.ToString();
                columnData.Add(new AddGridColumnSetting
                {
                    ColumnName = "SYUKEI_JISUU_" + fieldNm,
                    HeaderCaption = kyoka.KYOKA_NAME.ToString(),
                    IsReadOnly = true,
                    PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    TextHAlign = Infragistics.Win.HAlign.Center
                    , BackColor = Color.LightYellow
                    , HeaderBackColor = Color.LemonChiffon
                    , HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
                    , CellFontSize = GridScaleData.FONT_SIZE_CAPTION

                });
                // 背景色管理列
                columnData.Add(new AddGridColumnSetting
                {
                    ColumnName = "BG_COLOR",
                    HeaderCaption = "",
                    InnerFlg = true
                });
            }
            // Total column. Its cell is three default heights tall, while its label keeps one
            // height.
            columnData.Add(new AddGridColumnSetting
            {
                ColumnName = "SYUKEI_JISUU_GOKEI",
                HeaderCaption = "合計",
                IsReadOnly = true,
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT*3),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center
                , HeaderBackColor = Color.LemonChiffon
                , BackColor = Color.LightYellow
                , HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
                , CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });

            // The flags are handed on as given, with light passed both negated and as is.
            // Afterwards every row of the band starts at one default height, 24 or 33 pixels.
            FormCommonLogic.AddUnboundGridColumn(columnData, band, rightAdjust, !light, isTotal, light);
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// 習時合計データの作成
        /// </summary>
        public DataTable GetGridDataOfShukei(TeacherDataContext dc, List<KyokaData> kyokaData, List<SyuanData> syuanData, CurrentSettingValues setting)
        {
            // The retry counters live outside the loop, so ShareLockAndThreadSleep sees how many
            // attempts have already been made across retries.
            int retryCount = 0;
            int sleepTime = 0;

            // The loop repeats only through the continue statements in the catch block. Every
            // other path returns at the end of the first pass.
            while (true)
            {
                // A new table is made on each pass, so rows from a failed attempt are discarded on
                // retry.
                var dt = new DataTable();
                try
                {
                    // Grade used for the standard hours lookups: the selected grade when SyuanMode
                    // is 1, otherwise code 9.
                    var gakunenCd = setting.SyuanMode == 1 ? setting.GakunenCd : 9;

                    // Start and end dates per term, used below to pick the records for each term
                    // row.
                    var startEndList = this.GetGakkiSettingList(dc);

                    CurrentSettingValues settingValues = new CurrentSettingValues();

                    //------------------------------
                    // 項目の作成

                    dt.Columns.Add("KIKAN", typeof(String));
                    // BG_COLOR holds a row kind, TUKI, GAKKI or JISUU, which is set on every row
                    // below.
                    dt.Columns.Add("BG_COLOR", typeof(String));
                    dt.Columns.Add("SYUKEI_JISUU_GOKEI", typeof(String));

                    foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                    {
                        var fieldNm = kyoka.KYOKA_CD.ToString();
                        dt.Columns.Add("SYUKEI_JISUU_" + fieldNm, typeof(String));
                    }

                    // Month rows. Each one is summed on its own and does not feed the term or year
                    // totals.
                    foreach (var tuki in this._tukiList.ToList())
                    {
                        var dr = dt.NewRow();
                        var gokei = 0;

                        // Units are summed by subject code at index code minus one, so codes must
                        // lie between 1 and 40. The array starts empty for each month.
                        var kyokaKeisanData = new int[40];
                        // Only records with YOTEI_OR_JISSEKI equal to 1 and no holiday flag count.
                        var syuanDatas = syuanData.Where(q => q.SYUAN_DATE.Month == tuki.TUKI_CD && q.YOTEI_OR_JISSEKI == 1 && !q.KYUJITU_FLG).ToList();
                        if (syuanDatas != null)
                        {
                            foreach (var sd in syuanDatas.ToList())
                            {
                                // A null unit skips the record. Otherwise the same unit is
                                // credited to each of up to three subjects named in KYOKA_CD_1 to
                                // KYOKA_CD_3, so a record with two subject codes adds its unit to
                                // both.
                                var unit = this.SyuanLogic.GetUnitOfJisuu(sd);

                                if (unit != null)
                                {
                                    for (int i = 1; i <= 3; i++)
                                    {
                                        int? kyokaCd = (int?)sd.GetPropertyValue("KYOKA_CD_" + i.ToString());
                                        if (kyokaCd != null)
                                        {
                                            if (setting.SyuanMode == 1)
                                            {
                                                // In SyuanMode 1 the raw subject code is folded into
                                                // the first kyokaData entry whose KYOKA_SUM_CD_LIST
                                                // contains it, so the units land in that summary
                                                // subject's slot.
                                                kyokaCd = kyokaData.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                            }
                                            kyokaKeisanData[(kyokaCd.Value - 1)] += unit.Value;
                                        }
                                    }

                                }
                            }
                        }

                        foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                        {
                            var fieldNm = kyoka.KYOKA_CD.ToString();
                            // A positive total is formatted by GetJisuuToBunsu, and anything else
                            // shows the literal "0". Example: 30 units in one subject and 60 in
                            // another give a row total of 90, formatted once for the total column.
                            dr[("SYUKEI_JISUU_" + fieldNm)] = kyokaKeisanData[(kyoka.KYOKA_CD - 1)] > 0 ? this.SyuanLogic.GetJisuuToBunsu(kyokaKeisanData[(kyoka.KYOKA_CD - 1)]) : "0";
                            gokei += kyokaKeisanData[(kyoka.KYOKA_CD - 1)];
                        }
                        dr["KIKAN"] = tuki.TUKI_NAME;
                        dr["SYUKEI_JISUU_GOKEI"] = gokei > 0 ? this.SyuanLogic.GetJisuuToBunsu(gokei) : "0";
                        dr["BG_COLOR"] = "TUKI";
                        dt.Rows.Add(dr);
                    }

                    // 学期ごとの集計

                    var kyokaKeisanDataAll = new int[40];
                    // Term rows cover terms of the selected term type, except code 9, in the order
                    // of _gakkiList. Only this loop fills the year array declared above.
                    foreach (var gakki in _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList())
                    {
                        var gokei = 0;
                        var kyokaKeisanDataGakki = new int[40];
                        // A term with no date range in startEndList produces no row and adds
                        // nothing to the year total.
                        var startEnd = startEndList.FirstOrDefault(q => q.GAKKI_CD == gakki.GAKKI_CD);
                        if (startEnd != null)
                        {
                            var dr = dt.NewRow();
                            var startDate = startEnd.START_DATE;
                            var endDate = startEnd.END_DATE;
                            // Both dates are inclusive. Because the year total is built from these
                            // term ranges rather than from the month rows, records dated outside
                            // every term are left out of it.
                            var syuanDatass = syuanData.Where(q => q.SYUAN_DATE >= startDate && q.SYUAN_DATE <= endDate && q.YOTEI_OR_JISSEKI == 1 && !q.KYUJITU_FLG).ToList();
                            if (syuanDatass != null)
                            {
                                foreach (var sd in syuanDatass.ToList())
                                {

                                    var unit = this.SyuanLogic.GetUnitOfJisuu(sd);

                                    if (unit != null)
                                    {
                                        for (int i = 1; i <= 3; i++)
                                        {
                                            int? kyokaCd = (int?)sd.GetPropertyValue("KYOKA_CD_" + i.ToString());
                                            if (kyokaCd != null)
                                            {
                                                if (setting.SyuanMode == 1)
                                                {
                                                    kyokaCd = kyokaData.Where(q => q.KYOKA_SUM_CD_LIST.Contains(kyokaCd.Value)).FirstOrDefault().KYOKA_CD;
                                                }

                                                kyokaKeisanDataGakki[(kyokaCd.Value - 1)] += unit.Value;
                                                // The same unit goes into the term array and into
                                                // the year array, so the year row equals the sum of
                                                // the term rows.
                                                kyokaKeisanDataAll[(kyokaCd.Value - 1)] += unit.Value;
                                            }
                                        }
                                    }
                                }
                            }

                            foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                            {
                                var fieldNm = kyoka.KYOKA_CD.ToString();
                                dr[("SYUKEI_JISUU_" + fieldNm)] = kyokaKeisanDataGakki[(kyoka.KYOKA_CD - 1)] > 0 ? this.SyuanLogic.GetJisuuToBunsu(kyokaKeisanDataGakki[(kyoka.KYOKA_CD - 1)]) : "0";
                                gokei += kyokaKeisanDataGakki[(kyoka.KYOKA_CD - 1)];
                            }
                            dr["KIKAN"] = gakki.GAKKI_NAME;
                            dr["SYUKEI_JISUU_GOKEI"] = gokei > 0 ? this.SyuanLogic.GetJisuuToBunsu(gokei) : "0";
                            dr["BG_COLOR"] = "GAKKI";
                            dt.Rows.Add(dr);
                        }
                    }
                    // 年間集計
                    var drN = dt.NewRow();
                    // The year row is built from kyokaKeisanDataAll and reuses the GAKKI row kind.
                    var gokeiN = 0;
                    foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                    {
                        var fieldNm = kyoka.KYOKA_CD.ToString();
                        drN[("SYUKEI_JISUU_" + fieldNm)] = kyokaKeisanDataAll[(kyoka.KYOKA_CD - 1)] > 0 ? this.SyuanLogic.GetJisuuToBunsu(kyokaKeisanDataAll[(kyoka.KYOKA_CD - 1)]) : "0";
                        gokeiN += kyokaKeisanDataAll[(kyoka.KYOKA_CD - 1)];
                    }
                    drN["KIKAN"] = "年間";
                    drN["SYUKEI_JISUU_GOKEI"] = gokeiN > 0 ? this.SyuanLogic.GetJisuuToBunsu(gokeiN) : "0";
                    drN["BG_COLOR"] = "GAKKI";
                    dt.Rows.Add(drN);

                    // 標準時数

                    var kyokaKeisanDataAll2 = new int[40];
                    var gokei2 = 0;
                    // Standard hours row. It shows plain hour counts, not formatted unit totals.
                    var dr2 = dt.NewRow();
                    dr2["KIKAN"] = "標準時数";

                    var dataJisuu = new List<JISUU_DAT>();
                    foreach (var gakki in _gakkiList.Where(q => q.GAKKI_TYPE_CD == setting.GakkiseiCd && q.GAKKI_CD != 9).ToList())
                    {
                        // For each term, the candidate rows are the JISUU_DAT entries for the
                        // grade and term with TUKI_CD 99. Per subject, the database row wins,
                        // JissuMasterList with the same keys is the fallback, and a subject found
                        // in neither adds nothing.
                        var jisuuDatsOfGakki = dc.JISUU_DAT.Where(q => q.GAKUNEN_CD == gakunenCd && q.TUKI_CD == 99 && q.GAKKI_CD == gakki.GAKKI_CD).ToList();
                        foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                        {
                            var jisuu = jisuuDatsOfGakki.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);
                            var jisuu2 = setting.JissuMasterList.FirstOrDefault(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == gakki.GAKKI_CD && q.TUKI_CD == 99 && q.KYOKA_CD == kyoka.KYOKA_CD);
                            if (jisuu != null)
                            {
                                var jisuuDat = new JISUU_DAT();
                                jisuuDat.GAKUNEN_CD = jisuu.GAKUNEN_CD;
                                jisuuDat.GAKKI_CD = jisuu.GAKKI_CD;
                                jisuuDat.KYOKA_CD = jisuu.KYOKA_CD;
                                jisuuDat.JISUU = jisuu.JISUU;
                                dataJisuu.Add(jisuuDat);
                            }
                            else if (jisuu2 != null)
                            {
                                var jisuuDat = new JISUU_DAT();
                                jisuuDat.GAKUNEN_CD = jisuu2.GAKUNEN_CD;
                                jisuuDat.GAKKI_CD = jisuu2.GAKKI_CD;
                                jisuuDat.KYOKA_CD = jisuu2.KYOKA_CD;
                                jisuuDat.JISUU = jisuu2.JISUU;
                                dataJisuu.Add(jisuuDat);
                            }
                        }
                    }

                    // Per-term standard hours are summed per grade and subject and tagged GAKKI_CD
                    // 9 to mark a whole-year figure. Example: 35 hours in one term and 40 in
                    // another give 75.
                    var groupJisuu = dataJisuu.GroupBy(x => new { x.GAKUNEN_CD, x.KYOKA_CD }).Select(g =>
                                            new
                                            {
                                                g.Key.GAKUNEN_CD,
                                                g.Key.KYOKA_CD,
                                                GAKKI_CD = 9,
                                                JISUU = g.Sum(p => p.JISUU)
                                            }
                                        );

                    // Finding any group for the grade decides which branch runs. Inside the first
                    // branch, a subject without a group still shows 0.
                    var dataAll = groupJisuu.Where(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 9).FirstOrDefault();

                    if (dataAll != null)
                    {
                        foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                        {
                            var fieldNm = kyoka.KYOKA_CD.ToString();
                            var data = groupJisuu.Where(q => q.GAKUNEN_CD == gakunenCd && q.GAKKI_CD == 9 && q.KYOKA_CD == kyoka.KYOKA_CD).FirstOrDefault();
                            var jisuu = 0;
                            if (data != null)
                            {
                                jisuu = data.JISUU == null ? 0 : data.JISUU.Value;
                            }
                            dr2[("SYUKEI_JISUU_" + fieldNm)] = jisuu.ToString();
                            // Standard hours are scaled by 30 into the same units as the actual
                            // totals, so 75 hours become 2250 units. The total column, by
                            // contrast, adds the plain hours and shows them without formatting.
                            kyokaKeisanDataAll2[kyoka.KYOKA_CD - 1] = jisuu * 3 * 10;
                            gokei2 += jisuu;
                        }
                    }
                    else
                    {
                        // データ取得出来ない場合は０表示
                        foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                        {
                            var fieldNm = kyoka.KYOKA_CD.ToString();
                            var jisuu = 0;
                            dr2[("SYUKEI_JISUU_" + fieldNm)] = jisuu.ToString();
                            kyokaKeisanDataAll2[kyoka.KYOKA_CD - 1] = 0;
                            gokei2 = 0;
                        }
                    }
                    dr2["SYUKEI_JISUU_GOKEI"] = gokei2.ToString();
                    dr2["BG_COLOR"] = "JISUU";
                    dt.Rows.Add(dr2);

                    // 残数

                    var gokei3 = 0;
                    // Remaining row: standard units minus actual year units, per subject. Unlike
                    // the other rows, a zero result is still passed to GetJisuuToBunsu rather than
                    // shown as "0".
                    var dr3 = dt.NewRow();
                    dr3["KIKAN"] = "残数";
                    foreach (var kyoka in kyokaData.OrderBy(o => o.KYOKA_CD).ToList())
                    {
                        var fieldNm = kyoka.KYOKA_CD.ToString();
                        var v1 = kyokaKeisanDataAll[kyoka.KYOKA_CD - 1];
                        var v2 = kyokaKeisanDataAll2[kyoka.KYOKA_CD - 1];
                        // Example: 2250 standard units and 2100 actual units leave 150. The result
                        // goes negative when the actual units exceed the standard.
                        var v3 = v2 - v1;
                        gokei3 += v3;
                        dr3[("SYUKEI_JISUU_" + fieldNm)] = this.SyuanLogic.GetJisuuToBunsu(v3).ToString();
                    }
                    dr3["SYUKEI_JISUU_GOKEI"] = this.SyuanLogic.GetJisuuToBunsu(gokei3).ToString();
                    dr3["BG_COLOR"] = "JISUU";
                    dt.Rows.Add(dr3);
                }
                catch (SqlCeException ex)
                {
                    // ShareLockAndThreadSleep waits and allows another pass while it returns true,
                    // and after that RetryMessage decides. When neither retries, or the
                    // SqlCeException has another error number, the table is returned as far as it
                    // was filled. Exceptions of other types are not caught here.
                    if (ex.NativeError == 25035)
                    {
                        //共有ロックだったらやり直し
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleepTime))
                        {
                            continue; //while文先頭へ
                        }
                        else if (Util.RetryMessage())
                        {
                            continue; //while文先頭へ
                        }
                    }
                }
                // Reached after a complete pass, or after a SqlCe failure that is not retried.
                return dt;
            }
        }
        #endregion
    }
}
