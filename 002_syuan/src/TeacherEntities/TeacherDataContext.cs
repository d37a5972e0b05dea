/*
 * Gives LINQ to SQL access to the teacher database. Each table property returns the DataContext
 * table for one entity type, and that type's column mapping comes from attributes on it, read
 * through a shared AttributeMappingSource. Queries built on these tables run when they are
 * enumerated, and tracked changes are written only when SubmitChanges is called on the same
 * context.
 */
namespace jalteVo.Data.TeacherEntities
{
    using System.Data;
    using System.Data.Linq;
    using System.Data.Linq.Mapping;

    using jalteVo.Data.Properties;

    /// <summary>
    /// 学習モＡをコントロールするクラス
    /// </summary>
    [Database(Name = "TeacherSyuan2022")]
    public class TeacherDataContext : System.Data.Linq.DataContext
    {
        /// <summary>
        /// Uses the TeacherConnectionString setting from the assembly's Settings, so this form
        /// depends on that setting being configured. The static mappingSource field is initialized
        /// before any constructor runs, even though it is declared after them.
        /// </summary>
        public TeacherDataContext()
            : base(Settings.Default.TeacherConnectionString, mappingSource)
        {
        }

        /// <summary>
        /// Takes a connection string, or an existing IDbConnection in the next overload; both use
        /// the shared attribute mapping.
        /// </summary>
        public TeacherDataContext(string connection)
            : base(connection, mappingSource)
        {
        }

        public TeacherDataContext(IDbConnection connection)
            : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// Here the mappingSource parameter shadows the static field, so the caller's mapping
        /// replaces the attribute-based one for this instance.
        /// </summary>
        public TeacherDataContext(string connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }

        public TeacherDataContext(IDbConnection connection, MappingSource mappingSource)
            : base(connection, mappingSource)
        {
        }

        /// <summary>
        /// 学習モＡに関連づくマッピングソース
        /// </summary>
        private static MappingSource mappingSource = new AttributeMappingSource();

        /// <summary>
        /// コンフィグ情報を取得する
        /// </summary>
        public Table<CONFIG_INFO> CONFIG_INFO
        {
            get
            {
                // GetTable<T> returns the table the context holds for that entity type, so
                // repeated reads of this property on one context share its change tracking.
                return this.GetTable<CONFIG_INFO>();
            }
        }

        /// <summary>
        /// システム学期情報を取得する
        /// </summary>
        public Table<GAKKI_SETTING_DAT> GAKKI_SETTING_DAT
        {
            get
            {
                return this.GetTable<GAKKI_SETTING_DAT>();
            }
        }

        /// <summary>
        /// 時間割情報を取得する
        /// </summary>
        public Table<JIKANWARI_DAT> JIKANWARI_DAT
        {
            get
            {
                return this.GetTable<JIKANWARI_DAT>();
            }
        }

        /// <summary>
        /// 時限情報を取得する
        /// </summary>
        public Table<JISUU_DAT> JISUU_DAT
        {
            get
            {
                return this.GetTable<JISUU_DAT>();
            }
        }

        /// <summary>
        /// 記録確認情報を取得する
        /// </summary>
        public Table<KYOKA_JYUNKYO_DAT> KYOKA_JYUNKYO_DAT
        {
            get
            {
                return this.GetTable<KYOKA_JYUNKYO_DAT>();
            }
        }

        /// <summary>
        /// 教材情報を取得する
        /// </summary>
        public Table<KYOKA_SYUAN_DAT> KYOKA_SYUAN_DAT
        {
            get
            {
                return this.GetTable<KYOKA_SYUAN_DAT>();
            }
        }

        /// <summary>
        /// 備考　登録情報を取得する
        /// </summary>
        public Table<NOTE_DAT> NOTE_DAT
        {
            get
            {
                return this.GetTable<NOTE_DAT>();
            }
        }

        /// <summary>
        /// シュアン　登録情報を取得する
        /// </summary>
        public Table<SYUAN_DAT> SYUAN_DAT
        {
            get
            {
                return this.GetTable<SYUAN_DAT>();
            }
        }

        /// <summary>
        /// 予定　登録情報を取得する
        /// </summary>
        public Table<YOTEI_DAT> YOTEI_DAT
        {
            get
            {
                return this.GetTable<YOTEI_DAT>();
            }
        }
    }
}
