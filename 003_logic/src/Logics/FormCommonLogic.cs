/*
 * Configures Infragistics UltraGrid columns from a list of AddGridColumnSetting entries and binds
 * WinForms controls to a BindingSource. AddUnboundGridColumn walks the settings in order, creating
 * or reusing each column. It first applies defaults based on data type and key name, then the
 * explicit per-setting values, so later assignments win over earlier ones. It calls
 * SetColumnValueList for drop-down columns. The BindControl overloads choose the bound property
 * from the control's runtime type, replace any earlier bindings and store the member name in the
 * control's Tag. The overload that takes a CheckDirtyMethod also calls SetDirtyEvent, which hooks
 * a change event by name through reflection so the callback runs when the value changes.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Drawing;
using System.Windows.Forms;
using jalteVo.Logic.Misc;
using System.Collections.Generic;
using System.Globalization;
using Appearance = Infragistics.Win.Appearance;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 帳票共通ロジック
    /// </summary>
    public class FormCommonLogic
    {
        /// <summary>
        /// UltraGrid に非バインド列を追加
        /// </summary>
        /// <param name="gridColumnSettings"></param>
        /// <param name="band"></param>
        /// <param name="rightAdjust"></param>
        public void AddUnboundGridColumn(List<AddGridColumnSetting> gridColumnSettings, UltraGridBand band, Appearance rightAdjust, bool enableDispFlg, bool isTotal, bool light)
        {
            // Reassigned on each setting that passes the filters, either to an existing column
            // with the same key or to a newly added one.
            UltraGridColumn col = null;
            int originY = 0;
            // The loop index i, not a count of processed settings, is the fallback visible
            // position further down, so skipped settings leave gaps: with three settings where the
            // second is filtered out, the first and third get positions 0 and 2 unless DispOrder
            // is set.
            for (int i = 0; i < gridColumnSettings.Count; i++)
            {
                // Root-only settings apply only to the top-level band (Index 0); child bands skip
                // them entirely.
                if (gridColumnSettings[i].IsRootOnly == true
                    && band.Index != 0)
                {
                    continue;
                }
                // When building a totals band, only settings flagged IsTotal are added; with
                // isTotal false every setting passes this check regardless of its own flag.
                if (isTotal == true
                    && gridColumnSettings[i].IsTotal == false)
                {
                    continue;
                }
                // With enableDispFlg set, settings whose DispFlg is false are not created at all,
                // instead of being created hidden as happens further down when the flag is off.
                if (enableDispFlg == true
                    && gridColumnSettings[i].DispFlg == false)
                {
                    continue;
                }

                // 指定したカラムの追加（キーが既存しているなら、キャプションしか変更できないが、削除すると色々面倒くさいから）
                if (band.Columns.Exists(gridColumnSettings[i].ColumnName))
                {
                    // For a reused column only the header caption is refreshed, and it keeps any
                    // line breaks; DataType is not touched, so the column keeps whatever type it
                    // already had.
                    col = band.Columns[gridColumnSettings[i].ColumnName];
                    col.Header.Caption = gridColumnSettings[i].HeaderCaption;
                }
                else
                {
                    // In light mode the caption is added with "\n" removed, so "A\nB" becomes
                    // "AB"; the null check keeps Replace from running on a missing caption.
                    // ColumnType is applied only to newly created columns.
                    col = band.Columns.Add(gridColumnSettings[i].ColumnName, light == true && gridColumnSettings[i].HeaderCaption != null ? gridColumnSettings[i].HeaderCaption.Replace("\n", "") : gridColumnSettings[i].HeaderCaption);
                    if (gridColumnSettings[i].ColumnType != null)
                    {
                        col.DataType = gridColumnSettings[i].ColumnType;
                    }
                }
                // HEAD_ columns and read-only columns leave the Tab order; this runs before the
                // InnerFlg early exit, so it also applies to hidden inner columns.
                if (gridColumnSettings[i].ColumnName.StartsWith("HEAD_") == true
                    || gridColumnSettings[i].IsReadOnly == true)
                {
                    col.TabStop = false;
                }
                col.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;

                // 外部に表れないものは設定しない
                if (gridColumnSettings[i].InnerFlg == true)
                {
                    // Inner columns are hidden and kept out of the column chooser, and the
                    // continue skips all remaining formatting, layout and activation settings for
                    // them.
                    col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.True;
                    col.Hidden = true;
                    continue;
                }

                // 列ヘッダーキャプション設定
                if (gridColumnSettings[i].HeaderCaption != null)
                {
                    // The chooser caption always has line breaks removed, independent of the light
                    // flag, so a multi-line header caption appears on one line in the column
                    // chooser.
                    col.ColumnChooserCaption = gridColumnSettings[i].HeaderCaption.Replace("\n", "");
                }

                // 列表示・非表示設定
                col.Hidden = !gridColumnSettings[i].DispFlg;
                // A column with DispFlg false is still listed in the column chooser, so the user
                // can show it again.
                col.ExcludeFromColumnChooser = ExcludeFromColumnChooser.False;

                // 列入力文字数制限
                if (gridColumnSettings[i].MinLength != -1)
                {
                    // -1 means no limit for MinLength and MaxLength, so any other value, including
                    // 0, is applied; MinValue and MaxValue use null for no limit.
                    col.MinLength = gridColumnSettings[i].MinLength;
                }
                if (gridColumnSettings[i].MaxLength != -1)
                {
                    col.MaxLength = gridColumnSettings[i].MaxLength;
                }
                if (gridColumnSettings[i].MinValue != null)
                {
                    col.MinValue = gridColumnSettings[i].MinValue;
                }
                if (gridColumnSettings[i].MaxValue != null)
                {
                    col.MaxValue = gridColumnSettings[i].MaxValue;
                }

                // フォントサイズ設定
                if (gridColumnSettings[i].HeaderFontSize.HasValue)
                {
                    // Only font sizes that were supplied are applied, cast to float to match
                    // SizeInPoints.
                    col.Header.Appearance.FontData.SizeInPoints = (float)gridColumnSettings[i].HeaderFontSize.Value;
                }
                if (gridColumnSettings[i].CellFontSize.HasValue)
                {
                    col.CellAppearance.FontData.SizeInPoints = (float)gridColumnSettings[i].CellFontSize.Value;
                }
                if (gridColumnSettings[i].CellFontName != null)
                {
                    col.CellAppearance.FontData.Name = gridColumnSettings[i].CellFontName;
                }
                if (gridColumnSettings[i].HeaderFontName != null)
                {
                    col.Header.Appearance.FontData.Name = gridColumnSettings[i].HeaderFontName;
                }

                // Type-based defaults apply only when the column has a DataType. The three
                // alignment assignments copy the setting's values even when they are Default, and
                // later blocks may replace them.
                if (col.DataType != null)
                {
                    Type dataType = col.DataType;
                    col.CellAppearance.TextHAlign = gridColumnSettings[i].TextHAlign;
                    col.CellAppearance.TextVAlign = gridColumnSettings[i].TextVAlign;
                    col.Header.Appearance.TextHAlign = gridColumnSettings[i].HeaderTextHAlign;

                    // 数値列
                    if (dataType.Equals(typeof(Int16))
                        || dataType.Equals(typeof(Nullable<Int16>))
                        || dataType.Equals(typeof(Int32))
                        || dataType.Equals(typeof(Nullable<Int32>))
                        || dataType.Equals(typeof(Decimal))
                        || dataType.Equals(typeof(Nullable<Decimal>))
                        || dataType.Equals(typeof(Int64))
                        || dataType.Equals(typeof(Nullable<Int64>)))
                    {
                        // Numeric cells take the caller's rightAdjust alignment unless the column
                        // is a value list or rightAdjust is null, in which case they are
                        // right-aligned.
                        if (rightAdjust != null
                            && gridColumnSettings[i].IsValueList == false)
                        {
                            col.CellAppearance.TextHAlign = rightAdjust.TextHAlign;
                        }
                        else
                        {
                            col.CellAppearance.TextHAlign = HAlign.Right;
                        }
                        col.CellDisplayStyle = CellDisplayStyle.FormattedText;
                        // The name checks run in order. A _CD code shows digits without grouping
                        // and is left-aligned (1234 shows as "1234"). QNT shows one decimal place
                        // (12 shows as "12.0", and 0.5 as ".5" because '#' drops a zero integer
                        // part). HEAD_ is only centred and gets no format. Anything else is
                        // grouped (1234567 shows as "1,234,567").
                        if (gridColumnSettings[i].ColumnName.EndsWith("_CD"))
                        {
                            col.Format = "#0";
                            col.CellAppearance.TextHAlign = HAlign.Left;
                        }
                        else if (gridColumnSettings[i].ColumnName.Equals("QNT"))
                        {
                            col.Format = "#.0";
                        }
                        else if (gridColumnSettings[i].ColumnName.StartsWith("HEAD_"))
                        {
                            col.CellAppearance.TextHAlign = HAlign.Center;
                        }
                        else
                        {
                            col.Format = "#,##0";
                        }
                        // DISP_ is checked after the format chain, so its left alignment overrides
                        // whatever any branch above chose.
                        if (gridColumnSettings[i].ColumnName.StartsWith("DISP_"))
                        {
                            col.CellAppearance.TextHAlign = HAlign.Left;
                        }
                        col.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                    }
                    else if (dataType.Equals(typeof(DateTime))
                        || dataType.Equals(typeof(Nullable<DateTime>)))
                    {
                        // 時間型
                        if (gridColumnSettings[i].ColumnName.EndsWith("_TIME"))
                        {
                            // A name ending in _TIME is edited as hours and minutes without the
                            // calendar drop-down; every other date column shows yyyy/MM/dd with a
                            // drop-down calendar.
                            col.Format = "HH:mm";
                            col.MaskInput = "{LOC}hh:mm";
                            col.Style = ColumnStyle.DateWithoutDropDown;
                        }
                        else
                        {
                            col.Format = "yyyy/MM/dd";
                            col.MaskInput = "{LOC}yyyy/mm/dd";
                            col.Style = ColumnStyle.Date;
                        }
                    }
                    else if (dataType.Equals(typeof(bool))
                        || dataType.Equals(typeof(Nullable<bool>)))
                    {
                        // Booleanの追加
                        col.CellDisplayStyle = CellDisplayStyle.PlainText;
                        // Boolean columns become check-box cells.
                        col.Style = ColumnStyle.CheckBox;
                    }
                    else if (dataType.IsValueType && rightAdjust != null)
                    {
                        // Any other value type only picks up the rightAdjust alignment; without
                        // rightAdjust it keeps the alignment copied from the setting.
                        col.CellAppearance.TextHAlign = rightAdjust.TextHAlign;
                    }
                }
                // This runs for HEAD_ columns of any data type, so the centred header replaces the
                // HeaderTextHAlign copied earlier; with CheckBoxDispFlg a header check box
                // synchronized at the rows-collection level is shown on the right.
                if (gridColumnSettings[i].ColumnName.StartsWith("HEAD_"))
                {
                    col.Header.Appearance.TextHAlign = HAlign.Center;
                    if (gridColumnSettings[i].CheckBoxDispFlg)
                    {
                        col.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Right;
                        col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                        col.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.RowsCollection;
                    }
                }
                // These are substring matches on the key: any name containing HAITEN gets
                // right-aligned cells, and the two grand-total header names get right-aligned
                // headers, whatever their type.
                if (gridColumnSettings[i].ColumnName.Contains("HAITEN"))
                {
                    col.CellAppearance.TextHAlign = HAlign.Right;
                }
                if (gridColumnSettings[i].ColumnName.Contains("HEAD_KANTEN_GT"))
                {
                    col.Header.Appearance.TextHAlign = HAlign.Right;
                }
                if (gridColumnSettings[i].ColumnName.Contains("HEAD_SOUGOUKEI_GT"))
                {
                    col.Header.Appearance.TextHAlign = HAlign.Right;
                }
                // The edit button is added only when nothing above has set a style, so date and
                // Boolean columns never get it; later steps such as CheckBoxDispFlg, value lists
                // or ColumnStyle can still replace EditButton.
                if (gridColumnSettings[i].ShowButton == true
                    && col.Style == ColumnStyle.Default)
                {
                    col.Style = ColumnStyle.EditButton;
                    col.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                }
                if (gridColumnSettings[i].IsOfficeMaster == true
                    || gridColumnSettings[i].IsSortWithHyphenSeparator == true)
                {
                    // Each matching column gets its own new HyphenSeparatorComparer, which
                    // replaces the grid's default sorting for that column.
                    col.SortComparer = new HyphenSeparatorComparer();
                }
                if (gridColumnSettings[i].CheckBoxDispFlg == true)
                {
                    // CheckBoxDispFlg turns the cells into check boxes even for non-Boolean types,
                    // overriding any style set earlier.
                    col.CellDisplayStyle = CellDisplayStyle.PlainText;
                    col.Style = ColumnStyle.CheckBox;
                }
                if (gridColumnSettings[i].IsValueList == true)
                {
                    // If both value-list flags are set, the second call runs last, so the column
                    // ends up as an editable DropDown.
                    SetColumnValueList(col, false);
                }
                if (gridColumnSettings[i].IsValueListEdit == true)
                {
                    SetColumnValueList(col, true);
                }
                if (gridColumnSettings[i].IsLockWriteCell == true)
                {
                    // A locked cell can be activated but not edited; the read-only/total check
                    // right after sets Disabled, which wins when both apply.
                    col.CellActivation = Activation.ActivateOnly;
                }
                if (gridColumnSettings[i].IsReadOnly == true
                    || gridColumnSettings[i].IsTotal == true)
                {
                    col.CellActivation = Activation.Disabled;
                }
                // A non-negative DispOrder places the column explicitly; a negative value falls
                // back to the setting's index in the list.
                if (gridColumnSettings[i].DispOrder >= 0)
                {
                    col.Header.VisiblePosition = gridColumnSettings[i].DispOrder;
                }
                else
                {
                    col.Header.VisiblePosition = i;
                }
                // The colours are nullable and only supplied ones are applied. Setting BackColor2
                // to the same value as BackColor gives the header a single flat colour.
                if (gridColumnSettings[i].BackColor != null)
                {
                    col.CellAppearance.BackColor = gridColumnSettings[i].BackColor.Value;
                }
                if (gridColumnSettings[i].ForeColor != null)
                {
                    col.CellAppearance.ForeColor = gridColumnSettings[i].ForeColor.Value;
                }
                if (gridColumnSettings[i].HeaderForeColor != null)
                {
                    col.Header.Appearance.ForeColor = gridColumnSettings[i].HeaderForeColor.Value;
                }
                if (gridColumnSettings[i].HeaderBackColor != null)
                {
                    col.Header.Appearance.BackColor = gridColumnSettings[i].HeaderBackColor.Value;
                    col.Header.Appearance.BackColor2 = col.Header.Appearance.BackColor;
                }
                // Size.Empty means no preferred size. OriginXY and SpanXY are read as [x, y]
                // pairs, so each needs at least two elements when it is non-null.
                if (gridColumnSettings[i].PreferredCellSizeWH != Size.Empty)
                {
                    col.RowLayoutColumnInfo.PreferredCellSize = gridColumnSettings[i].PreferredCellSizeWH;
                }
                if (gridColumnSettings[i].OriginXY != null)
                {
                    col.RowLayoutColumnInfo.OriginX = gridColumnSettings[i].OriginXY[0];
                    col.RowLayoutColumnInfo.OriginY = gridColumnSettings[i].OriginXY[1];
                }
                if (gridColumnSettings[i].SpanXY != null)
                {
                    col.RowLayoutColumnInfo.SpanX = gridColumnSettings[i].SpanXY[0];
                    col.RowLayoutColumnInfo.SpanY = gridColumnSettings[i].SpanXY[1];
                }
                // Row-layout label settings are applied only when they differ from their defaults:
                // LabelPosition.Default, LabelSpan 0 and Size.Empty.
                if (gridColumnSettings[i].LabelPosition != LabelPosition.Default)
                {
                    col.RowLayoutColumnInfo.LabelPosition = gridColumnSettings[i].LabelPosition;
                }
                if (gridColumnSettings[i].LabelSpan > 0)
                {
                    col.RowLayoutColumnInfo.LabelSpan = gridColumnSettings[i].LabelSpan;
                }
                if (gridColumnSettings[i].PreferredLabelSizeWH != Size.Empty)
                {
                    col.RowLayoutColumnInfo.PreferredLabelSize = gridColumnSettings[i].PreferredLabelSizeWH;
                    originY += gridColumnSettings[i].PreferredLabelSizeWH.Width;
                }
                if (gridColumnSettings[i].TextOrientation != null)
                {
                    // For rotated header text, auto-sizing and label resizing are turned off and
                    // overflow is trimmed with an ellipsis. The band's header height is set to
                    // five lines, which affects every column in the band, not just this one.
                    col.Header.Column.CellMultiLine = DefaultableBoolean.True;
                    col.Header.Column.AutoSizeMode = ColumnAutoSizeMode.None;
                    col.Header.Column.CellAppearance.TextTrimming = TextTrimming.EllipsisCharacter;
                    col.AutoSizeMode = ColumnAutoSizeMode.None;
                    col.CellAppearance.TextTrimming = TextTrimming.EllipsisCharacter;
                    col.RowLayoutColumnInfo.AllowLabelSizing = RowLayoutSizing.None;
                    col.Header.TextOrientation = gridColumnSettings[i].TextOrientation;
                    col.Header.Appearance.TextTrimming = TextTrimming.EllipsisCharacter;
                    col.CellAppearance.TextVAlign = VAlign.Middle;
                    band.ColHeaderLines = 5;
                }
                // From here the explicit settings are applied last, each only when it differs from
                // its default, so they override the type- and name-based choices above. For
                // example, a numeric _CD column left-aligned by the format chain becomes
                // right-aligned if the setting's TextHAlign is Right.
                if (gridColumnSettings[i].CellFontBold != DefaultableBoolean.Default)
                {
                    col.CellAppearance.FontData.Bold = gridColumnSettings[i].CellFontBold;
                }
                if (gridColumnSettings[i].HeaderFontBold != DefaultableBoolean.Default)
                {
                    col.Header.Appearance.FontData.Bold = gridColumnSettings[i].HeaderFontBold;
                }
                if (gridColumnSettings[i].CellMultiLine != DefaultableBoolean.Default)
                {
                    col.CellMultiLine = gridColumnSettings[i].CellMultiLine;
                }
                if (gridColumnSettings[i].HeaderTextVAlign != VAlign.Default)
                {
                    col.Header.Appearance.TextVAlign = gridColumnSettings[i].HeaderTextVAlign;
                }
                if (gridColumnSettings[i].HeaderTextHAlign != HAlign.Default)
                {
                    col.Header.Appearance.TextHAlign = gridColumnSettings[i].HeaderTextHAlign;
                }
                if (gridColumnSettings[i].TextVAlign != VAlign.Default)
                {
                    col.CellAppearance.TextVAlign = gridColumnSettings[i].TextVAlign;
                }
                if (gridColumnSettings[i].TextHAlign != HAlign.Default)
                {
                    col.CellAppearance.TextHAlign = gridColumnSettings[i].TextHAlign;
                }
                if (gridColumnSettings[i].TabIndex != null)
                {
                    // TabIndex is nullable, and only a supplied index is applied.
                    col.TabIndex = gridColumnSettings[i].TabIndex.Value;
                }
                if (gridColumnSettings[i].Format != null)
                {
                    // A custom format is paired with a fixed en-US culture, so separators do not
                    // depend on the machine's settings: "#,##0.00" shows 1234.5 as "1,234.50".
                    col.Format = gridColumnSettings[i].Format;
                    col.FormatInfo = CultureInfo.CreateSpecificCulture("en-US");
                }
                if (gridColumnSettings[i].ImeMode != ImeMode.NoControl)
                {
                    col.ImeMode = gridColumnSettings[i].ImeMode;
                }
                if (gridColumnSettings[i].MaskInput != null)
                {
                    // PromptChar is copied from the setting together with the mask, and again with
                    // an explicit style.
                    col.MaskInput = gridColumnSettings[i].MaskInput;
                    col.PromptChar = gridColumnSettings[i].PromptChar;
                }
                if (gridColumnSettings[i].ColumnStyle != ColumnStyle.Default)
                {
                    // An explicit ColumnStyle overrides every style chosen above, including check
                    // box, drop-down and edit button; only the click-button flag at the end can
                    // still replace it.
                    col.Style = gridColumnSettings[i].ColumnStyle;
                    col.PromptChar = gridColumnSettings[i].PromptChar;
                }
                if (gridColumnSettings[i].HeaderCheckBoxColumn != null)
                {
                    // A header check box column gets a centred, unsynchronized header check box,
                    // moved to the right when the referenced name contains IS_SYUKEI. This runs
                    // after the HEAD_ block and replaces its alignment and synchronization.
                    col.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
                    col.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
                    col.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.None;
                    if (gridColumnSettings[i].HeaderCheckBoxColumn.Contains("IS_SYUKEI"))
                    {
                        col.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Right;
                    }
                }
                if (gridColumnSettings[i].HeaderMultiLine != DefaultableBoolean.Default)
                {
                    // The value is assigned through Header.Column, and header text is then trimmed
                    // at word boundaries.
                    col.Header.Column.CellMultiLine = gridColumnSettings[i].HeaderMultiLine;
                    col.Header.Appearance.TextTrimming = TextTrimming.Word;
                }
                if (gridColumnSettings[i].CellTrimText != TextTrimming.Default)
                {
                    col.CellAppearance.TextTrimming = gridColumnSettings[i].CellTrimText;
                }
                if (gridColumnSettings[i].IsClickButtonStyle == DefaultableBoolean.True)
                {
                    // Only DefaultableBoolean.True enables button cells; False and Default leave
                    // the style alone. This is the last style assignment in the loop.
                    col.Header.Column.Style = ColumnStyle.Button;
                    col.Style = ColumnStyle.Button;
                    col.ButtonDisplayStyle = ButtonDisplayStyle.Always;
                }
            }
        }

        /// <summary>
        /// 列にマスタを自動設定する
        /// </summary>
        /// <param name="col"></param>
        public void SetColumnValueList(UltraGridColumn col, bool isEdit)
        {
            // A new ValueList is built on every call and shows both the display text and the data
            // value of each item.
            var valueList = new ValueList();
            valueList.DisplayStyle = ValueListDisplayStyle.DisplayTextAndDataValue;
            // The style is set before the key checks, so the early-return keys still become
            // drop-downs.
            if (isEdit == true)
            {
                col.Style = ColumnStyle.DropDown;
            }
            else
            {
                col.Style = ColumnStyle.DropDownList;
            }
            if (col.Key.Equals("SEIBETU"))
            {
                // SEIBETU gets two fixed items with data values 1 and 2; every other key that does
                // not return early gets an empty list.
                valueList.ValueListItems.Add(1, "男");
                valueList.ValueListItems.Add(2, "女");

                col.CellAppearance.TextHAlign = HAlign.Left;
            }
            else if (col.Key.Contains("YOUBI_") || col.Key.Contains("KYOKA_CD"))
            {
                // YOUBI_ and KYOKA_CD keys return before the assignment, so the column keeps
                // whatever ValueList it already had.
                return;
            }
            col.ValueList = valueList;
        }

        /// <summary>
        /// コントロールにバインド
        /// </summary>
        /// <param name="c"></param>
        /// <param name="dataSource"></param>
        /// <param name="memberName"></param>
        public void BindControl(Control c, BindingSource dataSource, string memberName, CheckDirtyMethod checkDirtyMethod)
        {
            //以前のデータバインド情報を解除
            c.DataBindings.Clear();

            //コントロールからプロパティを選択
            Type ut = c.GetType();
            // propertyName is the control property bound to the member. FormattingEnabled is
            // turned on for numeric, date, combo and check editors so the binding converts between
            // displayed and stored types.
            string propertyName = null;
            // Values are written back to the data source on each property change.
            DataSourceUpdateMode dataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bool FormattingEnabled = false;
            // Numeric editors match only by subclass, so an instance of exactly UltraNumericEditor
            // falls through to Text. The date editor matches its own type or a subclass, and the
            // remaining editors match only their exact type.
            if (ut.IsSubclassOf(typeof(Infragistics.Win.UltraWinEditors.UltraNumericEditor)))
            {
                propertyName = "Value";
                FormattingEnabled = true;
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor))
                || ut.IsSubclassOf(typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)))
            {
                propertyName = "Value";
                FormattingEnabled = true;
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraOptionSet)))
            {
                propertyName = "Value";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraComboEditor))
                || ut.Equals(typeof(Infragistics.Win.UltraWinGrid.UltraCombo)))
            {
                FormattingEnabled = true;
                propertyName = "Value";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor)))
            {
                FormattingEnabled = true;
                // Check editors bind CheckedValue rather than Checked.
                propertyName = "CheckedValue";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraPictureBox)))
            {
                propertyName = "Image";
            }
            else
            {
                // Every unmatched type, including plain WinForms controls, binds Text.
                propertyName = "Text";
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new NotSupportedException("バインドしようとしているコントロールは未知のコントロールタイプです。[" + c.GetType().ToString() + "]");
            }

            //バインドを追加
            Binding bind = new Binding(propertyName, dataSource, memberName);

            bind.DataSourceUpdateMode = dataSourceUpdateMode;
            bind.FormattingEnabled = FormattingEnabled;

            // Because the earlier bindings were cleared first, calling this again on the same
            // control rebinds it instead of adding a second binding to the same property.
            c.DataBindings.Add(bind);

            //コントロールのTagにメンバー名を保持しておく
            c.Tag = string.Copy(memberName);

            // SetDirtyEvent adds a new handler on each call, and DataBindings.Clear does not
            // remove it, so binding the same control twice makes checkDirtyMethod run twice per
            // change.
            SetDirtyEvent(c, checkDirtyMethod);
        }

        /// <summary>
        /// Follows the same binding rules as the overload above, including storing the member name
        /// in Tag, but attaches no change handler.
        /// </summary>
        public void BindControl(Control c, BindingSource dataSource, string memberName)
        {
            //以前のデータバインド情報を解除
            c.DataBindings.Clear();

            //コントロールからプロパティを選択
            Type ut = c.GetType();
            string propertyName = null;
            DataSourceUpdateMode dataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            bool FormattingEnabled = false;
            // Uses the same control-type table as the overload above, so both overloads bind the
            // same property for a given control.
            if (ut.IsSubclassOf(typeof(Infragistics.Win.UltraWinEditors.UltraNumericEditor)))
            {
                propertyName = "Value";
                FormattingEnabled = true;
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor))
                || ut.IsSubclassOf(typeof(Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)))
            {
                propertyName = "Value";
                FormattingEnabled = true;
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraOptionSet)))
            {
                propertyName = "Value";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraComboEditor))
                || ut.Equals(typeof(Infragistics.Win.UltraWinGrid.UltraCombo)))
            {
                FormattingEnabled = true;
                propertyName = "Value";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor)))
            {
                FormattingEnabled = true;
                propertyName = "CheckedValue";
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraPictureBox)))
            {
                propertyName = "Image";
            }
            else
            {
                propertyName = "Text";
            }

            if (string.IsNullOrEmpty(propertyName))
            {
                throw new NotSupportedException("バインドしようとしているコントロールは未知のコントロールタイプです。[" + c.GetType().ToString() + "]");
            }

            //バインドを追加
            Binding bind = new Binding(propertyName, dataSource, memberName);

            bind.DataSourceUpdateMode = dataSourceUpdateMode;
            bind.FormattingEnabled = FormattingEnabled;

            c.DataBindings.Add(bind);

            //コントロールのTagにメンバー名を保持しておく
            c.Tag = string.Copy(memberName);
        }

        /// <summary>
        /// コントロールの値が変わったら呼び出すメソッドを登録する
        /// </summary>
        /// <param name="c">値の変わったコントロール。</param>
        /// <param name="checkDirtyMethod">チェックメソッド</param>
        private void SetDirtyEvent(Control c, CheckDirtyMethod checkDirtyMethod)
        {
            // Events are looked up by name on the runtime type. Because the checks use exact
            // types, a subclass of these controls takes the ValueChanged branch. Any control
            // reaching that branch must expose an event named ValueChanged that accepts an
            // EventHandler; otherwise GetEvent returns null or AddEventHandler rejects the
            // delegate, and the call throws.
            Type ut = c.GetType();
            if (ut.Equals(typeof(Infragistics.Win.Misc.UltraLabel)))
            {
                // Labels get no handler, so a bound label never reports changes.
                return;
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinListView.UltraListView)))
            {
                //UltraListView
                ut.GetEvent("ItemCheckStateChanged").AddEventHandler(c, new Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventHandler((sender, e) =>
                {
                    // The callback fires only while the control is enabled and visible, so values
                    // loaded into a hidden or disabled control do not trigger it.
                    if (c.Enabled == true
                        && c.Visible == true)
                    {
                        // The callback takes no arguments; sender and event data are ignored.
                        checkDirtyMethod();
                    }
                }));
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraCheckEditor)))
            {
                //UltraCheckEditor
                ut.GetEvent("CheckedChanged").AddEventHandler(c, new EventHandler((sender, e) =>
                {
                    if (c.Enabled == true
                        && c.Visible == true)
                    {
                        // Same guard for check editors, which raise CheckedChanged rather than
                        // ValueChanged.
                        checkDirtyMethod();
                    }
                }));
            }
            else if (ut.Equals(typeof(Infragistics.Win.UltraWinEditors.UltraPictureBox)))
            {
                //UltraPictureBox
                ut.GetEvent("ImageChanged").AddEventHandler(c, new EventHandler((sender, e) =>
                {
                    if (c.Enabled == true
                        && c.Visible == true)
                    {
                        // Picture boxes report changes through ImageChanged, matching the Image
                        // property bound in BindControl.
                        checkDirtyMethod();
                    }
                }));
            }
            else
            {
                //TextBox
                ut.GetEvent("ValueChanged").AddEventHandler(c, new EventHandler((sender, e) =>
                {
                    if (c.Enabled == true
                        && c.Visible == true)
                    {
                        // Enabled and Visible are read when the event fires, not when the handler
                        // is attached, so a control that is hidden or disabled after binding stops
                        // reporting changes.
                        checkDirtyMethod();
                    }
                }));
            }

        }
    }
}
