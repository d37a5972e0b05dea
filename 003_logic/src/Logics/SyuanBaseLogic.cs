using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using jalteVo.Data.Entities;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// 週案・月案のロジックの基底クラス
    /// </summary>
    public class SyuanBaseLogic : BaseLogic
    {
        /// <summary>
        /// 時数表の項目リストを戻します。
        /// </summary>
        /// <param name="setting">現在の設定値情報</param>
        /// <returns>時数の項目リスト</returns>
        public virtual List<JisuuItemData> GetJisuuItemData(CurrentSettingValues setting)
        {
            return GetJisuuItemData(setting.TukiCd.ToString(), setting)
                .Select((q, i) => new JisuuItemData { JISUU_TYPE_CD = q.TYPE_CD, KOMOKU_NAME = q.TEXT, ORDERBY = i + 1 })
                .ToList();
        }

        /// <summary>
        /// DataTable に指定した列があるかを戻します。
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <param name="columnName">列名</param>
        /// <returns>列がある場合（true）</returns>
        protected bool IsExistColumName(DataTable dt, string columnName)
        {
            return dt.Columns.Contains(columnName);
        }

        /// <summary>
        /// DataTable に列がある項目だけ、行に値をセットします。
        /// </summary>
        /// <typeparam name="T">値の型</typeparam>
        /// <param name="columnName">列名</param>
        /// <param name="value">値</param>
        /// <param name="dt">DataTable</param>
        /// <param name="row">値をセットする行</param>
        protected void SetData<T>(string columnName, T value, DataTable dt, ref DataRow row)
        {
            if (IsExistColumName(dt, columnName))
            {
                row[columnName] = (object)value ?? DBNull.Value;
            }
        }
    }
}
