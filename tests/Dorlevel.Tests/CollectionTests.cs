/*
 * Tests the framework's collection extensions, its event-raising list, its singleton and its two
 * property accessors, each against small inputs with concrete expected results, including null,
 * empty and missing cases. Row gives the tests a string, a nullable int and a getter-only
 * property, so table conversion and the accessors meet all three kinds. The accessor theories run
 * once for each factory that Accessors yields, so both accessor implementations must meet the same
 * expectations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Dorlevel.Framework.Types;
using Dorlevel.Framework.Utils.Extensions;
using Dorlevel.Framework.Utils.Reflection;
using Xunit;

namespace Dorlevel.Tests
{
    public class CollectionTests
    {
        public class Row
        {
            public string Name { get; set; }
            public int? Amount { get; set; }
            public string ReadOnly { get { return "sabit"; } }
        }

        [Fact]
        public void IsEmptyOfListsAndDictionaries()
        {
            Assert.True(((List<int>)null).IsEmpty());
            Assert.True(new List<int>().IsEmpty());
            Assert.False(new List<int> { 1 }.IsEmpty());
            Assert.True(((Dictionary<string, int>)null).IsEmpty());
            Assert.False(new Dictionary<string, int> { { "a", 1 } }.IsEmpty());
        }

        [Fact]
        public void AddOrUpdateAndOrderByValue()
        {
            var dict = new Dictionary<string, string>();

            // AddOrUpdate returns the dictionary, so calls chain: "b" gets "2", "a" gets "3", then
            // "b" is replaced by "1", leaving b=1 and a=3, so ordering by value puts b before a.
            dict.AddOrUpdate("b", "2").AddOrUpdate("a", "3").AddOrUpdate("b", "1");

            Assert.Equal("1", dict["b"]);
            Assert.Equal(new[] { "b", "a" }, new List<string>(dict.OrderByValue().Keys));
            // A missing key is expected to give null from Value instead of throwing as the indexer
            // does.
            Assert.Null(dict.Value("yok"));

            // A key that holds null is updated, not added again.
            dict.AddOrUpdate("c", null).AddOrUpdate("c", "4");
            Assert.Equal("4", dict["c"]);
        }

        [Fact]
        public void ToDataTableFromObjects()
        {
            var table = new[] { new Row { Name = "a", Amount = 5 }, new Row { Name = "b" } }.ToDataTable();

            // The nullable int column is expected to take the underlying type int, and a null
            // Amount becomes DBNull; the getter-only property still gets a column, and a null
            // sequence gives an empty table instead of throwing.
            Assert.Equal(typeof(int), table.Columns["Amount"].DataType);
            Assert.Equal(5, table.Rows[0]["Amount"]);
            Assert.Equal(DBNull.Value, table.Rows[1]["Amount"]);
            Assert.Equal("sabit", table.Rows[1]["ReadOnly"]);
            Assert.Equal(0, ((IEnumerable<Row>)null).ToDataTable().Rows.Count);
        }

        [Fact]
        public void ToDataTable2FromDictionaries()
        {
            var list = new ArrayList
            {
                new Hashtable { { "Ad", "a" }, { "Tutar", null }, { "Not", null } },
                new Hashtable { { "Ad", "b" }, { "Tutar", 2.5m }, { "Not", null } }
            };

            var table = list.ToDataTable2();

            // Tutar's type comes from the row where it is not null (decimal). In the row where it
            // is null it is expected to hold 0m, not DBNull. Not is null in every row, so its
            // column falls back to string and holds DBNull.
            Assert.Equal(typeof(decimal), table.Columns["Tutar"].DataType);
            Assert.Equal(typeof(string), table.Columns["Not"].DataType);
            Assert.Equal(0m, table.Rows[0]["Tutar"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["Not"]);
            Assert.Equal(2.5m, table.Rows[1]["Tutar"]);
            Assert.Equal(0, new ArrayList().ToDataTable2().Rows.Count);
        }

        [Fact]
        public void NListRaisesCollectionModified()
        {
            var list = new NList<Row>();
            var events = new List<string>();
            // Each event is logged as "type:name", with "-" when the item is null, as Clear
            // reports.
            list.CollectionModified += (item, type) => events.Add(type + ":" + (item == null ? "-" : item.Name));
            var a = new Row { Name = "a" };
            var b = new Row { Name = "b" };

            // Trace: add a gives [a]; insert b at 0 gives [b,a]; add c through IList gives
            // [b,a,c]; insert d at 1 gives [b,d,a,c]; Remove(a) gives [b,d,c]; RemoveAt(0) removes
            // b; Clear empties the list. The expected log shows that the non-generic IList calls
            // raise events too and that RemoveAt reports the removed item.
            list.Add(a);
            list.Insert(0, b);
            ((IList)list).Add(new Row { Name = "c" });
            ((IList)list).Insert(1, new Row { Name = "d" });
            list.Remove(a);
            list.RemoveAt(0);
            list.Clear();

            Assert.Equal(new[] { "Added:a", "Inserted:b", "Added:c", "Inserted:d", "Removed:a", "Removed:b", "Cleared:-" }, events);
            Assert.Empty(list);

            // An item that is not in the list is not removed and raises nothing.
            Assert.False(list.Remove(a));
            Assert.Equal(7, events.Count);
        }

        public class Single { }

        [Fact]
        public void SingletonGivesOneInstance()
        {
            Assert.Same(NSingleton<Single>.Instance(), NSingleton<Single>.Instance());
        }

        public static IEnumerable<object[]> Accessors()
        {
            // Each yielded array is one theory case holding a factory that takes the type and the
            // property name.
            yield return new object[] { (Func<Type, string, IPropertyAccessor>)((t, n) => new ReflectedPropertyAccessor(t, n)) };
            yield return new object[] { (Func<Type, string, IPropertyAccessor>)((t, n) => new CompiledPropertyAccessor(t, n)) };
        }

        [Theory]
        [MemberData(nameof(Accessors))]
        public void PropertyAccessorGetsAndSets(Func<Type, string, IPropertyAccessor> create)
        {
            var row = new Row { Name = "a" };

            var name = create(typeof(Row), "Name");
            name.SetValue(row, "b");
            var amount = create(typeof(Row), "Amount");
            // The boxed int 7 is expected to be stored into the int? property.
            amount.SetValue(row, 7);
            var readOnly = create(typeof(Row), "ReadOnly");
            // Setting the getter-only property is expected not to throw and to leave its value
            // unchanged.
            readOnly.SetValue(row, "yeni");

            Assert.Equal("b", name.GetValue(row));
            Assert.Equal(7, row.Amount);
            Assert.Equal("sabit", readOnly.GetValue(row));
            Assert.Equal("Amount", amount.GetPropertyInfo().Name);
            Assert.Equal(typeof(int?), amount.GetPropertyInfo().PropertyType);
        }

        [Theory]
        [MemberData(nameof(Accessors))]
        public void PropertyAccessorArgumentErrors(Func<Type, string, IPropertyAccessor> create)
        {
            // A null type and an empty name are expected to raise ArgumentNullException with these
            // parameter names. An unknown name raises a plain Exception whose message ends in the
            // type's assembly-qualified name.
            Assert.Equal("type", Assert.Throws<ArgumentNullException>(() => create(null, "Name")).ParamName);
            Assert.Equal("propetyName", Assert.Throws<ArgumentNullException>(() => create(typeof(Row), "")).ParamName);
            var error = Assert.Throws<Exception>(() => create(typeof(Row), "Yok"));
            Assert.Equal("Yok is not a property for type " + typeof(Row).AssemblyQualifiedName, error.Message);
        }
    }
}
