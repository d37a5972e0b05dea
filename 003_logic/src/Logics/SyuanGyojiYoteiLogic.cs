/*
 * Builds and fills month and year grids of schedule entries, and writes edits back. Entries come
 * either from the YOTEI_DAT table through a LINQ to SQL TeacherDataContext or from UserData
 * elements of an XElement. They are merged onto calendar rows, so a stored entry replaces the
 * calendar's holiday flag and content for its date. SetScaleOfGrid must run before AddDataColumn,
 * because the column sizes and fonts read the GridScaleData it creates. Database writes are only
 * tracked or queued on dc for the caller to submit, while the XML path replaces a month's elements
 * in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Entities;
using System.Xml.Linq;
using jalteVo.Logic.Misc;
using jalteVo.Logic.Extensions;
using jalteVo.Logic.Utils;
using jalteVo.Data;

namespace jalteVo.Logic.Logics
{
    public class SyuanGyojiYoteiLogic : BaseLogic
    {
        /// <summary>
        /// SetScaleOfGrid reuses these values: KANTEN_WIDTH (30) is the normal-mode number column
        /// width, KANTEN_GOUKEI_WIDTH (35) is the large-font default width, and ROW_HEIGHT (25) is
        /// the normal-mode default width.
        /// </summary>
        const int KANTEN_WIDTH = 30;
        const int KANTEN_GOUKEI_WIDTH = 35;
        const int ROW_HEIGHT = 25;
        const int KANTEN_COUNT = 6;         //観点数
        const int KANTEN_DISP_COLS = 4;      //観点数計の表示列数

        /// <summary>
        /// Helper that AddDataColumn uses to turn the collected settings list into unbound columns
        /// on the band.
        /// </summary>
        private FormCommonLogic _FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// Column settings collected by AddDataColumn and handed to AddUnboundGridColumn in the
        /// order they were added.
        /// </summary>
        private List<AddGridColumnSetting> _LEFT_GRID_COLUMN = new List<AddGridColumnSetting>();

        /// <summary>
        /// グリッドの設定値をセットします。
        /// </summary>
        /// <param name="setting"></param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A fresh GridScaleData replaces any earlier one, so calling again after the font mode
            // changes resets every derived size; AddDataColumn reads these values, so it must come
            // after this.
            this.GridScaleData = new GridScaleData();

            this.GridScaleData.DUMMY_WIDTH = 1;
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 45 : KANTEN_WIDTH;
            this.GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 180 : 120;
            // The default width is 25 in normal mode and 35 in large-font mode; the date and
            // weekday columns double it and the content column multiplies it by eight.
            this.GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? KANTEN_GOUKEI_WIDTH : ROW_HEIGHT;
            this.GridScaleData.DEFAULT_HEIGHT =  setting.AppRecodeData.IsLargeFontMode ? 37 : 32;
            this.GridScaleData.NARROW_HEIGHT = 21;
            this.GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            this.GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? 16 : 11;
        }


        /// <summary>
        /// DBからのデータをグリッドの列に追加します。
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        public void AddDataColumn(TeacherDataContext dc, UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light, QuatetoCache quatetoCache)
        {
            // Key column holding each row's date, with no caption and no size given, flagged with
            // InnerFlg.
            _LEFT_GRID_COLUMN.Add( new AddGridColumnSetting
            { 
                ColumnName = "YOTEI_DATE", HeaderCaption = "", InnerFlg = true
            });
            // Holiday checkbox column, one default cell in size: 25×32 in normal mode and 35×37 in
            // large-font mode.
            _LEFT_GRID_COLUMN.Add(new AddGridColumnSetting
            {
                ColumnName = "KYUJITU_FLG", HeaderCaption = "休", PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT), PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH, GridScaleData.DEFAULT_HEIGHT)
                , HeaderTextHAlign = Infragistics.Win.HAlign.Center, TextHAlign = Infragistics.Win.HAlign.Center , HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION, CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                ,CheckBoxDispFlg = true
            });
            // Date and weekday are read-only with a LemonChiffon background; at double width they
            // are 50 wide in normal mode and 70 in large-font mode.
            _LEFT_GRID_COLUMN.Add(new AddGridColumnSetting
            {
                ColumnName = "DAY", HeaderCaption = "日付", PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT), PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT)
                , HeaderTextHAlign = Infragistics.Win.HAlign.Center, TextHAlign = Infragistics.Win.HAlign.Center, IsReadOnly = true, BackColor = Color.LemonChiffon, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION, CellFontSize = GridScaleData.FONT_SIZE_CAPTION
                
            });
            _LEFT_GRID_COLUMN.Add(new AddGridColumnSetting
            {
                ColumnName = "WEEK_NAME", HeaderCaption = "曜日", PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH*2, GridScaleData.DEFAULT_HEIGHT), PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT)
                , HeaderTextHAlign = Infragistics.Win.HAlign.Center, TextHAlign = Infragistics.Win.HAlign.Center, IsReadOnly = true, BackColor = Color.LemonChiffon, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION, CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            
            });
            // Content column: labels are eight default widths (200 normal, 280 large) and cells
            // are twice the default height (64 or 74), with multiline text trimmed at a word with
            // an ellipsis and the IME turned on.
            _LEFT_GRID_COLUMN.Add(new AddGridColumnSetting
            {
                ColumnName = "NAIYO", HeaderCaption = "行事内容", PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH*8, GridScaleData.DEFAULT_HEIGHT), PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 8, GridScaleData.DEFAULT_HEIGHT * 2)
                , HeaderTextHAlign = Infragistics.Win.HAlign.Center ,CellMultiLine=DefaultableBoolean.True , CellTrimText=TextTrimming.EllipsisWord 
                , ImeMode = ImeMode.On, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION, CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            this._FormCommonLogic.AddUnboundGridColumn(_LEFT_GRID_COLUMN, band, rightAdjust, !light, isTotal, light);
            
            // Rows start at DEFAULT_HEIGHT, 32 or 37, the same height the header labels use.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;

        }

        /// <summary>
        /// Reads the XML entries whose date falls in one month. Each matching UserData element
        /// becomes a YOTEI_DAT holding its date and content, plus a holiday flag that is true only
        /// when the text is "1".
        /// </summary>
        public List<YOTEI_DAT> GetYoteiDataOfMonthXML(XElement xelm,List<CalenderData> carender,CurrentSettingValues setting)
        {
            List<YOTEI_DAT> retList = new List<YOTEI_DAT>();

            try
            {
                int lastDayofMonth;
                DateTime firstDay;
                DateTime lastDay;

                firstDay = new DateTime(this.GetNendoByMonth(setting), setting.TukiCd, 1);
                // When calendar rows exist, the first row's year replaces the GetNendoByMonth
                // year, while the month always stays setting.TukiCd.
                if (carender.Count > 0 && carender != null)
                {//カレンダーデータが存在している場合は月を補正する
                    firstDay = new DateTime(carender[0].YOTEI_DATE.Year, setting.TukiCd, 1);
                }

                // The range runs from the 1st to the last day at midnight, both included; for
                // month 2 in a non-leap year lastDayofMonth is 28.
                lastDayofMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                lastDay = new DateTime(firstDay.Year, firstDay.Month, lastDayofMonth);

                //対象年月で振り分け
                if (xelm != null)//データが存在している場合。
                {
                    // Dates are parsed with DateTime.Parse under the current culture, which
                    // matches the ToShortDateString write in SetYoteiDataXML; an unparsable or
                    // missing YOTEI_DAT attribute throws and is wrapped below.
                    List<XElement> elements = xelm.Elements("UserData").Where(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) >= firstDay && DateTime.Parse(q.Attribute("YOTEI_DAT").Value) <= lastDay).ToList();

                    if (elements != null)
                    {
                        foreach (var n in elements.ToList())
                        {
                            YOTEI_DAT yotei = new YOTEI_DAT();

                            yotei.YOTEI_DATE = DateTime.Parse(n.Attribute("YOTEI_DAT").Value);
                            yotei.NAIYO = n.Attribute("NAIYO").Value;
                            yotei.KYUJITU_FLG = n.Attribute("KYUJITU_FLG").Value == "1";
                            
                            retList.Add(yotei);
                        }

                    }
                }

            }
            catch (Exception exp)
            {
                // Any failure, including a missing NAIYO or KYUJITU_FLG attribute, is rethrown
                // with the original exception as the inner exception.
                throw new ApplicationException("行事予定のXMLデータの取得に失敗しました。", exp);
            }

            return retList;
        }


        /// <summary>
        /// Works like the month reader but over a range that ends on March 31. By default the range
        /// runs from month TukiCd of the GetNendoByMonth year to March 31 of the next year. With
        /// calendar rows it runs from April 1 of the first row's year to March 31 of the last row's
        /// year, so rows from April of year Y through March of Y+1 give April 1 of Y through March
        /// 31 of Y+1.
        /// </summary>
        public List<YOTEI_DAT> GetYoteiDataOfYearXML(XElement xelm, List<CalenderData> carender, CurrentSettingValues setting)
        {
            List<YOTEI_DAT> retList = new List<YOTEI_DAT>();

            try
            {

                DateTime firstDay;
                DateTime lastDay;

                firstDay = new DateTime(this.GetNendoByMonth(setting), setting.TukiCd, 1);
                lastDay = new DateTime(firstDay.Year + 1, 3, 31);
                if (carender.Count > 0 && carender != null)
                {//カレンダーデータが存在している場合は月を補正する
                    firstDay = new DateTime(carender[0].YOTEI_DATE.Year, 4, 1);
                    lastDay = new DateTime(carender[carender.Count - 1].YOTEI_DATE.Year, 3, 31);
                }


                //対象年月で振り分け
                if (xelm != null)//データが存在している場合。
                {
                    List<XElement> elements = xelm.Elements("UserData").Where(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) >= firstDay && DateTime.Parse(q.Attribute("YOTEI_DAT").Value) <= lastDay).ToList();

                    if (elements != null)
                    {
                        foreach (var n in elements.ToList())
                        {
                            YOTEI_DAT yotei = new YOTEI_DAT();

                            yotei.YOTEI_DATE = DateTime.Parse(n.Attribute("YOTEI_DAT").Value);
                            yotei.NAIYO = n.Attribute("NAIYO").Value;
                            yotei.KYUJITU_FLG = n.Attribute("KYUJITU_FLG").Value == "1";

                            retList.Add(yotei);
                        }

                    }
                }

            }
            catch (Exception exp)
            {
                throw new ApplicationException("行事予定のXMLデータの取得に失敗しました。", exp);
            }

            return retList;
        }



        /// <summary>
        /// Loads the YOTEI_DAT rows in selDate's calendar month into CalenderData; year and month
        /// must match and the day is ignored. A SqlCeException with NativeError 25035 repeats the
        /// whole query while Util.ShareLockAndThreadSleep returns true, and after that while
        /// Util.RetryMessage returns true. Any other error, or a no from both helpers, is wrapped
        /// and thrown.
        /// </summary>
        public List<CalenderData> GetGyojiYoteiData(TeacherDataContext dc, DateTime selDate, CurrentSettingValues setting)
        {
            int sleepTime = 0;
            int lockCount = 0;
            List< CalenderData> retList;


            while (true)
            {
                // The list is recreated on every attempt, so a retry never keeps rows from a
                // failed pass.
                retList = new List<CalenderData>();

                try
                {
                    var dat = dc.YOTEI_DAT.Where(q => q.YOTEI_DATE.Year == selDate.Year && q.YOTEI_DATE.Month==selDate.Month );
                                        
                    foreach (var n in dat.ToList())
                    {
                        CalenderData cal = new CalenderData();
                        cal.YOTEI_DATE = n.YOTEI_DATE;
                        cal.NAIYO = n.NAIYO;
                        // A null KYUJITU_FLG in the table makes this cast throw, and the general
                        // catch wraps that exception.
                        cal.KYUJITU_FLG = (bool)n.KYUJITU_FLG;

                        retList.Add(cal);
                    }

                    break;
                }
                catch (System.Data.SqlServerCe.SqlCeException cexc)
                {
                    if (cexc.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref lockCount, ref sleepTime))
                            continue;

                        if (Util.RetryMessage())
                            continue;
                    }

                    throw new ApplicationException("行事予定データの取得に失敗しました。", cexc);
                }
                catch (Exception exp)
                {
                    throw new ApplicationException("行事予定データの取得に失敗しました。", exp);
                }

                break;
            }



            return retList;
        }

        /// <summary>
        /// Builds one grid row per calendar row, in calendar order. The calendar supplies the date,
        /// day and weekday text, and also the default content and holiday flag. A YOTEI_DAT with
        /// exactly the same DateTime then replaces the flag and content. If stored dates repeat,
        /// the first one in the list wins; stored dates missing from the calendar produce no row.
        /// </summary>
        public List<GridDataOfGyoujiYotei> GetGridDataOfGyojiYotei(List<YOTEI_DAT> yoteiData, List<CalenderData> calenderData, CurrentSettingValues setting)
        {
            List<GridDataOfGyoujiYotei> retList = new List<GridDataOfGyoujiYotei>();

            try
            {
                foreach (var calData in calenderData.ToList())
                {
                    GridDataOfGyoujiYotei gridData = new GridDataOfGyoujiYotei();
                    YOTEI_DAT yoteiRow = yoteiData.FirstOrDefault(q => q.YOTEI_DATE == calData.YOTEI_DATE);

                    gridData.YOTEI_DATE = calData.YOTEI_DATE;
                    gridData.DAY = calData.DAY;
                    gridData.WEEK_NAME = calData.WEEK_NAME;

                    gridData.NAIYO = calData.NAIYO;
                    gridData.KYUJITU_FLG = calData.KYUJITU_FLG;

                    //登録データでフラグと内容を差替え処理
                    if (yoteiRow != null)
                    {
                        gridData.KYUJITU_FLG = (bool)yoteiRow.KYUJITU_FLG;
                        gridData.NAIYO = yoteiRow.NAIYO;
                    }

                    retList.Add(gridData);
                }


            }
            catch (Exception exp)
            {
                throw new ApplicationException("行事予定の取得に失敗しました。", exp);
            }

            return retList;
        }

        /// <summary>
        /// Builds a 31-row table with five columns per month for twelve months, starting at the
        /// month of the first calendar row. Column suffixes run from 4 to 15 by position, not by
        /// the real month, so the first month is always _4 and the twelfth _15. An empty calendar
        /// list throws on the first index and is wrapped.
        /// </summary>
        public DataTable GetGridDataOfGyojiYoteiOfYear(List<YOTEI_DAT> yoteiData, List<CalenderData> calenderData, CurrentSettingValues setting)
        {
            DataTable retTable = new DataTable();
            List<GridDataOfGyoujiYotei> retList = new List<GridDataOfGyoujiYotei>();

            try
            {

                //年度4月カレンダーから順番に追加する
                DateTime date = calenderData[0].YOTEI_DATE;
                int yearOfDate,monthOfDate;
                
                yearOfDate=date.Year;
                monthOfDate=date.Month;

                for(int i = 0;i < 12;i++)
                {
                    DateTime monthToAdd = new DateTime(date.Year,date.Month,1);
                    monthToAdd = monthToAdd.AddMonths(i);

                    //columnsをつくる
                    DataColumn colIsUse = new DataColumn(string.Format("IS_USE_{0}",i+4), typeof(bool));
                    // No type is given for these four columns, so they hold strings; the holiday
                    // flag is stored as the text "True" or "False".
                    DataColumn colKyujitsuFlg = new DataColumn(string.Format("KYUJITU_FLG_{0}",i+4));
                    DataColumn colDay = new DataColumn(string.Format("DAY_{0}",i+4));
                    DataColumn colWeek = new DataColumn(string.Format("WEEK_{0}", i+4));
                    DataColumn colNaiyou = new DataColumn(string.Format("GYOJI_YOTEI_{0}",i+4));

                    retTable.Columns.Add(colIsUse);
                    retTable.Columns.Add(colKyujitsuFlg);
                    retTable.Columns.Add(colDay);
                    retTable.Columns.Add(colWeek);
                    retTable.Columns.Add(colNaiyou);
                }

                //次に日付セットを追加
                for(int i = 1;i <= 31;i++)
                {
                    //行追加
                    DataRow row = retTable.NewRow();
                    for(int j = 0;j < 12;j++)
                    {
                        DateTime monthToAdd = new DateTime(date.Year,date.Month,1);
                        monthToAdd = monthToAdd.AddMonths(j);

                        //columnsをつくる
                        string colIsUseName = string.Format("IS_USE_{0}",j+4);
                        string colKyujitsuFlgName = string.Format("KYUJITU_FLG_{0}",j+4);
                        string colDayName = string.Format("DAY_{0}",j+4);
                        string colWeekName = string.Format("WEEK_{0}",j+4);
                        string colNaiyouName = string.Format("GYOJI_YOTEI_{0}",j+4);

                        bool colIsUseData = true;         //使用フラグ
                        bool colKyujitsuFlgData = false;
                        string colDayData = i.ToString();
                        string colWeekData = "";
                        string colNaiyouData = "";

                        int lastDayInMonth = DateTime.DaysInMonth(monthToAdd.Year,monthToAdd.Month);
                        // Days past the month's end keep their day number but get IS_USE false and
                        // an empty weekday and content; for February in a non-leap year, rows 29
                        // to 31 are marked unused.
                        if(lastDayInMonth >= i)
                        {
                            //当月の場合は内容を取得しデータ格納
                            DateTime chkDate = new DateTime(monthToAdd.Year,monthToAdd.Month,i);
                            // DayOfWeek counts from Sunday as 0, so its number indexes the
                            // seven-character string; Wednesday is 3 and picks 水.
                            colWeekData = "日月火水木金土".Substring((int.Parse(chkDate.DayOfWeek.ToString("d"))),1);

                            //登録されているかを見る。
                            YOTEI_DAT yoteiRow = yoteiData.FirstOrDefault(q => q.YOTEI_DATE == chkDate);

                            CalenderData calData = calenderData.FirstOrDefault(q => q.YOTEI_DATE == chkDate);

                            // A stored entry takes priority over the calendar; when neither
                            // matches, the flag stays false and the content stays empty.
                            if (yoteiRow != null)
                            {
                                colKyujitsuFlgData = (bool)yoteiRow.KYUJITU_FLG;
                                colNaiyouData = yoteiRow.NAIYO;
                            }
                            else if (calData != null)
                            {
                                colKyujitsuFlgData = calData.KYUJITU_FLG;
                                colNaiyouData = calData.NAIYO;
                            }
                        }
                        else
                        {
                            //月日がない月の場合は、
                            //使用フラグをfalseで格納
                            colIsUseData = false;
                        }

                        row[colIsUseName] = colIsUseData;
                        row[colKyujitsuFlgName] = colKyujitsuFlgData == true ? "True" : "False";
                        row[colDayName] = colDayData;
                        row[colWeekName] = colWeekData;
                        row[colNaiyouName] = colNaiyouData;
                    }
                                        
                    retTable.Rows.Add(row);
                }

            }
            catch (Exception exp)
            {
                throw new ApplicationException("行事予定の取得に失敗しました。", exp);
            }

            return retTable;
        }

        /// <summary>
        /// Replaces the XML entries of the shown month with the grid rows. The range is built like
        /// the one in GetYoteiDataOfMonthXML, except that the year comes from the first grid row.
        /// Every UserData element dated inside the range is removed, then each row is appended as a
        /// new element. Errors in either stage show MSG030i; Cancel returns false and any other
        /// answer returns true.
        /// </summary>
        public bool SetYoteiDataXML( XElement xelm,List<GridDataOfGyoujiYotei>yoteiDataList, CurrentSettingValues setting)
        {
            bool retVal = true;

            try
            {
                int lastDayofMonth;
                DateTime firstDay;
                DateTime lastDay;

                firstDay = new DateTime(this.GetNendoByMonth(setting), setting.TukiCd, 1);
                if (yoteiDataList.Count > 0)
                {//カレンダーデータが存在している場合は月を補正する
                    firstDay = new DateTime(yoteiDataList[0].YOTEI_DATE.Year, setting.TukiCd, 1);
                }

                lastDayofMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                lastDay = new DateTime(firstDay.Year, firstDay.Month, lastDayofMonth);

                //対象年月で削除
                if (xelm != null)//データが存在している場合。
                {
                    List<XElement> elements = xelm.Elements("UserData").Where(q => DateTime.Parse(q.Attribute("YOTEI_DAT").Value) >= firstDay && DateTime.Parse(q.Attribute("YOTEI_DAT").Value) <= lastDay).ToList();

                    if (elements != null)
                    {
                        // Removes each matched element from its parent, so saving the same month
                        // again replaces its entries rather than adding a second set.
                        elements.Remove();
                    }
                }

               //ここまで来たらデータを取り込む
                try
                {
                    foreach (var td in yoteiDataList)
                    {
                        //xelmに対してデータを追加
                        XElement row = new XElement("UserData",
                                        new XAttribute("YOTEI_DAT", td.YOTEI_DATE.ToShortDateString()),
                                        new XAttribute("NAIYO", td.NAIYO.ToNullOrString(true)),
                                        new XAttribute("KYUJITU_FLG", td.KYUJITU_FLG ? "1" : "0"));

                        xelm.Add(row);
                    }
                }
                catch (Exception exp1)
                {
                    // The exception text is read, but only the dialog answer decides the return
                    // value.
                    string mess = exp1.Message;
                    DialogResult res;

                    res = Util.ShowMessageDialog(Messages.MSG030i);

                    if (res == DialogResult.Cancel)
                        retVal = false;
                }

            }
            catch (Exception exp)
            {
                string mess = exp.Message;

                DialogResult res;

                res = Util.ShowMessageDialog(Messages.MSG030i);

                if (res == DialogResult.Cancel)
                    retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// Copies the grid's holiday flags onto SYUAN_DAT rows in the same month range. A row
        /// becomes a holiday only if its SYUAN_DATE equals, to the tick, a grid date flagged as a
        /// holiday, and every other row in the range is reset to false. The changes stay tracked on
        /// dc until the caller submits them; any exception is swallowed and only reported as false.
        /// </summary>
        public bool SetSyuanDataOfKyujitu(TeacherDataContext dc, List<GridDataOfGyoujiYotei> yoteiDataList, CurrentSettingValues setting)
        {
            bool retVal = true;

            try
            {
                //グリッドの表示月の休日リストを作成しておく
                List<DateTime> kyujitu = new List<DateTime>();

                int lastDayofMonth;
                DateTime firstDay;
                DateTime lastDay;

                firstDay = new DateTime(this.GetNendoByMonth(setting), setting.TukiCd, 1);
                if (yoteiDataList.Count > 0)
                {//カレンダーデータが存在している場合は月を補正する
                    firstDay = new DateTime(yoteiDataList[0].YOTEI_DATE.Year, setting.TukiCd, 1);
                }

                lastDayofMonth = DateTime.DaysInMonth(firstDay.Year, firstDay.Month);
                lastDay = new DateTime(firstDay.Year, firstDay.Month, lastDayofMonth);


                // Only the dates flagged as holidays are collected; an empty grid leaves the list
                // empty, so every row in the range is cleared.
                foreach (var v in yoteiDataList.ToList().Where(q => q.KYUJITU_FLG == true))
                {
                    kyujitu.Add(v.YOTEI_DATE);
                }

                //主据え登録のデータを対象月で休日を変更する。
                var d = dc.SYUAN_DAT.Where(q => q.SYUAN_DATE >= firstDay && q.SYUAN_DATE <= lastDay).ToList();

                if (d != null)
                {
                    foreach (var n in d.ToList())
                    {
                        bool flg = false;
                        // This is an exact DateTime comparison, so a SYUAN_DATE with a time part
                        // never matches a grid date at midnight.
                        if (kyujitu.Contains(n.SYUAN_DATE))
                        {
                            flg = true;
                        }

                        n.KYUJITU_FLG = flg;
                    }
                }

            }
            catch (Exception exp)
            {
                retVal = false;
            }

            return retVal;


        }

        /// <summary>
        /// Upserts each grid row by exact date. An existing YOTEI_DAT gets the new flag and
        /// content; otherwise a new row is queued with InsertOnSubmit. Nothing is written until the
        /// caller calls SubmitChanges on dc, and failures are wrapped in ApplicationException.
        /// </summary>
        public bool SetYoteiData(TeacherDataContext dc, List<GridDataOfGyoujiYotei> yoteiDataList)
        {
            bool retVal = false;

            try
            {

                //存在したら更新
                YOTEI_DAT chkData;
                foreach (var td in yoteiDataList)
                {
                    // Each lookup runs against the database, which does not see rows queued by
                    // InsertOnSubmit earlier in this loop.
                    chkData = dc.YOTEI_DAT.FirstOrDefault(q => q.YOTEI_DATE == td.YOTEI_DATE);
                    if (chkData != null)
                    {
                        chkData.KYUJITU_FLG = td.KYUJITU_FLG;
                        chkData.NAIYO = td.NAIYO;
                    }
                    else
                    {
                        //追加
                        YOTEI_DAT insData = new YOTEI_DAT();
                        insData.YOTEI_DATE = td.YOTEI_DATE;
                        insData.KYUJITU_FLG = td.KYUJITU_FLG;
                        insData.NAIYO = td.NAIYO;

                        dc.YOTEI_DAT.InsertOnSubmit(insData);
                    }
                }
            }
            catch (Exception exp)
            {
                throw new ApplicationException("行事予定データの登録に失敗しました。", exp);
            }


            return retVal;
        }

    }
}
