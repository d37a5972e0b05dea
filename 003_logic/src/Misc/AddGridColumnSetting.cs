using System;
using System.Collections.Generic;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Windows.Forms;
using System.Collections;

namespace jalteVo.Logic.Misc
{
    /// <summary>
    /// A plain bag of public fields with no checks, so OriginXY and SpanXY may be null or any
    /// length, and every setting is whatever the caller assigned.
    /// </summary>
    public class AddGridColumnSetting
    {
        // **********必須の設定**********

        /// <summary>
        /// グリッドに表示されるカラム名
        /// </summary>
        public string ColumnName;

        /// <summary>
        /// 見出しに表示するキャプション
        /// </summary>
        public string HeaderCaption;

        // **********セル背景色の設定**********

        /// <summary>
        /// 列全体の背景色
        /// </summary>
        public Color? BackColor = null;


        // **********文字色の設定**********

        /// <summary>
        /// 列全体の文字色
        /// </summary>
        public Color? ForeColor = null;

        /// <summary>
        /// 見出しの文字色
        /// </summary>
        public Color? HeaderForeColor = null;

        /// <summary>
        /// 見出しの背景色
        /// </summary>
        public Color? HeaderBackColor = null;


        // **********列の設定**********

        /// <summary>
        /// データソースの型
        /// </summary>
        public Type ColumnType;

        // **********表示範囲の設定**********

        /// <summary>
        /// defaultCellSize、 defaultLabelSize、spanを指定したときの、グリッドのセル始点位置(0始まり)
        /// </summary>
        public int[] OriginXY;

        /// <summary>
        /// グリッドのセルへの、X軸方向、Y軸方向のスパン(サイズ)
        /// </summary>
        public int[] SpanXY;

        // **********見出し領域の設定**********

        /// <summary>
        /// セルエリアの幅と高さ
        /// </summary>
        public Size PreferredCellSizeWH = Size.Empty;

        /// <summary>
        /// 見出し文字列の位置
        /// </summary>
        public LabelPosition LabelPosition;

        /// <summary>
        /// 縦方向のラベルを横方向に広げるときのスパン
        /// </summary>
        public int LabelSpan = -1;

        /// <summary>
        /// 見出しエリアの幅と高さ
        /// </summary>
        public Size PreferredLabelSizeWH = Size.Empty;

        // **********チェックボックスの設定**********
        /// <summary>
        /// チェックボックス表示フラグ
        /// </summary>
        public bool CheckBoxDispFlg;

        // **********列の配置設定**********

        /// <summary>
        /// 見出しに表示するキャプションの横方向位置
        /// </summary>
        public HAlign HeaderTextHAlign = HAlign.Left;

        /// <summary>
        /// 見出しに表示するキャプションの縦方向位置
        /// </summary>
        public VAlign HeaderTextVAlign;

        /// <summary>
        /// 縦表示書式指定クラス
        /// </summary>
        public TextOrientationInfo TextOrientation;

        /// <summary>
        /// ヘッダー改行
        /// </summary>
        public DefaultableBoolean HeaderMultiLine;

        /// <summary>
        /// ボディ－内改行
        /// </summary>
        public DefaultableBoolean CellMultiLine;

        /// <summary>
        /// セル内文字列の横方向位置
        /// </summary>
        public HAlign TextHAlign = HAlign.Left;

        /// <summary>
        /// セル内文字列の縦方向位置
        /// </summary>
        public VAlign TextVAlign = VAlign.Middle;

        // **********フォントサイズの設定**********

        /// <summary>
        /// セル内文字列のフォント名
        /// </summary>
        public string CellFontName;

        /// <summary>
        /// セル内文字列のフォントサイズ
        /// </summary>
        public float? CellFontSize = null;

        /// <summary>
        /// 見出しのフォント名
        /// </summary>
        public string HeaderFontName;

        /// <summary>
        /// 見出しのフォントサイズ
        /// </summary>
        public float? HeaderFontSize = null;

        /// <summary>
        /// ヘッダーの文字間調整
        /// </summary>
        public string HeaderWidth;

        /// <summary>
        /// Boldの設定
        /// </summary>
        public DefaultableBoolean CellFontBold;

        /// <summary>
        /// Boldの設定
        /// </summary>
        public DefaultableBoolean HeaderFontBold;

        //**********その他のフラグ**********

        /// <summary>
        /// 列の表示非表示を設定
        /// </summary>
        public bool DispFlg = true;

        /// <summary>
        /// グリッドヘッダーの表示順
        /// </summary>
        public int DispOrder = -1;

        /// <summary>
        /// プロンプトテキスト用文字
        /// </summary>
        public char PromptChar = ' ';

        /// <summary>
        /// Readonly設定用
        /// </summary>
        public bool IsReadOnly;

        /// <summary>
        /// その他データ入力時の書式設定
        /// </summary>
        public string MaskInput;

        public string Format;

        /// <summary>
        /// コンボボックス設定用
        /// </summary>
        public bool IsValueList;

        /// <summary>
        /// 外出編集専用のコンボエディター設定用
        /// </summary>
        public bool IsValueListEdit;

        /// <summary>
        /// アクティブセルロック設定用
        /// </summary>
        public bool IsLockWriteCell;

        /// <summary>
        /// 合計行設定
        /// </summary>
        public bool IsTotal;

        /// <summary>
        /// オフィスマスタ取得設定
        /// </summary>
        public bool IsOfficeMaster;

        /// <summary>
        /// 列スタイル設定
        /// </summary>
        public Infragistics.Win.UltraWinGrid.ColumnStyle ColumnStyle;

        /// <summary>
        /// 本人かどうかの設定
        /// </summary>
        public bool IsRootOnly;

        /// <summary>
        /// ハイフン区切りで並び替えるかの設定
        /// </summary>
        public bool IsSortWithHyphenSeparator;

        /// <summary>
        /// 内部用の列かどうかを判断するフラグ
        /// </summary>
        public bool InnerFlg = false;

        /// <summary>
        /// 配置ボタンスタイル設定
        /// </summary>
        public DefaultableBoolean IsClickButtonStyle = DefaultableBoolean.False;

        public string HeaderCheckBoxColumn;

        public bool HeaderTrimText;

        public TextTrimming CellTrimText;

        public ImeMode ImeMode;

        /// <summary>
        /// プッシュボタンの表示設定
        /// </summary>
        public bool ShowButton;

        /// <summary>
        /// タブ移動の順番の設定
        /// </summary>
        public int? TabIndex = null;

        /// <summary>
        /// 最小値
        /// </summary>
        public object MinValue;

        /// <summary>
        /// 最大値
        /// </summary>
        public object MaxValue;

        // **********入力支援設定**********

        /// <summary>
        /// 最小桁数
        /// </summary>
        public int MinLength = -1;

        /// <summary>
        /// 最大桁数
        /// </summary>
        public int MaxLength = -1;
    }

    /// <summary>
    /// A smaller field bag with the same field names and defaults as AddGridColumnSetting, so
    /// values can be copied across by name.
    /// </summary>
    public class AddReportColumnSetting
    {
        // **********必須の設定**********

        /// <summary>
        /// グリッドに表示されるカラム名
        /// </summary>
        public string ColumnName;

        /// <summary>
        /// 見出しに表示するキャプション
        /// </summary>
        public string HeaderCaption;

        /// <summary>
        /// データソースの型
        /// </summary>
        public Type ColumnType;

        // **********列の配置設定**********

        /// <summary>
        /// 見出しに表示するキャプションの横方向位置
        /// </summary>
        public HAlign HeaderTextHAlign = HAlign.Left;

        /// <summary>
        /// 縦表示書式指定クラス
        /// </summary>
        public TextOrientationInfo TextOrientation;

        /// <summary>
        /// セル内文字列の横方向位置
        /// </summary>
        public HAlign TextHAlign = HAlign.Left;

        // **********セル背景色の設定**********

        /// <summary>
        /// 列全体の背景色
        /// </summary>
        public Color? BackColor = null;


        // **********表示範囲の設定**********

        /// <summary>
        /// セルエリアの幅と高さ
        /// </summary>
        public Size PreferredCellSizeWH = Size.Empty;

        // **********チェックボックスの設定**********
        /// <summary>
        /// チェックボックス表示フラグ
        /// </summary>
        public bool CheckBoxDispFlg;

        // **********その他のフラグ**********

        /// <summary>
        /// 列の表示非表示を設定
        /// </summary>
        public bool DispFlg = true;

        /// <summary>
        /// Excelに出力するときの非表示項目
        /// </summary>
        public bool InnerFlg = false;


    }

    /// <summary>
    /// グリッド表示列のハイフン区切りの並び替え
    /// </summary>
    public class HyphenSeparatorComparer : IComparer
    {
        /// <summary>
        /// Sort order: nulls first, then values whose every hyphen-separated part parses as a
        /// number (compared part by part), then all other values, which count as equal to each
        /// other. Example: "1-9" comes before "1-10" because the parts {1,9} and {1,10} differ at
        /// the second part, the reverse of plain string order.
        /// </summary>
        public int Compare(object x, object y)
        {
            // Any exception, such as an argument that is not an UltraGridCell, makes the pair
            // compare equal so the sort carries on.
            try
            {
                if (x == null && y == null)
                {
                    return 0;
                }
                if (x == null)
                {
                    return -1;
                }
                if (y == null)
                {
                    return 1;
                }

                //x
                object xCellValue = ((UltraGridCell)x).Value;
                double[] xNum = null;
                bool xIsNumber = false;

                // A null cell value stays non-numeric and goes after every numeric value.
                if (xCellValue != null)
                {
                    string xCellValueStr = xCellValue.ToString();
                    xIsNumber = TryParseParts(xCellValueStr, out xNum);
                }

                //y
                object yCellValue = ((UltraGridCell)y).Value;
                double[] yNum = null;
                bool yIsNumber = false;

                if (yCellValue != null)
                {
                    string yCellValueStr = yCellValue.ToString();
                    yIsNumber = TryParseParts(yCellValueStr, out yNum);
                }

                // Numeric values always come before non-numeric ones, whichever argument they are.
                if (xIsNumber && yIsNumber)
                {
                    return CompareParts(xNum, yNum);
                }
                else if (xIsNumber)
                {
                    return -1;
                }
                else if (yIsNumber)
                {
                    return 1;
                }
                else
                {
                    // Two non-numeric values compare equal, so their relative order is left to the
                    // sort algorithm and is not by text.
                    return 0;
                }
            }
            catch
            {
                return 0;
            }
        }

        private static bool TryParseParts(string value, out double[] parts)
        {
            // A leading minus gives an empty first token, which fails to parse, so "-5" counts as
            // non-numeric. double.TryParse uses the current culture, so decimal and thousands
            // separators depend on the machine.
            string[] tokens = value.Split('-');
            parts = new double[tokens.Length];
            for (int i = 0; i < tokens.Length; i++)
            {
                // On failure the remaining parts are left at 0. Callers use the array only when
                // this returns true.
                if (!double.TryParse(tokens[i], out parts[i])) return false;
            }
            return true;
        }

        private static int CompareParts(double[] a, double[] b)
        {
            // Only the shared parts are compared first. When they are all equal, the value with
            // fewer parts comes first, so "1-2" sorts before "1-2-1", and "1-02" equals "1-2".
            int len = Math.Min(a.Length, b.Length);
            for (int i = 0; i < len; i++)
            {
                if (a[i] > b[i]) return 1;
                if (a[i] < b[i]) return -1;
            }
            return a.Length.CompareTo(b.Length);
        }
    }
}
