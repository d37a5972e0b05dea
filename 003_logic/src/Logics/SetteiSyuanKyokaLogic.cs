/*
 * Builds and backs the subject settings grid. SetScaleOfGrid stores large-font or normal sizes in
 * GridScaleData. AddDataColumnOfKyoka and AddDataColumnLeft read those sizes, so SetScaleOfGrid
 * must run first. Each builder turns a list of AddGridColumnSetting definitions into unbound
 * columns through FormCommonLogic. GetGridDataOfKyoka copies KyokaData records into grid rows, and
 * SetSetteiKyokaList writes grid rows back into KYOKA_SYUAN_DAT. The methods that take a
 * TeacherDataContext only queue deletes and inserts; none of them calls SubmitChanges, so the
 * caller must submit. RemoveDataEachOfKyoka and CheckUsedSelectKyokaCd retry on one SQL CE lock
 * error code and swallow every other exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Data.Linq;
using jalteVo.Data;
using jalteVo.Data.Entities;
using System.Data.SqlServerCe;
using jalteVo.Logic.Misc;
using jalteVo.Data.Const;
using System.Windows.Forms;
using jalteVo.Logic.Utils;
using System.Data.Linq.SqlClient;
using jalteVo.Data.TeacherEntities;
using jalteVo.Config;
namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 設定－修案②－科目設定のロジックを集約
    /// </summary>
    public class SetteiSyuanKyokaLogic : BaseLogic
    {
        /// <summary>
        /// Helper that turns a definition list into grid columns. Both column builders call it.
        /// </summary>
        private FormCommonLogic FormCommonLogic = new FormCommonLogic();
        private BaseLogic BaseLogic = new BaseLogic();

        /// <summary>
        /// グリッドの拡大率セット
        /// </summary>
        /// <param name="setting"></param>
        public override void SetScaleOfGrid(CurrentSettingValues setting)
        {
            // A fresh instance is made on every call, so no value from an earlier mode survives.
            // DUMMY_HEIGHT, KUMI_WIDTH, NOTE_WIDTH, NOTE_HEIGHT, DEFAULT_WIDTH_2,
            // FONT_SIZE_CAPTION_SMALL and FONT_SIZE_JISUU are not set here and stay 0.
            GridScaleData = new GridScaleData();

            GridScaleData.DUMMY_WIDTH = 1;
            // Each ternary takes the first constant when IsLargeFontMode is true and the second
            // otherwise, so the whole layout switches together with that one flag.
            GridScaleData.SYUSSEKIBANGO_WIDTH = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.NUM45 : QuatetoConst.Instance.NUM30;
            GridScaleData.JIDO_NAME_WIDTH = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.NUM180 : QuatetoConst.Instance.NUM120;
            GridScaleData.DEFAULT_WIDTH = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.NUM35 : QuatetoConst.Instance.NUM25;
            GridScaleData.DEFAULT_HEIGHT = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.NUM33 : QuatetoConst.Instance.NUM24;
            // NARROW_HEIGHT gets the same constant in both font modes.
            GridScaleData.NARROW_HEIGHT = QuatetoConst.Instance.NUM21;

            GridScaleData.FONT_SIZE_JIDO_NAME = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.FONTSIZE14 : QuatetoConst.Instance.FONTSIZE9;
            GridScaleData.FONT_SIZE_SYUKKETU_BANGO = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.FONTSIZE14 : QuatetoConst.Instance.FONTSIZE9;
            GridScaleData.FONT_SIZE_CAPTION = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.FONTSIZE14 : QuatetoConst.Instance.FONTSIZE9;
            // Score text uses its own pair of font constants; it is not tied to the caption size.
            GridScaleData.FONT_SIZE_SCORE = setting.AppRecodeData.IsLargeFontMode ? QuatetoConst.Instance.FONTSIZE16 : QuatetoConst.Instance.FONTSIZE11;
        }

        /// <summary>
        /// 科目情報設定グリッドの項目クラスMakeGridHeaderDataと列書式クラスAddGridColumnSettingを使用して列の構成
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        public void AddDataColumnOfKyoka(UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light)
        {
            //項目クラス
            List<AddGridColumnSetting> defList = new List<AddGridColumnSetting>();

            //科目情報設定グリッドの項目情報を上位に設定する
            int colIndex = 0;      //グリッドの列の先頭位置
            // rowIndex stays 0, and every entry is placed at row rowIndex + NUM1, so all headers
            // and cells share one layout row. colIndex moves right by NUM1 after each header and
            // cell pair.
            int rowIndex = 0;      //グリッドの行の先頭位置

            //表示範囲指定で使用しているキー列を非表示にして見出しの結合を行う
            defList.Add(new AddGridColumnSetting() { ColumnName = "HEAD_BANGO", HeaderCaption = "順番", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM2, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.LabelOnly, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, HeaderBackColor = Color.LightCyan, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION });
            // Each HEAD_ entry and the data column after it share the same OriginXY. The HEAD_
            // entry is LabelOnly and sized with PreferredLabelSizeWH, while the data entry has
            // LabelPosition.None and is sized with PreferredCellSizeWH, so the header text appears
            // above the editable cell. This data column is editable with a LightYellow background.
            defList.Add(new AddGridColumnSetting() { ColumnName = "ORDERNO", HeaderCaption = "", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM2, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.None, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, BackColor = Color.LightYellow, IsReadOnly = false , CellFontSize = GridScaleData.FONT_SIZE_CAPTION });

            // Advancing by NUM1 moves the next pair into the next layout column.
            colIndex += QuatetoConst.Instance.NUM1;
            defList.Add(new AddGridColumnSetting() { ColumnName = "HEAD_IS_USE", HeaderCaption = "利用", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM2, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.LabelOnly, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, HeaderBackColor = Color.LightCyan, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION });
            // CheckBoxDispFlg makes the usage flag show as a checkbox, and IsReadOnly is false, so
            // it can be toggled.
            defList.Add(new AddGridColumnSetting() { ColumnName = "IS_USE", HeaderCaption = "", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM2, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.None, CheckBoxDispFlg = true, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, BackColor = Color.LightYellow, IsReadOnly = false , CellFontSize = GridScaleData.FONT_SIZE_CAPTION });
            //科目名を見やすいようにサイズを伸ばす
            colIndex += QuatetoConst.Instance.NUM1;
            defList.Add(new AddGridColumnSetting() { ColumnName = "HEAD_KYOKA_NAME", HeaderCaption = "科目名", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM6, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.LabelOnly, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, HeaderBackColor = Color.LightCyan, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION });
            // The name cell is left-aligned and opens with ImeMode.On for text entry. Its width
            // uses the same DEFAULT_WIDTH × NUM6 as its header.
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_NAME", HeaderCaption = "", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM6, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.None, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Left, BackColor = Color.White, IsReadOnly = false, ImeMode = ImeMode.On , CellFontSize = GridScaleData.FONT_SIZE_CAPTION });


            colIndex += QuatetoConst.Instance.NUM1;
            defList.Add(new AddGridColumnSetting() { ColumnName = "HEAD_KYOKA_SUM", HeaderCaption = "集計科目", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM6, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.LabelOnly, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, HeaderBackColor = Color.LightCyan, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION });
            // IsValueList marks this as a combo column. Its choices come from SetColumnValueList,
            // which must run after these columns exist because it searches band 0 for keys
            // containing KYOKA_SUM_CD.
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_SUM_CD", HeaderCaption = "", OriginXY = new int[] { colIndex, rowIndex + QuatetoConst.Instance.NUM1 }, SpanXY = new int[] { QuatetoConst.Instance.NUM1, QuatetoConst.Instance.NUM1 }, PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM6, GridScaleData.DEFAULT_HEIGHT), LabelPosition = LabelPosition.None, HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Left, BackColor = Color.White, IsValueList = true, IsReadOnly = false, ImeMode = ImeMode.On , CellFontSize = GridScaleData.FONT_SIZE_CAPTION });

            // Definitions with InnerFlg have no position or size. They are internal columns that
            // carry KYOKA_CD and KYOKA_TYPE_CD in each row, and SetSetteiKyokaList needs both of
            // them.
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_CD", HeaderCaption = "", InnerFlg = true });
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_TYPE_CD", HeaderCaption = "", InnerFlg = true });

            //列構成
            FormCommonLogic.AddUnboundGridColumn(defList, band, rightAdjust, !light, isTotal, light);

            // The band's default row height matches the DEFAULT_HEIGHT used in the definitions
            // above, so cells and rows line up in both font modes.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// 科目情報設定グリッドの項目クラスMakeGridHeaderDataと列書式クラスAddGridColumnSettingを使用して列の構成
        /// </summary>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        /// <param name="isTotal"></param>
        /// <param name="light"></param>
        public void AddDataColumnLeft(TeacherDataContext dc, UltraGridBand band, Infragistics.Win.Appearance rightAdjust, bool isTotal, bool light)
        {
            //項目クラス
            List<AddGridColumnSetting> defList = new List<AddGridColumnSetting>();

            // The only visible column in this layout. The name is editable, limited by MaxLength
            // NUM10, opens with ImeMode.On, and is sized DEFAULT_WIDTH × NUM5 for both label and
            // cell.
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_NAME", HeaderCaption = "科目名称", CheckBoxDispFlg = false, PreferredLabelSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM5, GridScaleData.DEFAULT_HEIGHT), PreferredCellSizeWH = new System.Drawing.Size(GridScaleData.DEFAULT_WIDTH * QuatetoConst.Instance.NUM5, GridScaleData.DEFAULT_HEIGHT), HeaderTextHAlign = HAlign.Center, TextHAlign = HAlign.Center, IsReadOnly = false, BackColor = Color.LemonChiffon, MaxLength = QuatetoConst.Instance.NUM10, ImeMode = ImeMode.On, HeaderFontSize = GridScaleData.FONT_SIZE_CAPTION, CellFontSize = GridScaleData.FONT_SIZE_CAPTION });
            // The remaining entries are hidden internal columns, so each row still carries its
            // code, type, usage flag and order while only the name is shown.
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_CD", HeaderCaption = "", InnerFlg = true });
            defList.Add(new AddGridColumnSetting() { ColumnName = "KYOKA_TYPE_CD", HeaderCaption = "", InnerFlg = true });
            defList.Add(new AddGridColumnSetting() { ColumnName = "IS_USE", HeaderCaption = "", InnerFlg = true });
            defList.Add(new AddGridColumnSetting() { ColumnName = "ORDERNO", HeaderCaption = "", InnerFlg = true });

            //列構成
            FormCommonLogic.AddUnboundGridColumn(defList, band, rightAdjust, !light, isTotal, light);

            // The row height follows DEFAULT_HEIGHT here too, matching the definition above.
            band.Override.DefaultRowHeight = GridScaleData.DEFAULT_HEIGHT;
        }

        /// <summary>
        /// 科目情報リストを取得し画面にセット
        /// </summary>
        /// <param name="kyokaData">科目データリスト</param>
        public List<GridDataOfKyoka> GetGridDataOfKyoka(List<KyokaData> kyokaData, CurrentSettingValues setting)
        {
            // Starts empty, so an empty input list gives an empty result.
            List<GridDataOfKyoka> list = new List<GridDataOfKyoka>();

            // Any exception ends the loop and the rows built so far are returned. A null kyokaData
            // throws on ToList and yields an empty list.
            try
            {
                GridDataOfKyoka item;

                // The loop runs over a ToList copy of the input.
                foreach (KyokaData rec in kyokaData.ToList())
                {
                    item = new GridDataOfKyoka();

                    item.KYOKA_CD = rec.KYOKA_CD;
                    item.KYOKA_NAME = rec.KYOKA_NAME;
                    item.KYOKA_TYPE_CD = rec.KYOKA_TYPE_CD;
                    item.KYOKA_SUM_CD = rec.KYOKA_SUM_CD;
                    // ORDERNO and KYOKA_TYPE_CD are copied as they are; SetSetteiKyokaList later
                    // converts both with explicit (int) casts.
                    item.ORDERNO = rec.ORDERNO;
                    item.IS_USE = rec.IS_USE;

                    list.Add(item);
                }
            }
            catch { }

            return list;
        }

        /// <summary>
        /// 科目情報をDB保存
        /// </summary>
        /// <param name="kyokaSyuanList">科目情報リスト</param>
        public void SetSetteiKyokaList(TeacherDataContext dc, List<GridDataOfKyoka> kyokaSyuanList, CurrentSettingValues setting)
        {
            //科目修案マスタに保存するデータは現場用設定の科目情報から利用している科目分のみになっているため全件置換を行う

            List<KYOKA_SYUAN_DAT> kyokaData = dc.KYOKA_SYUAN_DAT.ToList();
            // Every existing row is queued for deletion, then each grid row is queued for insert,
            // so after submit the table holds exactly the rows passed in. An empty list leaves the
            // table empty. Exceptions here are not caught and reach the caller.
            dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(kyokaData);

            KYOKA_SYUAN_DAT item;

            foreach (GridDataOfKyoka rec in kyokaSyuanList)
            {
                item = new KYOKA_SYUAN_DAT();
                item.KYOKA_CD = rec.KYOKA_CD;
                item.KYOKA_NAME = rec.KYOKA_NAME;
                // These explicit casts convert the grid values to the entity's int fields. If the
                // grid-side type is nullable, a null value throws here.
                item.KYOKA_TYPE_CD = (int)rec.KYOKA_TYPE_CD;
                item.KYOKA_SUM_CD = rec.KYOKA_SUM_CD;
                item.IS_USE = rec.IS_USE;
                item.ORDERNO = (int)rec.ORDERNO;

                dc.KYOKA_SYUAN_DAT.InsertOnSubmit(item);
            }
        }

        /// <summary>
        /// 殻科目を削除
        /// </summary>
        /// <param name="dc"></param>
        /// <param name="kyokaCd"></param>
        /// <param name="setting"></param>
        /// <returns></returns>
        public bool RemoveDataEachOfKyoka(TeacherDataContext dc, int kyokaCd, CurrentSettingValues setting)
        {
            // Both counters are passed by ref to Util.ShareLockAndThreadSleep, which carries the
            // retry state across loop passes.
            int retryCount = 0;
            int sleepMsec = 0;
            // The loop ends only through a return, or through the break reached after a
            // non-retried exception.
            while (true)
            {
                try
                {
                    // The delete is only queued; nothing is removed until the caller submits the
                    // context.
                    List<KYOKA_SYUAN_DAT> targetDataK = dc.KYOKA_SYUAN_DAT.Where(q => q.KYOKA_CD == kyokaCd).ToList();
                    if (targetDataK.Count > 0)
                    {
                        dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(targetDataK);
                    }

                    // JISUU_DAT rows with the same KYOKA_CD are queued for deletion in the same
                    // pass, so one submit removes the subject and its linked rows together.
                    List<JISUU_DAT> targetDataT = dc.JISUU_DAT.Where(q => q.KYOKA_CD == kyokaCd).ToList();
                    if (targetDataT.Count > 0)
                    {
                        dc.JISUU_DAT.DeleteAllOnSubmit(targetDataT);
                    }

                    // Both the success path and the fall-through after an exception return false,
                    // so the result does not separate the two.
                    return false;
                }
                catch (SqlCeException e)
                {
                    // Only native error 25035 leads to a retry: first while
                    // Util.ShareLockAndThreadSleep returns true, then when Util.RetryMessage
                    // returns true. Otherwise control reaches break.
                    if (e.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleepMsec)) continue;
                        if (Util.RetryMessage()) continue;
                    }
                }
                catch
                {
                }
                break;
            }
            return false;
        }

        /// <summary>
        /// 科目が使用済かチェック
        /// </summary>
        /// <param name="kyokaCd">科目ｺｰﾄﾞ</param>
        /// <returns></returns>
        public bool CheckUsedSelectKyokaCd(TeacherDataContext dc, int kyokaCd)
        {
            // These hold the retry state for Util.ShareLockAndThreadSleep, as in
            // RemoveDataEachOfKyoka.
            int retryCount = 0;
            int sleepMsec = 0;
            while (true)
            {
                try
                {
                    //週案データをチェック
                    SYUAN_DAT syuanData = dc.SYUAN_DAT.Where(q => (q.KYOKA_CD_1 == kyokaCd || q.KYOKA_CD_2 == kyokaCd || q.KYOKA_CD_3 == kyokaCd)).FirstOrDefault();
                    if (syuanData != null)
                    {
                        return true;
                    }

                    //時間割データをチェック
                    JIKANWARI_DAT jikanwariData = dc.JIKANWARI_DAT.Where(q => (q.KYOKA_CD == kyokaCd)).FirstOrDefault();
                    // FirstOrDefault stops at the first match, so one timetable row referencing
                    // the code is enough.
                    if (jikanwariData != null)
                    {
                        return true;
                    }

                    // Reached when neither table references the code, so the method returns false.
                    break;
                }
                catch (SqlCeException e)
                {
                    if (e.NativeError == 25035)
                    {
                        if (Util.ShareLockAndThreadSleep(ref retryCount, ref sleepMsec)) continue;
                        if (Util.RetryMessage()) continue;
                    }
                }
                catch
                {
                }
                // Other exceptions, and a 25035 error where both retry helpers return false, end
                // here, and the code is reported as unused.
                break;
            }
            return false;
        }

        #region -------- 初期化処理 --------
        /// <summary>
        /// 科目修案マスタを全件削除する
        /// </summary>
        public void SetInitKyokaList(TeacherDataContext dc)
        {
            // Deletes are only queued. If loading fails, the error is swallowed and nothing is
            // queued.
            try
            {
                List<KYOKA_SYUAN_DAT> kyokaData = dc.KYOKA_SYUAN_DAT.ToList();
                dc.KYOKA_SYUAN_DAT.DeleteAllOnSubmit(kyokaData);
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// 集計科目を選択出来るように科目リストをセットする
        /// </summary>
        public void SetColumnValueList(Infragistics.Win.UltraWinGrid.UltraGrid grid)
        {
            //科目リスト取得
            List<KyokaData> kyokaData = GetKyokaData();
            //未設定行の作成
            var colValueListForMS = new Infragistics.Win.ValueList();
            // The first choice has data value 0 and shows 未設定.
            colValueListForMS.ValueListItems.Add(0, "未設定");
            foreach (var item in kyokaData)
            {
                // Subjects with a null or empty name are left out of the list.
                if (!string.IsNullOrEmpty(item.KYOKA_NAME))
                {
                    // The data value is the subject code converted to a string, and the display
                    // text is the subject name.
                    colValueListForMS.ValueListItems.Add(item.KYOKA_CD.ToString(), item.KYOKA_NAME);
                }
            }

            // Only band 0 is searched. Contains matches any key that includes KYOKA_SUM_CD.
            foreach (var column in grid.DisplayLayout.Bands[0].Columns)
            {
                if (column.Key.Contains("KYOKA_SUM_CD"))
                {
                    column.CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
                    // Every matching column gets this same ValueList instance and is
                    // center-aligned, which replaces the Left alignment given in
                    // AddDataColumnOfKyoka.
                    column.ValueList = colValueListForMS;
                }
            }
        }
    }
}
