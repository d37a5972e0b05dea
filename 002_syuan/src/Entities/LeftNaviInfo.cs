/*
 * Carries the left navigation selection: term, grade, month and subject, each as a code with its
 * display name, plus index fields for term and subject and the list of term records in GakkiList.
 */
using System.Collections.Generic;

namespace jalteVo.Data.Entities
{
    /// <summary>
    /// 左ナビ情報を表すクラスです。
    /// </summary>
    public class LeftNaviInfo
    {
        public int GAKKI_CD { get; set; }
        public int GAKKI_INDEX { get; set; }
        public string GAKKI_NAME { get; set; }
        public int GAKUNEN_CD { get; set; }
        public string GAKUNEN_NAME { get; set; }
        public int TUKI_CD { get; set; }
        public string TUKI_NAME { get; set; }
        public int KYOKA_INDEX { get; set; }
        public int KYOKA_CD { get; set; }
        public string KYOKA_NAME { get; set; }
        public List<GakkiData> GakkiList { get; set; }
    }
}
