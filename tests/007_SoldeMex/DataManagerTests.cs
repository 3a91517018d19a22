/*
 * Exercises a manager that keeps named databases of typed values, plus data stored per file, and
 * checks storing, reading by type, overwriting and deleting. Failures are reported as
 * ApplicationException. A missing database keeps a KeyNotFoundException as the inner exception.
 * The last test round-trips a struct's fields through file data and checks that a handler
 * registered with SetUpdate runs when Update is called.
 */
using System;
using System.Collections.Generic;
using DataManager;
using Xunit;

namespace Tests.SoldeMexTests
{
    public class DataManagerTests
    {
        /// <summary>
        /// The file-data calls store this struct's two public fields. GetFileData later asks for
        /// the field named "Count" by name.
        /// </summary>
        private struct Condition
        {
            public int Count;
            public string Name;
        }

        [Fact]
        public void NamedDataIsStoredReadOverwrittenAndDeleted()
        {
            var manager = new Manager();
            manager.CreateDataBase("db");
            manager.AddData("db", "a", 1);
            manager.AddData("db", "b", "text");
            Assert.Equal(1, manager.GetData<int>("db", "a"));
            Assert.Equal(new[] { "a", "b" }, manager.GetDataIDs("db"));
            // Without an id, GetData<T> returns every value of type T in the database, so for
            // string only "text" comes back.
            Assert.Equal(new[] { "text" }, manager.GetData<string>("db"));

            // The fourth argument allows replacing an existing id. Without it, a repeated id
            // throws, as the next test shows.
            manager.AddData("db", "a", 2, true);
            Assert.Equal(2, manager.GetData<int>("db", "a"));

            Assert.True(manager.DeleteData<int>("db", "a"));
            Assert.Equal(new[] { "b" }, manager.GetDataIDs("db"));
        }

        [Fact]
        public void MissingDataBaseDuplicateIdAndMissingIdAreErrors()
        {
            var manager = new Manager();
            var missingBase = Assert.Throws<ApplicationException>(() => manager.AddData("none", "a", 1));
            Assert.IsType<KeyNotFoundException>(missingBase.InnerException);
            // Reading from a missing database returns an empty result, while adding to one throws.
            Assert.Empty(manager.GetData<int>("none"));

            manager.CreateDataBase("db");
            Assert.Throws<ApplicationException>(() => manager.CreateDataBase("db"));
            manager.AddData("db", "a", 1);
            Assert.Throws<ApplicationException>(() => manager.AddData("db", "a", 5));
            // The refused duplicate add left the first value, 1, in place.
            Assert.Equal(1, manager.GetData<int>("db", "a"));
            Assert.Throws<ApplicationException>(() => manager.GetData<int>("db", "b"));
        }

        [Fact]
        public void FileDataKeepsAnObjectsFieldsAndRaisesUpdate()
        {
            var manager = new Manager();
            manager.AddFileDataFromObject("w.bmp", DataStyle.DATA, new Condition { Count = 3, Name = "x" });
            var back = manager.GetFileDataInObject<Condition>("w.bmp", DataStyle.DATA);
            Assert.Equal(3, back.Count);
            Assert.Equal("x", back.Name);

            object sender = null;
            manager.SetUpdate("w.bmp", DataStyle.DATA, (s, e) => sender = s);
            manager.Update("w.bmp", DataStyle.DATA);
            Assert.NotNull(sender);

            manager.DeleteFileData("w.bmp");
            // Once the file's data is deleted, reading any of its fields throws.
            Assert.Throws<ApplicationException>(() => manager.GetFileData<int>("w.bmp", DataStyle.DATA, "Count"));
        }
    }
}
