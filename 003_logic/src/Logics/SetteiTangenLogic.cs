/*
 * Supports a settings screen for unit lists: grid sizing and unbound column layout, unit entries
 * stored as UserData elements in an XML element, month dropdowns, and queued changes to subject
 * rows in a TeacherDataContext. The XML methods key on CurrentSettingValues.GakunenCd and
 * KyokaName. GetGridDataOfTangen selects one grade and subject slice for the grid, and
 * SetTangenDataXML replaces exactly that slice. The database methods only queue deletes and
 * inserts with DeleteAllOnSubmit and InsertOnSubmit. Nothing is submitted here, so the caller must
 * submit the context for the changes to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

using jalteVo.Logic.Extensions;
using jalteVo.Logic.Logics;
using jalteVo.Logic.Utils;
using jalteVo.Logic.Misc;

using jalteVo.Data.TeacherEntities;
using jalteVo.Data.Enums;
using jalteVo.Data.Entities;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Documents.Excel;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 設定・単元画面のロジックを処理する
    /// </summary>
    public class SetteiTangenLogic:BaseLogic
    {
        /// <summary>
        /// 共通処理ロジック
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();

        /// <summary>
        /// 親ロジック
        /// </summary>
        private BaseLogic BaseLogic = new BaseLogic();

        /// <summary>
        /// スケールデータを設定する
        /// </summary>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // Large-font mode enlarges widths, row heights and fonts, e.g. DEFAULT_WIDTH 35
            // instead of 25, while DUMMY_WIDTH and NARROW_HEIGHT stay fixed. AddDataColumnOfTangen
            // sizes every column from GridScaleData, so this must run first.
            GridScaleData = new GridScaleData();
            //ダミー
            GridScaleData.DUMMY_WIDTH = 1;
            //出席番号の列幅
            GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 45 : 30;
            //児童氏名幅
            GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 180 : 120;
            //デフォルト列幅
            GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? 35 : 25;
            //デフォルト行高
            GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? 33 : 24;
            //デフォルト行高(狭)
            GridScaleData.NARROW_HEIGHT = 21;
            //児童名文字サイズ
            GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            //出欠番号の文字サイズ
            GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            //グリッドヘッダの文字サイズ
            GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? 14 : 9;
            //スコア、受付状態の文字サイズ
            GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? 16 : 11;
        }

        /// <summary>
        /// 教科単元グリッドのスキーマにオリジナルカラムを追加する
        /// </summary>
        /// <param name="band"></param>
        public void AddDataColumnOfTangen(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light)
        {
            List<AddGridColumnSetting> columnSetting = new List<AddGridColumnSetting>();
            // a is the horizontal origin and b+1 the vertical one. Each header column and its data
            // column share one origin, and a advances after each pair, giving three adjacent
            // slots: order, month, unit name.
            int a, b;
            a = 0; b = 0;
            //ユーザマスタUIDを仕込む
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "HEAD_BANGO",
                HeaderCaption = "順番",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.LabelOnly,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                HeaderBackColor = Color.LightCyan,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // Data cell paired with the HEAD_BANGO header at the same origin; it is read-only, so
            // the order number can be seen but not edited. Its width is 2 × DEFAULT_WIDTH, i.e. 50
            // normally or 70 in large-font mode.
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "ORDERNO",
                HeaderCaption = "",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 2, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                BackColor = Color.LightYellow,
                IsReadOnly = true,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // Moves to the next slot so the month pair sits to the right of the order pair.
            a++;
            // Header-only column (LabelOnly) for the month slot, three default widths wide (75 or
            // 105).
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "HEAD_TUKI_CD",
                HeaderCaption = "月",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.LabelOnly,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                HeaderBackColor = Color.LightCyan,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // Editable month cell flagged as a value list; its dropdown items come from
            // SetColumnValueList, which matches column keys starting with "TUKI_CD".
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "TUKI_CD",
                HeaderCaption = "",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 3, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Left,
                IsValueList = true,
                BackColor = Color.White,
                IsReadOnly = false,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // Moves to the third slot for the unit name.
            a++;
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "HEAD_TANGEN_NAME",
                HeaderCaption = "単元名",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredLabelSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 20, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.LabelOnly,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Center,
                HeaderBackColor = Color.LightCyan,
                HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // The unit name is the widest cell at 20 × DEFAULT_WIDTH (500 or 700), editable, with
            // the IME switched on for Japanese text entry.
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "TANGEN_NAME",
                HeaderCaption = "",
                OriginXY = new int[] { a, b + 1 },
                SpanXY = new int[] { 1, 1 },
                PreferredCellSizeWH = new Size(GridScaleData.DEFAULT_WIDTH * 20, GridScaleData.DEFAULT_HEIGHT),
                LabelPosition = LabelPosition.Left,
                HeaderTextHAlign = Infragistics.Win.HAlign.Center,
                TextHAlign = Infragistics.Win.HAlign.Left,
                BackColor = Color.White,
                IsReadOnly = false,
                ImeMode = ImeMode.On,
                CellFontSize = GridScaleData.FONT_SIZE_CAPTION
            });
            // These InnerFlg columns carry only a key and the flag, with no position or size,
            // unlike the visible pairs above.
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "TUKI_VIEW_NO",
                HeaderCaption = "",
                InnerFlg = true
            });
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "GAKUNEN_CD",
                HeaderCaption = "",
                InnerFlg = true
            });
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "KYOKA_NAME",
                HeaderCaption = "",
                InnerFlg = true
            });
            columnSetting.Add(new AddGridColumnSetting
            {
                ColumnName = "JISUU",
                HeaderCaption = "",
                InnerFlg = true
            });
            //非紐付けカラム追加
            FormCommonLogic.AddUnboundGridColumn(columnSetting, band, rightAdjust, (!light), isTotal,light);

            // The band row height follows DEFAULT_HEIGHT, i.e. 24 normally or 33 in large-font
            // mode, matching the cell heights above.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// 単元用XMLから単元データリストを取得する
        /// </summary>
        /// <param name="xelm"></param>
        /// <returns></returns>
        public List<TangenData> GetTangenDataOfUserXML(XElement xelm, CurrentSettingValues setting)
        {
            List<TangenData> conv = new List<TangenData>();
            try
            {
                if (xelm != null)
                {
                    // Reads every UserData child of the given element, across all grades and
                    // subjects; filtering happens later in GetGridDataOfTangen.
                    List<XElement> userData = xelm.Elements("UserData").ToList();
                    if (userData != null)
                    {
                        // Months 1 to 3 are pushed after December so ordering follows a year that
                        // starts in April.
                        List<int> specificMonth = new List<int> { 1, 2, 3 };
                        foreach (var o in userData.ToList())
                        {
                            TangenData data = new TangenData();
                            // A missing or non-numeric attribute throws here, and the catch below
                            // turns it into an ApplicationException.
                            int monthConv = int.Parse(o.Attribute("TUKI_CD").Value);
                            // Example: TUKI_CD 4 gives 4, 12 gives 12, 1 gives 13 and 3 gives 15.
                            int sortNo = (specificMonth.Contains(monthConv) ? (monthConv + 12) : monthConv);
                            data.GAKUNEN_CD = int.Parse(o.Attribute("GAKUNEN_CD").Value);
                            data.TUKI_CD = monthConv;
                            data.TUKI_VIEW_NO = sortNo;
                            data.KYOKA_NAME = o.Attribute("KYOKA_NAME").Value;
                            data.TANGEN_NAME = o.Attribute("TANGEN_NAME").Value;
                            data.ORDERNO = int.Parse(o.Attribute("ORDERNO").Value);
                            // An empty JISUU attribute is read as 0; any other value must parse as
                            // an integer.
                            data.JISUU = (o.Attribute("JISUU").Value == "" ? 0 : int.Parse(o.Attribute("JISUU").Value));
                            conv.Add(data);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the other methods in this class, read failures are rethrown, wrapped with
                // a message and the original exception.
                throw new ApplicationException("単元用XMLデータの取得に失敗しました。", ex);
            }
            //順番で並び替え
            return conv.OrderBy(o => o.ORDERNO).ToList();
        }

        /// <summary>
        /// 単元リストを取得する
        /// </summary>
        /// <param name="tangenData"></param>
        /// <param name="setting"></param>
        public List<TangenData> GetGridDataOfTangen(List<TangenData> tangenData, CurrentSettingValues setting)
        {
            // Returns new entities for one grade and subject only, with ORDERNO renumbered from 1
            // in display order.
            List<TangenData> conv = new List<TangenData>();
            try
            {
                //月(並び順指定)、学年、教科名で絞り込み＞月、no順で並び替え
                var sameData = tangenData
                                .Where(q => q.GAKUNEN_CD == setting.GakunenCd && q.KYOKA_NAME == setting.KyokaName)
                                .OrderBy(o => o.TUKI_VIEW_NO)
                                .ThenBy(o2 => o2.ORDERNO)
                                .DefaultIfEmpty();
                // When nothing matches, DefaultIfEmpty yields a single null element; reading it
                // throws inside the loop, and the empty catch returns the still-empty list.
                if (sameData != null)
                {
                    int listCount = 1;
                    foreach (var data in sameData.ToList())
                    {
                        TangenData entity = new TangenData();
                        entity.GAKUNEN_CD = data.GAKUNEN_CD;
                        entity.TUKI_CD = data.TUKI_CD;
                        entity.KYOKA_NAME = data.KYOKA_NAME;
                        entity.TANGEN_NAME = data.TANGEN_NAME;
                        // Example: stored entries for months 4, 4 and 1 get ORDERNO 1, 2 and 3,
                        // with month 1 last because its view number is 13.
                        entity.ORDERNO = listCount;
                        entity.JISUU = data.JISUU;
                        conv.Add(entity);
                        listCount++;
                    }
                }
            }
            catch
            {
            }
            return conv;
        }

        /// <summary>
        /// グリッドのカラムにドロップダウンリストを設定する
        /// </summary>
        /// <param name="grid"></param>
        public void SetColumnValueList(UltraGrid grid)
        {
            // Each month with a non-empty name becomes an item whose value is TUKI_CD as a string
            // and whose display text is TUKI_NAME.
            ValueList valueList = new ValueList();
            foreach (TukiData data in this.GetTukiDataList().ToList())
            {
                if (string.IsNullOrEmpty(data.TUKI_NAME) == false)
                {
                    valueList.ValueListItems.Add(data.TUKI_CD.ToString(), data.TUKI_NAME);
                }
            }

            // Only the first band is searched. The one ValueList instance is shared by every
            // column whose key starts with "TUKI_CD", which includes TUKI_CD but not HEAD_TUKI_CD.
            foreach (UltraGridColumn col in grid.DisplayLayout.Bands[0].Columns)
            {
                if (col.Key.StartsWith("TUKI_CD"))
                {
                    //文字の中央寄せ
                    col.CellAppearance.TextHAlign = HAlign.Center;
                    col.ValueList = valueList;
                }
            }
        }

        /// <summary>
        /// 単元データをユーザXMLへ保存する
        /// </summary>
        /// <param name="xelm"></param>
        /// <param name="gridDataOfTangen"></param>
        public bool SetTangenDataXML(XElement xelm, List<TangenData> gridDataOfTangen, CurrentSettingValues setting)
        {
            bool flg = false;
            try
            {
                //やりとり済みのユーザデータを削除
                if (xelm != null)
                {
                    // Only entries for the current grade and subject are removed, comparing
                    // attributes as strings; entries for other grades and subjects stay. Removing
                    // before adding keeps re-saved rows from being duplicated.
                    var xlmHitData = xelm.Elements("UserData")
                                            .Where(q => q.Attribute("GAKUNEN_CD").Value == setting.GakunenCd.ToString()
                                                        && q.Attribute("KYOKA_NAME").Value == setting.KyokaName);
                    //子要素を削除
                    xlmHitData.Remove();
                }

                //各行テキストボックスから取得した値に更新
                foreach (var row in gridDataOfTangen)
                {
                    // The keys written come from each row itself, not from setting.
                    string g = row.GAKUNEN_CD.ToString();
                    string kk = row.KYOKA_NAME;
                    string tc = row.TUKI_CD.ToString();
                    // A null unit name is stored as an empty attribute, and GetTangenDataOfUserXML
                    // reads it back as "".
                    string tn = (row.TANGEN_NAME == null ? "" : row.TANGEN_NAME);

                    // TUKI_VIEW_NO is not stored; GetTangenDataOfUserXML recomputes it from
                    // TUKI_CD on the next read.
                    XElement elem = new XElement("UserData",
                        new XAttribute("GAKUNEN_CD", g),
                        new XAttribute("KYOKA_NAME", kk),
                        new XAttribute("TUKI_CD", tc),
                        new XAttribute("TANGEN_NAME", tn),
                        new XAttribute("JISUU", row.JISUU.ToString()),
                        new XAttribute("ORDERNO", row.ORDERNO.ToString()));
                    xelm.Add(elem);
                }
            }
            catch (Exception ex)
            {
                // The message is captured and dropped, and elements added before the failure
                // remain in xelm.
                string message = ex.Message;
            }
            return flg;
        }

        /// <summary>
        /// 児童DBへ教科単元データを保存する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="kyokaSyuanList"></param>
        public void SetSetteiKyokaList(TeacherDataContext dc, List<GridDataOfKyoka> kyokaSyuanList, CurrentSettingValues setting)
        {
            //全削除
            List<KYOKA_SYUAN_DAT> kyokaSyuanDat = dc.KYOKA_SYUAN_DAT.ToList();
            // Every existing row is loaded and queued for deletion, then one row per grid entry is
            // queued for insert. After the caller submits, the table holds exactly the given list.
            dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(kyokaSyuanDat);
            //データを作成
            foreach (var gridData in kyokaSyuanList)
            {
                KYOKA_SYUAN_DAT entity = new KYOKA_SYUAN_DAT();
                entity.KYOKA_CD = gridData.KYOKA_CD;
                entity.KYOKA_NAME = gridData.KYOKA_NAME;
                entity.KYOKA_TYPE_CD = (int)gridData.KYOKA_TYPE_CD;
                entity.IS_USE = gridData.IS_USE;
                entity.ORDERNO = (int)gridData.ORDERNO;
                // The insert is only queued on the context, like the delete above.
                dc.KYOKA_SYUAN_DAT.InsertOnSubmit(entity);
            }
        }

        /// <summary>
        /// 項目単位で前と同じデータをDBから削除する
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="kyokaCd"></param>
        public bool RemoveDataEachOfKyoka(TeacherDataContext dc, int kyokaCd, CurrentSettingValues setting)
        {
            // Both counters persist across loop passes and are passed by ref so
            // Util.ShareLockAndThreadSleep can track state between attempts.
            int shareCount = 0, // リトライカウンタ用の変数を初期化する
                sleepCount = 0;
            bool result;
            while (true)
            {
                // Reset on each pass.
                result = false;
                try
                {
                    // Selects only the rows for the given subject code; the deletion is queued,
                    // not executed.
                    List<KYOKA_SYUAN_DAT> kyokaSyuan = dc.KYOKA_SYUAN_DAT
                                                        .Where(q => q.KYOKA_CD == kyokaCd)
                                                        .ToList();
                    // With no matching rows, nothing is queued.
                    if (kyokaSyuan.Count > 0)
                    {
                        dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(kyokaSyuan);
                    }
                }
                catch (System.Data.SqlServerCe.SqlCeException ex)
                {
                    // Only SQL Server CE native error 25035 leads to a retry; any other
                    // SqlCeException falls through to the break.
                    if (ex.NativeError == 25035) // 1つの処理の中でさらに SQL コマンドを実行しようとしたようです。
                    {
                        // Retries while Util.ShareLockAndThreadSleep returns true; once it returns
                        // false, Util.RetryMessage decides whether to try again.
                        if (Util.ShareLockAndThreadSleep(ref shareCount, ref sleepCount))
                        {
                            // Retryします。
                            continue;
                        }
                        else if (Util.RetryMessage())
                        {
                            // Retryします。
                            continue;
                        }
                    }
                }
                catch
                { 
                }
                // Reached after a successful pass, after a non-retryable or swallowed error, or
                // when both retry checks return false.
                break;
            }
            return result;
        }

        /// <summary>
        /// 教科・単元登録情報の全削除、デフォルトリストの再セットを実行する
        /// </summary>
        /// <param name="dc"></param>
        public void SetInitKyokaList(TeacherDataContext dc)
        {
            // Only queues deletion of every KYOKA_SYUAN_DAT row; no rows are inserted here.
            try
            {
                //全削除
                List<KYOKA_SYUAN_DAT> kyokaSyuanDat = dc.KYOKA_SYUAN_DAT.ToList();
                // Errors while loading or queueing are swallowed, so the caller gets no signal of
                // failure.
                dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(kyokaSyuanDat);
            }
            catch
            {
            }
        }
    }
}
