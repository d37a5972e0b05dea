/*
 * Settings record with no logic: mode, names, grade, term-system and SENKA_KYOKA codes, and the
 * OBIJIKAN values.
 */
using System.Collections.Generic;

namespace jalteVo.Data.Entities
{
    //周案の設定ファイル
    public class SyuanSettingData
    {
        public int SYUAN_MODE { get; set; }
        public string TEACHER_NAME { get; set; }
        public string CLASS_NAME { get; set; }
        public int GAKUNEN_CD { get; set; }     
        public int GAKKISEI_CD { get; set; } 
        public int SENKA_KYOKA_CD { get; set; } 
        /// <summary>
        /// Null until assigned; separate from SENKA_KYOKA_CD.
        /// </summary>
        public List<int> SENKA_KYOKA_LIST_CD { get; set; }
        public int IS_OBIJIKAN { get; set; }
        public int OBIJIKAN_ORDERNO { get; set; }
    }
}
