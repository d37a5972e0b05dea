/*
 * Builds the column layouts for a timetable grid and a subject score grid, and moves timetable
 * data between the grid and a SQL Server Compact database through a LINQ to SQL context.
 * SetScaleOfGrid must run first, because every column builder reads its sizes from the
 * GridScaleData it creates. The timetable is stored as one row per timetable number, period
 * (JIGEN) and weekday (YOUBI 1–7). GetGridDataOfJikanwari turns those rows into one grid row per
 * period with YOUBI_n and KYOKA_NAME_n values. SetJikanwariData turns edited grid rows back into
 * updates and inserts on the context. Reads retry on native error 25035 through
 * Util.ShareLockAndThreadSleep and then Util.RetryMessage.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using GrapeCity.ActiveReports.SectionReportModel;
using Infragistics.Documents.Excel;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Misc;
using jalteVo.Logic.Utils;
using Infragistics.Win.UltraWinListView;
using System.Data.SqlServerCe;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 時間割のロジッククラス。
    /// </summary>
    public class SyuanJikanwariLogic : BaseLogic
    {
        #region << Variable >>

        /// <summary>共通ロジック。</summary>
        FormCommonLogic FormCommonLogic = new FormCommonLogic();

        SyuanLogic SyuanLogic = new SyuanLogic();        

        /// <summary>左側グリッドの列情報。</summary>
        private List<AddGridColumnSetting> _LEFT_GRID_COLUMN = new List<AddGridColumnSetting>();

        /// <summary>右側得点グリッドの列情報。</summary>
        private List<AddGridColumnSetting> _RIGHT_GRID_COLUMN = new List<AddGridColumnSetting>();

        /// <summary>セルの横幅。</summary>
        private const int CELL_WIDTH = 94;

        /// <summary>教科合計の横幅。</summary>
        private const int KANTEN_GOUKEI_WIDTH = 35;

        /// <summary>グラフセルの横幅。</summary>
        private const int G_CELL_WIDTH = 50;

        /// <summary>グラフ行の高さ。</summary>
        private const int G_ROW_HEIGHT = 20;

        /// <summary>教科の行の高さ。</summary>
        private const int ROW_HEIGHT = 50;

        /// <summary>得点教科数。</summary>
        private const int KANTEN_COUNT = 6;

        /// <summary>得点教科表示数。</summary>
        private const int KANTEN_DISP_COLS = 4;

        #endregion << Variable >>

        #region << Method >>

        /// <summary>
        /// Picks every size and font from the large-font flag; for example, large mode gives
        /// DEFAULT_WIDTH 42 and DEFAULT_HEIGHT 33, so a weekday cell later becomes 126×99, against
        /// 90×72 in normal mode.
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A new object on each call, so no value from an earlier mode survives a switch
            // between modes.
            this.GridScaleData = new GridScaleData();
            this.GridScaleData.DUMMY_WIDTH = 1;
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = (setting.AppRecodeData.IsLargeFontMode == true ? 45 : 30);
            this.GridScaleData.JIDO_NAME_WIDTH = (setting.AppRecodeData.IsLargeFontMode == true ? 180 : 120);
            this.GridScaleData.DEFAULT_WIDTH = (setting.AppRecodeData.IsLargeFontMode == true ? 42 : 30);
            this.GridScaleData.DEFAULT_HEIGHT = (setting.AppRecodeData.IsLargeFontMode == true ? 33 : 24);
            // The narrow height is the same in both modes, unlike the other heights.
            this.GridScaleData.NARROW_HEIGHT = 21;
            this.GridScaleData.FONT_SIZE_JIDO_NAME = (setting.AppRecodeData.IsLargeFontMode == true ? 14.0f : 9.0f);
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = (setting.AppRecodeData.IsLargeFontMode == true ? 14.0f : 9.0f);
            this.GridScaleData.FONT_SIZE_CAPTION = (setting.AppRecodeData.IsLargeFontMode == true ? 14.0f : 9.0f);
            this.GridScaleData.FONT_SIZE_SCORE = (setting.AppRecodeData.IsLargeFontMode == true ? 16.0f : 11.0f);
        }        
        
        /// <summary>
        /// 左グリッド列情報を追加時の列情報。
        /// </summary>
        /// <param name="band"> グリッドBand情報。</param>
        public void AddDataColumnOfJikanwari(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, CurrentSettingValues setting)
        {
            // The list is local, so each call builds a fresh set of columns for the given band.
            List<AddGridColumnSetting> addGridColumnSetting = new List<AddGridColumnSetting>();
            string[] dayOfWeek = new string[] { "月", "火", "水", "木", "金", "土", "日" };

            // The key and lookup columns get an empty caption and InnerFlg, the same flag given to
            // weekend columns when weekends are not shown.
            addGridColumnSetting.Add(new AddGridColumnSetting { ColumnName = "JIKANWARI_NO", HeaderCaption = "", InnerFlg = true });
            addGridColumnSetting.Add(new AddGridColumnSetting { ColumnName = "KYOKA_CD", HeaderCaption = "", InnerFlg = true });
            addGridColumnSetting.Add(new AddGridColumnSetting { ColumnName = "KYOKA_NAME", HeaderCaption = "", InnerFlg = true });
            addGridColumnSetting.Add(new AddGridColumnSetting { ColumnName = "JIGEN", HeaderCaption = "", InnerFlg = true });
            addGridColumnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "JIGEN_VIEW",
                HeaderCaption = "",
                IsReadOnly = true,
                IsValueList = true,
                PreferredLabelSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT * 3),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                BackColor = Color.LightCyan,
                HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = this.GridScaleData.FONT_SIZE_CAPTION
            });
            // Weekdays run 1 to 7 and map to dayOfWeek[i-1]. The names YOUBI_1..YOUBI_7 are the
            // GridDataOfJikanwari properties filled through SetPropertyValue. Saturday and Sunday
            // (i = 6, 7) get InnerFlg when IsDispWeekend is NO, and they get a different back
            // color.
            for (int i = 1; i <= 7; i++)
            {
                string ixString = i.ToString();
                addGridColumnSetting.Add(new AddGridColumnSetting
                {
                    InnerFlg = (i >= 6 && setting.IsDispWeekend == BOOL_YES_NO.NO),
                    ColumnName = "YOUBI_" + ixString,
                    HeaderCaption = dayOfWeek[i - 1].ToString(),
                    IsReadOnly = true,
                    IsValueList = true,
                    PreferredLabelSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 3, this.GridScaleData.DEFAULT_HEIGHT),
                    PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 3, this.GridScaleData.DEFAULT_HEIGHT * 3),
                    HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                    TextHAlign = Infragistics.Win.HAlign.Center,
                    BackColor = (i > 5) ? Color.LemonChiffon : Color.LightYellow,
                    HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION,
                    CellFontSize = this.GridScaleData.FONT_SIZE_CAPTION
                });
                // Each YOUBI_n column has a matching KYOKA_NAME_n column that holds the subject
                // name for that day.
                addGridColumnSetting.Add(new AddGridColumnSetting { ColumnName = "KYOKA_NAME_" + ixString, HeaderCaption = "", InnerFlg = true });
            }
            
            // The fourth argument is the negation of light, while light itself is passed last.
            FormCommonLogic.AddUnboundGridColumn(addGridColumnSetting, band, rightAdjust, (!light), isTotal, light);
            
            // The row height matches the triple-height cell size of the day columns, so each
            // period row fits the three-line cells.
            band.Override.DefaultRowHeight = this.GridScaleData.DEFAULT_HEIGHT * 3;
        }

        

        /// <summary>
        /// 右グリッド列情報を追加時の列情報。
        /// </summary>
        /// <param name="band"> グリッドBand情報。</param>
        public void AddDataColumnRight(TeacherDataContext dc, UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, QuatetoCache quatetoCache)
        {
            
            // The right-grid list is an instance field, and this method appends to it without
            // clearing it first.
            _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "NENDO", HeaderCaption = "", InnerFlg = true });
            _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "CLASS_CD", HeaderCaption = "", InnerFlg = true });
            _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "GAKKI_CD", HeaderCaption = "", InnerFlg = true });
            _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting
            {
                ColumnName = "KOUMOKU",
                HeaderCaption = "",
                PreferredLabelSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                IsReadOnly = true,
                BackColor = Color.LemonChiffon,
                HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION,
                CellFontSize = this.GridScaleData.FONT_SIZE_CAPTION
            });
            // Subjects arrive in ORDERNO order, including subjects with no name. Each subject adds
            // a pair of columns: KYOKA_<code> and a KYOKASTR_<code> column with InnerFlg. The
            // first column of a pair is editable only when the subject has a name.
            List<Data.TeacherEntities.KYOKA_SYUAN_DAT> kyokaList = GetKyokaName(dc, quatetoCache);
            // flgCount starts at 1 and is raised once per subject, so after the loop it equals the
            // subject count plus one. For example, 4 subjects leave it at 5, and the padding loop
            // then adds the pairs for 5 through 30, which is 26 pairs.
            int flgCount = 1;
            foreach (Data.TeacherEntities.KYOKA_SYUAN_DAT kyoka in kyokaList)
            {
                if (!string.IsNullOrEmpty(kyoka.KYOKA_NAME))
                {
                    _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting
                    {
                        ColumnName = "KYOKA_" + kyoka.KYOKA_CD.ToString(),
                        HeaderCaption = kyoka.KYOKA_NAME,
                        PreferredLabelSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 1.7f), this.GridScaleData.DEFAULT_HEIGHT),
                        PreferredCellSizeWH = new Size((int)(this.GridScaleData.DEFAULT_WIDTH * 1.7f), this.GridScaleData.DEFAULT_HEIGHT),
                        HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                        TextHAlign = Infragistics.Win.HAlign.Center,
                        IsReadOnly = false,
                        BackColor = Color.White,
                        MaskInput = "999",
                        HeaderFontSize = this.GridScaleData.FONT_SIZE_CAPTION,
                        CellFontSize = this.GridScaleData.FONT_SIZE_SCORE,
                    });
                    _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "KYOKASTR_" + kyoka.KYOKA_CD.ToString(), HeaderCaption = kyoka.KYOKA_NAME, InnerFlg = true });
                }
                else
                {
                    _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "KYOKA_" + kyoka.KYOKA_CD.ToString(), HeaderCaption = "", InnerFlg = true });
                    _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "KYOKASTR_" + kyoka.KYOKA_CD.ToString(), HeaderCaption = "", InnerFlg = true });
                }
                flgCount++;
            }
            // Padding names use the position number and not a subject code. With 30 or more
            // subjects, flgCount passes 30 and no padding is added.
            for (int i = flgCount; i <= 30; i++)
            {
                _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "KYOKA_" + i.ToString(), HeaderCaption = "", InnerFlg = true });
                _RIGHT_GRID_COLUMN.Add(new AddGridColumnSetting { ColumnName = "KYOKASTR_" + i.ToString(), HeaderCaption = "", InnerFlg = true });
            }
            FormCommonLogic.AddUnboundGridColumn(_RIGHT_GRID_COLUMN, band, rightAdjust, (!light), isTotal, light);
            // Score rows use one default height, unlike the triple-height timetable rows.
            band.Override.DefaultRowHeight = this.GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// Returns the stored cells of the selected timetable as new JIKANWARI_DAT objects that
        /// hold only the number, day, period and subject code. The query runs inside the 25035
        /// retry loop.
        /// </summary>
        public List<JIKANWARI_DAT> GetJikanwariData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int RetryCnt = 0;
            int WaitMillisecond = 0;
            List<JIKANWARI_DAT> retData = new List<JIKANWARI_DAT>();

            while (true)
            {
                // Reset on every attempt, so rows from a failed attempt don't remain in the
                // result.
                retData = new List<JIKANWARI_DAT>();

                try
                {
                    // The selected list index is used directly as the JIKANWARI_NO value.
                    var jikanwariNo = setting.SelectedIndexOfJikanwariList;
                    List<JIKANWARI_DAT> dataList = (from q in dc.JIKANWARI_DAT
                                                    where q.JIKANWARI_NO == jikanwariNo
                                                    select q
                                                   ).ToList();
                    foreach (JIKANWARI_DAT dat in dataList.ToList())
                    {
                        // Fresh instances, not the entities the context tracks, so changing them
                        // doesn't change what SubmitChanges writes.
                        JIKANWARI_DAT newDat = new JIKANWARI_DAT();
                        newDat.JIKANWARI_NO = dat.JIKANWARI_NO;
                        newDat.YOUBI = dat.YOUBI;
                        newDat.JIGEN = dat.JIGEN;
                        newDat.KYOKA_CD = dat.KYOKA_CD;
                        retData.Add(newDat);
                    }
                    break;
                }
                catch (SqlCeException ex)
                {
                    // Only error 25035 is retried. ShareLockAndThreadSleep updates the counters by
                    // reference and decides whether to sleep and try again. When it returns false,
                    // RetryMessage decides whether to try once more. Any other SqlCeException
                    // falls through to the break and returns an empty list.
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref RetryCnt, ref WaitMillisecond))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage()) { continue; }
                        }
                    }
                }
                // Reached after a SqlCeException that is not retried, so the caller gets whatever
                // retData holds and no exception.
                break; // retry out
            }

            return retData;
        }

        /// <summary>
        /// Lists the timetable numbers that exist, using the Monday first-period row as the marker
        /// for each set. A set without that row is not listed. The label is one-based, so
        /// JIKANWARI_NO 0 shows as "時間割1".
        /// </summary>
        public List<JikanwariNoData> GetJikanwariSetData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int RetryCnt = 0;
            int WaitMillisecond = 0;
            List<JikanwariNoData> retData = new List<JikanwariNoData>();

            while (true)
            {
                retData = new List<JikanwariNoData>();

                try
                {
                    // Sorted by number, so the list order follows JIKANWARI_NO. Two marker rows
                    // with the same number produce two entries.
                    List<JIKANWARI_DAT> dataList = (from q in dc.JIKANWARI_DAT
                                                    where q.JIGEN == 1 && q.YOUBI == 1
                                                    orderby q.JIKANWARI_NO
                                                    select q
                                                   ).ToList();
                    foreach (JIKANWARI_DAT dat in dataList.ToList())
                    {
                        JikanwariNoData newDat = new JikanwariNoData();
                        newDat.JIKANWARI_NO = dat.JIKANWARI_NO;
                        newDat.DISP_STRING = "時間割" + (dat.JIKANWARI_NO + 1);
                        retData.Add(newDat);
                    }
                    break;
                }
                catch (SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref RetryCnt, ref WaitMillisecond))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage()) { continue; }
                        }
                    }
                }
                break; // retry out
            }

            return retData;
        }

        /// <summary>
        /// グリッドに設定するデータの取得。
        /// </summary>
        /// <param name="dc"> dbconnect</param>
        /// <returns> dbから取得したデータ</returns>
        public List<GridDataOfJikanwari> GetGridDataOfJikanwari(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int RetryCnt = 0;
            int WaitMillisecond = 0;
            List<GridDataOfJikanwari> retData = new List<GridDataOfJikanwari>();

            while (true)
            {
                retData = new List<GridDataOfJikanwari>();
                // Fetched outside the try block, so an error here is not retried and is passed on
                // to the caller.
                List<JigenData> jigenList = this.GetJigenData(JIGEN_DATA_TYPE.ALL);

                try
                {
                    var jikanwariNo = setting.SelectedIndexOfJikanwariList;
                    List<JIKANWARI_DAT> dataList = (from q in dc.JIKANWARI_DAT
                                                    where q.JIKANWARI_NO == jikanwariNo
                                                    select q
                                                   ).ToList();
                    foreach (JigenData dat in jigenList)
                    {
                        GridDataOfJikanwari recordDat = new GridDataOfJikanwari();

                        // Picks the stored cells of this period from the rows already loaded,
                        // without a new query for each period.
                        var jigenDat = (from j in dataList
                                        where j.JIGEN == dat.JIGEN_ID
                                        select j).ToList();

                        // ToList never returns null, so only the count decides which branch runs.
                        if (jigenDat != null && jigenDat.Count() > 0)
                        {
                            for (int i = 1; i <= 7; i++)
                            {
                                // If one period and day has more than one stored row, the first
                                // one wins.
                                var jikanYoubi = jigenDat.Where(q => q.YOUBI == i).FirstOrDefault();
                                if (jikanYoubi != null)
                                {
                                    recordDat.SetPropertyValue("YOUBI_" + i.ToString(), (int?)jikanYoubi.KYOKA_CD);
                                    // The name is looked up in setting.KyokaList by code. For
                                    // example, a Tuesday cell with code 3 sets YOUBI_2 to 3 and
                                    // KYOKA_NAME_2 to the name of subject 3. A code missing from
                                    // the list gives an empty name.
                                    recordDat.SetPropertyValue("KYOKA_NAME_" + i.ToString(), setting.KyokaList.Where(q => q.KYOKA_CD == jikanYoubi.KYOKA_CD).FirstOrDefault() == null ? "" : setting.KyokaList.Where(q => q.KYOKA_CD == jikanYoubi.KYOKA_CD).FirstOrDefault().KYOKA_NAME);
                                    
                                }
                                else
                                {
                                    // A day with no stored row gets null in both columns, so the
                                    // grid shows an empty cell.
                                    recordDat.SetPropertyValue("YOUBI_" + i.ToString(), (int?)null);
                                    recordDat.SetPropertyValue("KYOKA_NAME_" + i.ToString(), null);
                                }
                            }
                            // The number comes from the stored rows. Periods with no rows use the
                            // selected number instead.
                            recordDat.JIKANWARI_NO = jigenDat.First().JIKANWARI_NO;
                            recordDat.JIGEN = dat.JIGEN_ID;
                            recordDat.JIGEN_VIEW = dat.JIGEN_NAME;
                        }
                        else
                        {
                            // Filler row for a period with no stored cells, which keeps every
                            // period visible in the grid.
                            recordDat.JIKANWARI_NO = jikanwariNo;
                            recordDat.JIGEN = dat.JIGEN_ID;
                            recordDat.JIGEN_VIEW = dat.JIGEN_NAME;

                            //余り行にnullをセット
                            for (int i = 1; i <= 7; i++)
                            {
                                recordDat.SetPropertyValue("YOUBI_" + i.ToString(), null);
                                recordDat.SetPropertyValue("KYOKA_NAME_" + i.ToString(), null);
                            }
                        }
                        retData.Add(recordDat);
                    }
                    break;
                }
                catch (SqlCeException ex)
                {
                    if (ex.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref RetryCnt, ref WaitMillisecond))
                        {
                            continue;
                        }
                        else
                        {
                            if (Util.RetryMessage()) { continue; }
                        }
                    }
                }
                break; // retry out
            }

            return retData;
        }

        
        /// <summary>
        /// Returns every subject row in ORDERNO order, including rows with an empty name, which
        /// AddDataColumnRight turns into columns with InnerFlg. These entities are tracked by the
        /// given context.
        /// </summary>
        public List<KYOKA_SYUAN_DAT> GetKyokaName(TeacherDataContext dc, QuatetoCache quatetoCache)
        {
            int RetryCnt = 0;
            int WaitMillisecond = 0;
            List<KYOKA_SYUAN_DAT> retData = new List<KYOKA_SYUAN_DAT>();

            try
            {
                while (true)
                {
                    retData = new List<KYOKA_SYUAN_DAT>();

                    try
                    {
                        // A successful query falls through to the break at the end of the loop,
                        // which ends the retries.
                        retData = (from q in dc.KYOKA_SYUAN_DAT
                                   orderby q.ORDERNO
                                   select q
                                 ).ToList();
                    }
                    catch (SqlCeException ex)
                    {
                        if (ex.NativeError == 25035)
                        {
                            if (Util.ShareLockAndThreadSleep(ref RetryCnt, ref WaitMillisecond))
                            {
                                continue;
                            }
                            else
                            {
                                if (Util.RetryMessage()) { continue; }
                            }
                        }
                    }
                    break; // retry out
                }
            }
            catch (Exception ex)
            {
                // Any failure outside the retried SqlCeException, including one raised by the
                // retry helpers, is wrapped with a fetch-failure message.
                throw new ApplicationException("教科データの取得に失敗しました。", ex);
            }

            return retData;
        }

        /// <summary>
        /// Returns code and name pairs for named subjects only, in ORDERNO order, for use as the
        /// timetable's subject list.
        /// </summary>
        public List<KyokaData> GetKyokaData(TeacherDataContext dc, CurrentSettingValues setting)
        {
            int RetryCnt = 0;
            int WaitMillisecond = 0;
            List<KyokaData> retData = new List<KyokaData>();

            try
            {
                while (true)
                {
                    retData = new List<KyokaData>();

                    try
                    {
                        // The dc parameter is replaced by a new context on every attempt, so this
                        // read does not use the caller's context or its cached state.
                        dc = new TeacherDataContext();
                        var dataList = from q in dc.KYOKA_SYUAN_DAT
                                       orderby q.ORDERNO
                                       select q;
                        foreach (KYOKA_SYUAN_DAT dat in dataList.ToList())
                        {
                            KyokaData kyokaData = new KyokaData();
                            kyokaData.KYOKA_CD = dat.KYOKA_CD;
                            kyokaData.KYOKA_NAME = dat.KYOKA_NAME;
                            // Subjects with an empty name are dropped here but kept by
                            // GetKyokaName, so the two lists can differ in length.
                            if (!string.IsNullOrEmpty(dat.KYOKA_NAME))
                            {
                                retData.Add(kyokaData);
                            }
                        }
                    }
                    catch (SqlCeException ex)
                    {
                        if (ex.NativeError == 25035)
                        {
                            if (Util.ShareLockAndThreadSleep(ref RetryCnt, ref WaitMillisecond))
                            {
                                continue;
                            }
                            else
                            {
                                if (Util.RetryMessage()) { continue; }
                            }
                        }
                    }
                    break; // retry out
                }
            }
            catch (Exception ex)
            {
                throw new ApplicationException("設定情報の取得処理に失敗しました。", ex);
            }

            return retData;
        }

        /// <summary>
        /// Applies the edited grid to the selected timetable. For each grid row and weekday 1–7, it
        /// updates the matching stored row or queues an insert. The changes only reach the database
        /// when the caller submits the context. No path sets the returned flag to true, so success
        /// shows only as the absence of an exception.
        /// </summary>
        public bool SetJikanwariData(TeacherDataContext dc, List<GridDataOfJikanwari> girdDataOfJikanwari, CurrentSettingValues setting)
        {
            bool wrkRetVal = false;

            try
            {
                var jikanwariNo = setting.SelectedIndexOfJikanwariList;
                // The stored rows are loaded once, and each grid cell is matched against them in
                // memory.
                var dataList = (from q in dc.JIKANWARI_DAT
                                where q.JIKANWARI_NO == jikanwariNo
                                select q
                               ).ToList();
                foreach(GridDataOfJikanwari jikanwariData in girdDataOfJikanwari)
                {
                    for (int i = 1; i <= 7; i++)
                    {
                        // A cell is matched by the grid row's period and the weekday. If no stored
                        // row matches, a new row is inserted.
                        var jikanUpdateData = dataList.Where(q => q.JIGEN == jikanwariData.JIGEN && q.YOUBI == i).FirstOrDefault();
                        int? kyoka_cd = null;
                        try
                        {
                            // A null cell value clears the subject. A text such as "12" becomes
                            // 12. A text that cannot be parsed, such as "abc", throws in Convert
                            // and also ends up as null.
                            var retVal = jikanwariData.GetPropertyValue("YOUBI_" + i.ToString());
                            if(retVal != null)
                                kyoka_cd = Convert.ToInt32(retVal.ToString());
                        }
                        catch
                        {
                            kyoka_cd = null;
                        }
                        if (jikanUpdateData != null)
                        {
                            // Changing a tracked entity is enough for SubmitChanges to write an
                            // update.
                            jikanUpdateData.KYOKA_CD = kyoka_cd;
                        }
                        else 
                        {
                            JIKANWARI_DAT ins = new JIKANWARI_DAT();
                            ins.JIKANWARI_NO = jikanwariNo;
                            ins.KYOKA_CD = kyoka_cd;
                            ins.YOUBI = i;
                            ins.JIGEN = jikanwariData.JIGEN;
                            // Queued inserts are not added to dataList, so a later grid row with
                            // the same period would not find them.
                            dc.JIKANWARI_DAT.InsertOnSubmit(ins);
                        }
                    }
                }
            }
            catch (SqlCeException)
            {
                // SqlCeException passes through unchanged, so callers can still read its
                // NativeError. All other exceptions are wrapped with an update-failure message.
                throw;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("時間割データの更新に失敗しました。", ex);
            }

            return wrkRetVal;
        }

        

        #endregion << Method >>
    }
}
