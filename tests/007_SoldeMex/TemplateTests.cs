/*
 * Tests TemplateManager.Manager's round trips. In each test one manager takes components or a tab
 * layout and exports them to files derived from report.tpl in a temp folder. A second manager then
 * imports those files and runs them against a DataManager.Manager and controls. The private
 * classes act as plug-ins: Item is a control serialized by name and bounds, while CountOver, Step,
 * Store and Gain implement the analysis, image process, data and application interfaces. The last
 * test checks that absent, mismatched or too-early calls return false and leave the manager's
 * components as they were.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using ControlManager;
using DataManager;
using TemplateManager;
using Xunit;

namespace Tests.SoldeMexTests
{
    /// <summary>
    /// Templates exported beside a template file by one TemplateManager.Manager and imported by
    /// another, with components as plug-ins write them.
    /// </summary>
    public class TemplateTests : IDisposable
    {
        /// <summary>
        /// A control that serializes only its Name and Bounds, so a layout template can carry it.
        /// </summary>
        [Serializable]
        private class Item : Control, ISerializableControl
        {
            public Item(string name, Rectangle bounds) { Name = name; Bounds = bounds; }
            /// <summary>
            /// Deserialization constructor: rebuilds the control from the two values GetObjectData
            /// wrote, through the public constructor.
            /// </summary>
            protected Item(SerializationInfo info, StreamingContext context) : this(info.GetString("Name"), (Rectangle)info.GetValue("Bounds", typeof(Rectangle))) { }
            /// <summary>
            /// The serializable control is the control itself.
            /// </summary>
            public Control Control { get { return this; } }
            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                info.AddValue("Name", Name);
                info.AddValue("Bounds", Bounds);
            }
        }

        [Serializable]
        private class CountOver : IAnalysisComponent
        {
            public int Threshold;
            /// <summary>
            /// Holds the count between Analyze and UpdateResult, so UpdateResult must come second.
            /// </summary>
            private int _Count;
            public bool Analyze(DataManager.Manager dataManager, string fileName)
            {
                // With heights {1, 7, 3, 9, 6} and Threshold 5, this counts 7, 9 and 6, giving 3.
                _Count = dataManager.GetFileData<int[]>(fileName, DataStyle.DATA, "heights").Count(h => h > Threshold);
                return true;
            }
            public bool UpdateResult(IFindControl controlFinder)
            {
                // Writes into the control named result under the one named sheet, as the analysis
                // test sets them up.
                controlFinder.FindControl("sheet", "result").Text = _Count.ToString();
                return true;
            }
        }

        /// <summary>Also keeps a delegate, which a template file may not bring back.</summary>
        [Serializable]
        private class Formatted : CountOver
        {
            public Converter<int, string> Format = Convert.ToString;
        }

        /// <summary>Appends its name to the file's log and reports the result it was given.</summary>
        [Serializable]
        private class Step : IImageProcessComponent
        {
            public string StepName;
            public bool Succeeds = true;
            public string Name { get { return StepName; } }
            public string[] Explanation { get { return new[] { StepName }; } }
            public bool Process(DataManager.Manager dataManager, string fileName)
            {
                // The earlier steps' log is read only once the file's IMAGE data exists, so the
                // first step starts from an empty log.
                string log = dataManager.Contains("IMAGE@" + fileName) ? dataManager.GetFileData<string>(fileName, DataStyle.IMAGE, "log") : "";
                dataManager.AddFileData(fileName, DataStyle.IMAGE, "log", log + StepName);
                // Returning false here stops the later steps, as the image process test expects.
                return Succeeds;
            }
        }

        [Serializable]
        private class Store : IDataComponent
        {
            public string Id;
            /// <summary>
            /// The number is fixed at 1 for every store.
            /// </summary>
            public int Number { get { return 1; } }
            public string FileName { get; set; }
            public string ID { get { return Id; } }
            public void Setup(DataManager.Manager dataManager, ControlManager.Manager controlManager) { dataManager.CreateDataBase(GetDataBaseName(FileName)); }
            public string GetDataBaseName(string fileName) { return Id + "@" + fileName; }
        }

        /// <summary>Keeps a file's gain setting in the template.</summary>
        [Serializable]
        private class Gain : IApplicationComponent
        {
            public int Value;
            public bool Store(DataManager.Manager dataManager, string fileName)
            {
                // Store runs when the template is exported and copies the file's gain into Value,
                // which is then serialized with the component.
                Value = dataManager.GetFileData<int>(fileName, DataStyle.PROPERTY, "gain");
                return true;
            }
            public bool Recovery(DataManager.Manager dataManager, string fileName)
            {
                // Recovery writes the saved Value into whichever file the importer is initialized
                // with.
                dataManager.AddFileData(fileName, DataStyle.PROPERTY, "gain", Value);
                return true;
            }
        }

        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own folder, and Dispose
        /// removes it afterwards.
        /// </summary>
        private readonly string _Directory = Path.Combine(Path.GetTempPath(), "templates-" + Guid.NewGuid().ToString("N"));
        private readonly string _Template;

        public TemplateTests()
        {
            Directory.CreateDirectory(_Directory);
            // The template path itself is not written by the tests; the TemplateLibrary file-name
            // methods derive each kind's file from it.
            _Template = Path.Combine(_Directory, "report.tpl");
        }

        public void Dispose()
        {
            Directory.Delete(_Directory, true);
        }

        /// <summary>
        /// The layout methods work over tab pages, so the controls go onto one page of a new
        /// TabControl.
        /// </summary>
        private static TabControl Pages(params Control[] controls)
        {
            var tabs = new TabControl();
            tabs.TabPages.Add(new TabPage("page"));
            tabs.TabPages[0].Controls.AddRange(controls);
            return tabs;
        }

        [Fact]
        public void LayoutLoadedBackReplacesThePagesSerializableControls()
        {
            var exporter = new TemplateManager.Manager();
            exporter.InitializeLayout(Pages(new Item("chart", new Rectangle(10, 20, 120, 60)), new Item("grid", new Rectangle(0, 100, 200, 80))));
            Assert.True(exporter.ExportLayout(_Template));

            var label = new Label { Name = "label" };
            // The importer's page holds a serializable control to be replaced and a plain label to
            // be kept.
            TabControl tabs = Pages(new Item("old", Rectangle.Empty), label);
            var importer = new TemplateManager.Manager();
            importer.InitializeLayout(tabs);
            Assert.True(importer.ImportLayout(_Template));

            Control[] controls = tabs.TabPages[0].Controls.Cast<Control>().ToArray();
            // The import removes "old" and keeps the label in place. It appends the exported
            // controls after the label, in their exported order.
            Assert.Equal(new[] { "label", "chart", "grid" }, controls.Select(c => c.Name));
            Assert.Same(label, controls[0]);
            // Bounds come back through Item's deserialization constructor.
            Assert.Equal(new Rectangle(10, 20, 120, 60), controls[1].Bounds);
        }

        [Fact]
        public void AnalysisLoadedBackRunsOnAFileAndShowsItsResult()
        {
            var exporter = new TemplateManager.Manager();
            exporter.AddAnalysisComponent(new CountOver { Threshold = 5 });
            Assert.True(exporter.ExportAnalyze(_Template));

            var importer = new TemplateManager.Manager();
            Assert.True(importer.ImportAnalyze(_Template));
            var data = new DataManager.Manager();
            data.AddFileData("w.bmp", DataStyle.DATA, "heights", new[] { 1, 7, 3, 9, 6 });
            var sheet = new Panel { Name = "sheet" };
            sheet.Controls.Add(new Label { Name = "result" });
            var controls = new ControlManager.Manager();
            controls.Add(sheet);
            // Initializing runs the imported analysis on w.bmp and then shows its result through
            // the control manager.
            importer.InitializeAnalyze("w.bmp", data, controls);

            Assert.Equal("3", sheet.Controls["result"].Text);
        }

        [Fact]
        public void ImageProcessesLoadedBackRunInOrderUntilOneFails()
        {
            var exporter = new TemplateManager.Manager();
            exporter.AddImageProcessComponent(new Step { StepName = "a" });
            exporter.AddImageProcessComponent(new Step { StepName = "b", Succeeds = false });
            exporter.AddImageProcessComponent(new Step { StepName = "c" });
            Assert.True(exporter.ExportImageProcess(_Template));

            var importer = new TemplateManager.Manager();
            Assert.True(importer.ImportImageProcess(_Template, false));
            // Import keeps all three steps in their exported order, including the one after the
            // failing step.
            Assert.Equal(new[] { "a", "b", "c" }, importer.GetImageProcessComponents().Select(c => c.Name));
            var data = new DataManager.Manager();
            importer.InitializeImageProcess("w.bmp", data);

            // Step a ran, b ran and failed, and c never ran, so the log is "ab".
            Assert.Equal("ab", data.GetFileData<string>("w.bmp", DataStyle.IMAGE, "log"));
        }

        [Fact]
        public void DataComponentsSetUpTheirStoresAndAnUpdateAddsOnlyTheMissingOnes()
        {
            // The data template is written directly with TemplateLibrary rather than through an
            // exporter.
            TemplateLibrary.DefaultSerialize(TemplateLibrary.GetDataTemplateFileName(_Template), new List<IDataComponent> { new Store { Id = "measure" } });
            var templates = new TemplateManager.Manager();
            Assert.True(templates.ImportData(_Template));
            var data = new DataManager.Manager();
            templates.InitializeData("w.bmp", data, new ControlManager.Manager());
            Assert.Equal(new[] { "measure@w.bmp" }, data.GetDataBaseNames());
            // This value checks that the update does not recreate the existing store.
            data.AddData("measure@w.bmp", "kept", 1);

            TemplateLibrary.DefaultSerialize(TemplateLibrary.GetDataTemplateFileName(_Template), new List<IDataComponent> { new Store { Id = "measure" }, new Store { Id = "result" } });
            Assert.True(templates.ImportData(_Template));
            Assert.True(templates.UpdateData());

            Assert.Equal(new[] { "measure@w.bmp", "result@w.bmp" }, data.GetDataBaseNames());
            Assert.Equal(1, data.GetData<int>("measure@w.bmp", "kept"));
        }

        [Fact]
        public void ApplicationComponentsStoreAFilesDataOnExportAndRecoverItForTheNextFile()
        {
            var data = new DataManager.Manager();
            data.AddFileData("a.bmp", DataStyle.PROPERTY, "gain", 7);
            var exporter = new TemplateManager.Manager();
            // The exporter is initialized with a.bmp before export, so Gain stores a.bmp's gain of
            // 7.
            exporter.InitializeApplication("a.bmp", data);
            exporter.AddApplicationComponent(new Gain());
            Assert.True(exporter.ExportApplication(_Template));

            var importer = new TemplateManager.Manager();
            Assert.True(importer.ImportApplication(_Template));
            // Recovery writes the stored 7 into b.bmp, a file that never had a gain of its own.
            importer.InitializeApplication("b.bmp", data);

            Assert.Equal(7, data.GetFileData<int>("b.bmp", DataStyle.PROPERTY, "gain"));
        }

        [Fact]
        public void MissingOrForeignTemplatesAndExportsBeforeInitializeFail()
        {
            var templates = new TemplateManager.Manager();
            // No template file exists yet, and no layout or data has been initialized.
            Assert.False(templates.ImportAnalyze(_Template));
            Assert.False(templates.ExportLayout(_Template));
            Assert.False(templates.ImportLayout(_Template));
            Assert.False(templates.UpdateData());

            templates.AddImageProcessComponent(new Step { StepName = "kept" });
            // With false, a missing file fails the import; with true, it succeeds and keeps the
            // component added above.
            Assert.False(templates.ImportImageProcess(_Template, false));
            Assert.True(templates.ImportImageProcess(_Template, true));
            Assert.Equal("kept", templates.GetImageProcessComponents().Single().Name);

            templates.AddAnalysisComponent(new CountOver());
            Assert.True(templates.ExportAnalyze(_Template));
            // An analysis template placed under the image process name is rejected, and the kept
            // step stays.
            File.Copy(TemplateLibrary.GetAnalysisTemplateFileName(_Template), TemplateLibrary.GetImageProcessTemplateFileName(_Template));
            Assert.False(templates.ImportImageProcess(_Template, true));
            Assert.Equal("kept", templates.GetImageProcessComponents().Single().Name);

            var foreign = new TemplateManager.Manager();
            foreign.AddAnalysisComponent(new Formatted());
            Assert.True(foreign.ExportAnalyze(_Template));
            // A template holding a component with a delegate field does not import, even though
            // its export succeeded.
            Assert.False(templates.ImportAnalyze(_Template));
        }
    }
}
