/*
 * Exposes a LINQ to SQL data context over four mapped tables, each obtained on demand through
 * GetTable. Constructors without an explicit mapping source share one static attribute-based
 * source, so table and column mappings are read from attributes on the entity classes.
 */
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq.Expressions;

namespace jalteVo.Data.QuatetoEntities
{
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="JalteVo2022")]
	public class QuatetoDataContext : System.Data.Linq.DataContext
	{
		public QuatetoDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		public QuatetoDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		public QuatetoDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public QuatetoDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}

		public System.Data.Linq.Table<JYUNKYO_MST> JYUNKYO_MST
		{
			get
			{
				// GetTable returns this context's table for the entity type, and queries built on
				// it run only when they are enumerated.
				return this.GetTable<JYUNKYO_MST>();
			}
		}
		
		public System.Data.Linq.Table<KYOKA_GAKUNEN_MST> KYOKA_GAKUNEN_MST
		{
			get
			{
				return this.GetTable<KYOKA_GAKUNEN_MST>();
			}
		}
		
		public System.Data.Linq.Table<KYOKA_JYUNKYO_MST> KYOKA_JYUNKYO_MST
		{
			get
			{
				return this.GetTable<KYOKA_JYUNKYO_MST>();
			}
		}
		
		public System.Data.Linq.Table<SYUAN_SIDOKEIKAKU_MST> SYUAN_SIDOKEIKAKU_MST
		{
			get
			{
				return this.GetTable<SYUAN_SIDOKEIKAKU_MST>();
			}
		}

		/// <summary>
		/// Reads the connection string from application settings rather than taking it from the
		/// caller.
		/// </summary>
		public QuatetoDataContext() : 
				base(global::jalteVo.Data.Properties.Settings.Default.QuatetoConnectionString, mappingSource)
		{
		}

		/// <summary>
		/// Static, so every instance built without its own mapping source shares this one.
		/// </summary>
		private static MappingSource mappingSource = new AttributeMappingSource();
	}
}
#pragma warning restore 1591
