/*
 * Backs the settings screen that edits period (時限) start and end times and the subject list.
 * SetScaleOfGrid fills GridScaleData, and AddDataColumnLeft then uses those sizes to lay out a
 * grid with two rows per record. SetValueLists supplies the hour and minute pick lists for that
 * grid, and SetStartEndTimeDataXML writes edited rows back into an XML element. GetSetteiKyokaList
 * builds a subject list padded to 40 rows from KYOKA_SYUAN_DAT, or from BaseLogic.GetKyokaData
 * when that table is empty, and GetGridDataOfKyoka copies it into grid rows. SetInitKyokaList
 * queues every KYOKA_SYUAN_DAT row for deletion on the given context.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Appearance = Infragistics.Win.Appearance;
using System.Data.SqlServerCe;
using jalteVo.Data.Entities;
using jalteVo.Data.Enums;
using jalteVo.Logic.Extensions;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Misc;
using jalteVo.Logic.Utils;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 設定画面のロジッククラス
    /// </summary>
    public class SetteiStartEndTimeLogic : BaseLogic
    {
        /// <summary>
        /// Builds the unbound grid columns in AddDataColumnLeft.
        /// </summary>
        FormCommonLogic FormCommonLogic = new FormCommonLogic();
        /// <summary>
        /// Separate BaseLogic instance, used only as the source of subject data when
        /// KYOKA_SYUAN_DAT is empty.
        /// </summary>
        BaseLogic BaseLogic = new BaseLogic();

        /// <summary>
        /// 各コントロールの表示スケール情報を保存
        /// </summary>
        /// <param name="setting">現在の設定データ</param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A new object replaces any earlier one, so calling this again after the font mode
            // changes resizes later layouts. AddDataColumnLeft reads these values, so this method
            // must have run before it.
            this.GridScaleData = new GridScaleData();

            this.GridScaleData.DUMMY_WIDTH = 1;
            // Large-font mode scales sizes up by about 1.5×: the default width goes from 25 to 35
            // and the default height from 24 to 33. DUMMY_WIDTH and NARROW_HEIGHT stay fixed.
            this.GridScaleData.SYUSSEKIBANGO_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 45 : 30;
            this.GridScaleData.JIDO_NAME_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 180 : 120;
            this.GridScaleData.DEFAULT_WIDTH = (setting.AppRecodeData.IsLargeFontMode) ? 35 : 25;
            this.GridScaleData.DEFAULT_HEIGHT = (setting.AppRecodeData.IsLargeFontMode) ? 33 : 24;
            this.GridScaleData.NARROW_HEIGHT = 21;

            this.GridScaleData.FONT_SIZE_JIDO_NAME = (setting.AppRecodeData.IsLargeFontMode) ? 14F : 9F;
            this.GridScaleData.FONT_SIZE_SYUKKETU_BANGO = (setting.AppRecodeData.IsLargeFontMode) ? 14F : 9F;
            this.GridScaleData.FONT_SIZE_CAPTION = (setting.AppRecodeData.IsLargeFontMode) ? 14F : 9F;
            this.GridScaleData.FONT_SIZE_SCORE = (setting.AppRecodeData.IsLargeFontMode) ? 16F : 11F;
        }
        
        /// <summary>
        /// 時限と開始終了時間の列を追加する
        /// </summary>
        /// <param name="band">グリッドのバンド</param>
        /// <param name="rightAdjust">解像度調整用</param>
        /// <param name="isTotal">合計行の指定</param>
        /// <param name="light">薄い色の場合はtrue</param>
        public void AddDataColumnLeft(TeacherDataContext dc, UltraGridBand band, Appearance rightAdjust, bool isTotal, bool light)
        {
            // OriginXY is {column, row} and SpanXY is {columns, rows} in the band's layout. Row 0
            // holds the two headers, and rows 1 and 2 hold one record's start line and end line.
            List<AddGridColumnSetting> addGridColumn = new List<AddGridColumnSetting>();

            int x = 0;
            int y = 0;

            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "HEAD_JIGEN",
                HeaderCaption = "時限",
                OriginXY = new int[] { x, y },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 5, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Top,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                HeaderBackColor = Color.LightCyan, // カラム見出しの背景色を指定
            });
            x += 1;

            // The 時間 header starts at column 1 and spans three columns, covering the name, hour
            // and minute columns below it.
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "HEAD_STATEND_TIME",
                HeaderCaption = "時間",
                OriginXY = new int[] { x, y },
                SpanXY = new int[] { 3, 1 },
                PreferredLabelSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 6, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Top,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                HeaderBackColor = Color.LightCyan, // カラム見出しの背景色を指定
            });

            x = 0;

            // The period name spans both data rows, so it sits beside both the start line and the
            // end line of the same record.
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "JIGEN_NAME",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 1 },
                SpanXY = new int[] { 1, 2 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 5, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.LightYellow,
                IsReadOnly = true,
            });
            x += 1;

            // Columns 1–3 are filled in pairs: each start column sits on row 1 and its end
            // counterpart on row 2 at the same x. That is why x only advances after each pair.
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "START_TIME_NAME",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.LightYellow,
                IsReadOnly = true,
            });

            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "END_TIME_NAME",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 2 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.LightYellow,
                IsReadOnly = true,
            });
            x += 1;

            // The hour and minute cells are the only editable columns and are marked as value
            // lists. SetValueLists builds the HOUR_LIST and MINUTE_LIST choices on the grid.
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "START_TIME_HOUR",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.White,
                IsValueList = true,
                IsReadOnly = false,
            });

            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "END_TIME_HOUR",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 2 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH * 2, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.White,
                IsValueList = true,
                IsReadOnly = false,
            });
            x += 1;

            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "START_TIME_MINUTE",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.White,
                IsValueList = true,
                IsReadOnly = false,
            });
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "END_TIME_MINUTE",
                HeaderCaption = "",
                OriginXY = new int[] { x, y + 2 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(this.GridScaleData.DEFAULT_WIDTH, this.GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = HAlign.Center,
                TextHAlign = HAlign.Center,
                BackColor = Color.White,
                IsValueList = true,
                IsReadOnly = false,
            });

            // 格納用
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "JIGEN_CD",
                HeaderCaption = "",
                InnerFlg = true,
            });
            // JIGEN_CD, ORDERNO, START_TIME and END_TIME are marked InnerFlg and have no position
            // or size, unlike the laid-out columns above.
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "ORDERNO",
                HeaderCaption = "",
                InnerFlg = true,
            });
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "START_TIME",
                HeaderCaption = "",
                InnerFlg = true,
            });
            addGridColumn.Add(new AddGridColumnSetting()
            {
                ColumnName = "END_TIME",
                HeaderCaption = "",
                InnerFlg = true,
            });

            // light is passed twice, once negated, so those two arguments always take opposite
            // values.
            this.FormCommonLogic.AddUnboundGridColumn(addGridColumn, band, rightAdjust, (!light), isTotal, light);
            // Each record takes two cell rows (start and end), so the row height is twice
            // DEFAULT_HEIGHT: 48 normally or 66 in large-font mode.
            band.Override.DefaultRowHeight = this.GridScaleData.DEFAULT_HEIGHT * 2;
        }

        /// <summary>
        /// 教科データを作成する
        /// （４０未満の場合は追加する）
        /// </summary>
        /// <param name="dc"></param>
        /// <returns></returns>
        public List<KyokaData> GetSetteiKyokaList(TeacherDataContext dc, CurrentSettingValues setting)
        {
            // The counters persist across passes of the retry loop through the ref calls below.
            int loopCnt = 0;
            int sleepTime = 0;
            List<KyokaData> ret;

            while (true)
            {
                // The list is rebuilt on each pass so that a retried read does not append to rows
                // left from the failed attempt.
                ret = new List<KyokaData>();
                try
                {
                    List<KYOKA_SYUAN_DAT> dbDatas = dc.KYOKA_SYUAN_DAT.ToList();

                    // nowCount records how many rows were copied, so the padding loop below starts
                    // right after them.
                    int nowCount = 0;
                    // Saved subject rows take priority; the fallback source is used only when the
                    // table holds no rows.
                    if (dbDatas.Count() > 0)
                    {
                        // 教科集から作成する
                        foreach (KYOKA_SYUAN_DAT data in dbDatas.OrderBy(o => o.ORDERNO).ToList())
                        {
                            if (nowCount > 40) break;
                            nowCount++;

                            // 新規行
                            KyokaData addData = new KyokaData();
                            addData.KYOKA_CD = data.KYOKA_CD;
                            addData.KYOKA_NAME = data.KYOKA_NAME;
                            addData.KYOKA_TYPE_CD = data.KYOKA_TYPE_CD;
                            addData.ORDERNO = data.ORDERNO;
                            addData.IS_USE = data.IS_USE;
                            ret.Add(addData);
                        }
                    }
                    else
                    {
                        // 採点集から作成する
                        if (setting.SyuanMode == 1) // 教科モードの場合
                        {
                            // Fallback rows are all given type 1 and IS_USE 1. When SyuanMode is
                            // not 1 and the table is empty, nothing is copied, and the result is
                            // 40 blank rows with codes 1–40 and ORDERNO 0–39.
                            foreach (KyokaData data in this.BaseLogic.GetKyokaData().ToList().OrderBy(o => o.ORDERNO).ToList())
                            {
                                if (nowCount > 40) break;
                                nowCount++;

                                // 新規行
                                KyokaData addData = new KyokaData();
                                addData.KYOKA_CD = data.KYOKA_CD;
                                addData.KYOKA_NAME = data.KYOKA_NAME;
                                addData.KYOKA_TYPE_CD = 1;
                                addData.ORDERNO = data.ORDERNO;
                                addData.IS_USE = 1;
                                ret.Add(addData);
                            }
                        }
                    }

                    // 余りの格納
                    int maxCd = (ret.Count > 0) ? ret.Max(m => m.KYOKA_CD) : 0;
                    // Padding continues the codes from the highest existing KYOKA_CD, with ORDERNO
                    // equal to the row's position. For example, three copied rows with a highest
                    // code of 12 give 37 blank type-2 rows with codes 13–49 and ORDERNO 3–39.
                    for (int i = nowCount; i < 40; i++)
                    {
                        maxCd += 1;

                        // 新規行
                        KyokaData addData = new KyokaData();
                        addData.KYOKA_CD = maxCd;
                        addData.KYOKA_NAME = "";
                        addData.KYOKA_TYPE_CD = 2;
                        addData.ORDERNO = i;
                        addData.IS_USE = 1;
                        ret.Add(addData);
                    }
                }
                catch (SqlCeException ex)
                {
                    // データベースロック時
                    if (ex.NativeError == 25035)
                    {
                        // On a lock the query is retried while the helpers allow it. When they do
                        // not, or for any other SqlCe error, the loop ends and returns whatever
                        // rows were built so far. Exception types other than SqlCeException are
                        // not caught here.
                        if (Util.ShareLockAndThreadSleep(ref loopCnt, ref sleepTime)) continue;
                        else if (Util.RetryMessage()) continue;
                        else break;
                    }
                }
                break;
            }

            return ret;
        }

        /// <summary>
        /// 教科のグリッドデータを作成する
        /// </summary>
        /// <param name="kyokaData">教科データ</param>
        /// <param name="setting">現在の設定値</param>
        /// <returns></returns>
        public List<GridDataOfKyoka> GetGridDataOfKyoka(List<KyokaData> kyokaData, CurrentSettingValues setting)
        {
            List<GridDataOfKyoka> ret = new List<GridDataOfKyoka>();

            try
            {
                // Iterates over a copy made by ToList. Any exception is swallowed, and the rows
                // copied before it are returned.
                foreach (KyokaData kyokaDataItem in kyokaData.ToList())
                {
                    GridDataOfKyoka addData = new GridDataOfKyoka();
                    addData.KYOKA_CD = kyokaDataItem.KYOKA_CD;
                    addData.KYOKA_NAME = kyokaDataItem.KYOKA_NAME;
                    addData.KYOKA_TYPE_CD = kyokaDataItem.KYOKA_TYPE_CD;
                    addData.ORDERNO = kyokaDataItem.ORDERNO;
                    addData.IS_USE = kyokaDataItem.IS_USE;
                    ret.Add(addData);
                }
            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// グリッドのプルダウン情報を作る
        /// </summary>
        /// <param name="ugd">グリッド</param>
        public void SetValueLists(UltraGrid ugd)
        {
            try
            {
                 // Clearing first lets the method run again without adding the same list keys
                 // twice.
                 ugd.DisplayLayout.ValueLists.Clear();
                ugd.DisplayLayout.ValueLists.Add("HOUR_LIST");
                ugd.DisplayLayout.ValueLists.Add("MINUTE_LIST");

                for (int i = 0; i <= 23; i++)
                {
                    // Item values are zero-padded strings such as "07", shown with a unit suffix
                    // as "07時".
                    ugd.DisplayLayout.ValueLists["HOUR_LIST"].ValueListItems.Add(i.ToString("00"), i.ToString("00") + "時");
                }
                // Minutes step by 5, giving twelve entries from 00 to 55.
                for (int i = 0; i < 60; i += 5)
                {
                    ugd.DisplayLayout.ValueLists["MINUTE_LIST"].ValueListItems.Add(i.ToString("00"), i.ToString("00") + "分");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 開始終了時間をXMLに保存
        /// </summary>
        /// <param name="xelm">XML</param>
        /// <param name="startEndData">開始終了時間用XML</param>
        /// <param name="setting">現在の値</param>
        /// <returns>失敗時はfalse</returns>
        public bool SetStartEndTimeDataXML(XElement xelm, List<StartEndTimeData> startEndData, CurrentSettingValues setting)
        {
            bool isError = false;

            try
            {
                // Existing setting children are removed first, so the element ends up holding
                // exactly the rows passed in rather than a merge with earlier ones.
                xelm.Elements("setting").Remove();

                foreach (StartEndTimeData startEndRow in startEndData.ToList())
                {
                    // Times are stored as hour and minute joined by a colon, so hour "08" and
                    // minute "30" give "08:30". The parts are written as given, so any zero
                    // padding comes from the values themselves.
                    string startTime = string.Format("{0}:{1}", startEndRow.START_TIME_HOUR, startEndRow.START_TIME_MINUTE);
                    string endTime = string.Format("{0}:{1}", startEndRow.END_TIME_HOUR, startEndRow.END_TIME_MINUTE);

                    XElement addXml = new XElement("setting",
                                                    new XAttribute("JIGEN_CD", startEndRow.JIGEN_CD.ToString()),
                                                    new XAttribute("JIGEN_NAME", startEndRow.JIGEN_NAME.ToNullOrString(true)),
                                                    new XAttribute("START_TIME", startTime),
                                                    new XAttribute("END_TIME", endTime),
                                                    new XAttribute("ORDERNO", startEndRow.ORDERNO.ToNullOrString(true)));
                    xelm.Add(addXml);
                }
            }
            catch
            {
            }

            // Exceptions from the loop are swallowed, which leaves xelm with only the setting
            // elements added before the failure.
            return isError;
        }

        /// <summary>
        /// 教科ステート入れ替え用の共有データを初期化する
        /// </summary>
        public void SetInitKyokaList(TeacherDataContext dc)
        {
            try
            {
                List<KYOKA_SYUAN_DAT> dbDatas = dc.KYOKA_SYUAN_DAT.ToList();

                // DeleteAllOnSubmit only marks the rows; they are removed when the context's
                // changes are submitted. An exception while reading the table is swallowed.
                dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(dbDatas);
            }
            catch
            {
            }
        }
    }
}
