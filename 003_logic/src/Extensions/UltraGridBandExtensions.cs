/*
 * Extension methods on an Infragistics UltraGridBand that add or change column sorts, remove plain
 * sorts while keeping group-by sorts, and set, append or clear column filter conditions. Each
 * method works directly on the band's SortedColumns or ColumnFilters collection, and nothing is
 * kept between calls. Methods that take a column name first check that the name exists. A missing
 * column then gives false, or no change for the void methods, and nothing is indexed by that name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Infragistics.Win.Misc;

using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;


using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using System.Drawing.Design;


namespace jalteVo.Logic.Extensions
{
    /// <summary>
    /// Stateless helpers; every change is applied to the band passed in and shows up in the grid
    /// that owns it.
    /// </summary>
    public static class UltraGridBandExtensions
    {
        /// <summary>
        /// 指定したカラムに対してソートを追加する
        /// </summary>
        /// <param name="band">バンド</param>
        /// <param name="columnName">カラム名</param>
        /// <returns>True:成功、False:失敗</returns>
        public static bool AddSortColumn(this UltraGridBand band, string columnName, bool desc)
        {
            // A name that is not among the band's columns returns false before the sort collection
            // is touched.
            if (!band.Columns.Exists(columnName))
                return false;

            // A column that is already sorted only has its direction changed, so it is not added
            // to SortedColumns a second time.
            if (band.SortedColumns.Exists(columnName))
            {
                band.SortedColumns[columnName].SortIndicator = desc ? SortIndicator.Descending : SortIndicator.Ascending;
            }
            else
            {
                band.SortedColumns.Add(columnName, desc);
            }

            return true;
        }

        /// <summary>
        /// ソートを解除する
        /// </summary>
        public static void ClearSortColumn(this UltraGridBand band)
        {
            // Group-by columns are also kept in SortedColumns; leaving them out of the query keeps
            // the grid's grouping while ordinary sorts are removed.
            var query =
                from UltraGridColumn x in band.SortedColumns
                where x.IsGroupByColumn.Equals(false)
                select x;
            
            // The matches are copied to a list first, because removing from SortedColumns while
            // the query is still enumerating that same collection would change it during
            // iteration.
            List<UltraGridColumn> lstUltraGridColumn = query.ToList();
            foreach (UltraGridColumn ux in lstUltraGridColumn)
            {
                band.SortedColumns.Remove(ux);
            }
        }

        /// <summary>
        /// 指定したフィルター条件を含む指定したカラムのフィルター条件をクリアする。
        /// </summary>
        /// <param name="band">バンド</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="filterOperator">フィルター条件の評価演算子。A列のフィルター設定をしていた場合は解除され、新規条件が設定される (AddはOr追加)</param>
        /// <param name="compareValue">比較対象の値</param>
        /// <returns>True:成功、False:失敗</returns>
        public static bool SetColumnFilter(this UltraGridBand band, string columnName,
            FilterComparisionOperator filterOperator, Object compareValue)
        {
            // Existing conditions are cleared before the new one is added, so the column ends with
            // only this condition; an unknown column returns false and its filters stay as they
            // were.
            if (band.ColumnFilters.Exists(columnName))
            {
                band.ColumnFilters[columnName].ClearFilterConditions();
                band.ColumnFilters[columnName].FilterConditions.Add(filterOperator, compareValue);
                return true;
            }
            return false;

        }

        /// <summary>
        /// 指定したフィルター条件を追加する
        /// </summary>
        /// <param name="band">バンド</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="filterCondition">フィルター情報</param>
        /// <returns>True:成功、False:失敗</returns>
        public static bool AddColumnFilter(this UltraGridBand band, string columnName,
            FilterCondition filterCondition)
        {
            if (band.ColumnFilters.Exists(columnName))
            {
                // Unlike SetColumnFilter, the conditions already on the column are kept and this
                // one is appended to them.
                band.ColumnFilters[columnName].FilterConditions.Add(filterCondition);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したフィルター条件を追加する
        /// </summary>
        /// <param name="band">バンド</param>
        /// <param name="columnName">カラム名</param>
        /// <param name="filterOperator">フィルター条件の評価演算子</param>
        /// <param name="compareValue">比較対象の値</param>
        /// <returns>True:成功、False:失敗</returns>
        public static bool AddColumnFilter(this UltraGridBand band, string columnName,
            FilterComparisionOperator filterOperator, Object compareValue)
        {
            // Same as the overload above, but the condition is built from an operator and a
            // comparison value.
            if (band.ColumnFilters.Exists(columnName))
            {
                band.ColumnFilters[columnName].FilterConditions.Add(filterOperator, compareValue);
                return true;
            }
            return false;
        }

        /// <summary>
        /// 指定したカラムのフィルター条件をクリアする
        /// </summary>
        /// <param name="band">バンド</param>
        /// <param name="columnName">カラム名</param>
        public static void ClearColumnFilter(this UltraGridBand band, string columnName)
        {
            // An unknown column name is ignored without any signal, unlike the filter methods that
            // return false.
            if (band.ColumnFilters.Exists(columnName))
            {
                band.ColumnFilters[columnName].ClearFilterConditions();
            }
        }

        /// <summary>
        /// 全てのカラムのフィルター条件をクリアする。
        /// </summary>
        /// <param name="band">バンド</param>
        public static void ClearAllColumnFilter(this UltraGridBand band)
        {
            // Clears the conditions on each ColumnFilter in the band, whether or not a filter was
            // ever set on that column.
            foreach (ColumnFilter ux in band.ColumnFilters)
            {
                ux.ClearFilterConditions();
            }
        }
    }
}
