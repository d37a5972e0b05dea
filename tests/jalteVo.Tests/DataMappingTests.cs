using System.Data.Linq.Mapping;
using System.Linq;
using jalteVo.Data.QuatetoEntities;
using jalteVo.Data.TeacherEntities;
using Xunit;

namespace jalteVo.Tests
{
    public class DataMappingTests
    {
        [Theory]
        [InlineData(typeof(TeacherDataContext), 9)]
        [InlineData(typeof(QuatetoDataContext), 4)]
        public void EveryTableOfTheDataContextMapsWithAPrimaryKey(System.Type contextType, int tableCount)
        {
            MetaModel model = new AttributeMappingSource().GetModel(contextType);

            var tables = model.GetTables().ToList();
            Assert.Equal(tableCount, tables.Count);
            foreach (MetaTable table in tables)
            {
                Assert.NotEmpty(table.RowType.IdentityMembers);
                Assert.All(table.RowType.DataMembers.Where(m => m.IsPersistent), m => Assert.Equal(m.Name, m.MappedName));
            }
        }
    }
}
