using System.Data.SqlClient;

using jalteVo.Data;
using jalteVo.Data.Entities;
using jalteVo.Data.TeacherEntities;
using jalteVo.Logic.Misc;
using jalteVo.Data.Const;
using jalteVo.Logic.Utils;
using jalteVo.Config;

namespace jalteVo.Logic.Logics
{
    /// <summary>
    /// データバックアップのロジックを集約
    /// </summary>
    public class DataBackupLogic
    {
        /// <summary>
        /// データベースのバックアップ
        /// 本メソッドは処理を持たない
        /// </summary>
        public void BackupDatabase()
        {
        }
    }
}
