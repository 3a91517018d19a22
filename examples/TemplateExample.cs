/*
 * Saves a layout (a tab page holding a LayoutBox) and an analysis component beside a template
 * file. A second manager built on fresh tabs loads both back. The loaded analysis then runs
 * against data registered under "w.bmp", and it writes its result into a label that it finds
 * through a ControlManager.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ControlManager;
using DataManager;
using TemplateManager;

namespace Examples
{
    /// <summary>
    /// 007 TemplateManager: a layout and an analysis are saved beside a template file, loaded into a
    /// new manager, and the loaded analysis is run on a file's data.
    /// </summary>
    public static class TemplateExample
    {
        public static void Run()
        {
            // The template directory must exist before the exports write into it. CreateDirectory
            // does nothing if the directory is already there.
            Directory.CreateDirectory("template");
            string templateFile = Path.Combine("template", "report.tpl");

            var tabs = new TabControl();
            tabs.TabPages.Add(new TabPage("page 1"));
            tabs.TabPages[0].Controls.Add(new LayoutBox { Name = "chart", Text = "chart", Bounds = new System.Drawing.Rectangle(10, 20, 120, 60) });
            var templates = new TemplateManager.Manager();
            templates.InitializeLayout(tabs);
            templates.AddAnalysisComponent(new CountOverAnalysis { Threshold = 5 });
            Console.WriteLine("saved layout: " + templates.ExportLayout(templateFile) + ", analysis: " + templates.ExportAnalyze(templateFile));

            var newTabs = new TabControl();
            newTabs.TabPages.Add(new TabPage("page 1"));
            var loaded = new TemplateManager.Manager();
            loaded.InitializeLayout(newTabs);
            Console.WriteLine("loaded layout: " + loaded.ImportLayout(templateFile) + ", analysis: " + loaded.ImportAnalyze(templateFile));
            Control chart = newTabs.TabPages[0].Controls[0];
            Console.WriteLine("page 1 holds " + chart.Name + " at " + chart.Bounds);

            var data = new DataManager.Manager();
            // With Threshold 5, the heights 7, 9 and 6 count, so the label reads "3 heights over
            // 5".
            data.AddFileData("w.bmp", DataStyle.DATA, "heights", new[] { 1, 7, 3, 9, 6 });
            // The names "sheet" and "result" must match the ones UpdateResult passes to
            // FindControl.
            var sheet = new Panel { Name = "sheet" };
            sheet.Controls.Add(new Label { Name = "result" });
            var controls = new ControlManager.Manager();
            controls.Add(sheet);
            loaded.InitializeAnalyze("w.bmp", data, controls);
            Console.WriteLine("loaded analysis on w.bmp: " + sheet.Controls["result"].Text);
        }
    }

    /// <summary>An analysis that counts the heights of a file over a threshold and shows the count.</summary>
    [Serializable]
    internal class CountOverAnalysis : IAnalysisComponent
    {
        public int Threshold;
        private int _Count;

        /// <summary>
        /// This only stores the count. UpdateResult shows it, so it must run after Analyze, or it
        /// shows 0.
        /// </summary>
        public bool Analyze(DataManager.Manager dataManager, string fileName)
        {
            _Count = dataManager.GetFileData<int[]>(fileName, DataStyle.DATA, "heights").Count(h => h > Threshold);
            return true;
        }

        public bool UpdateResult(IFindControl controlFinder)
        {
            controlFinder.FindControl("sheet", "result").Text = _Count + " heights over " + Threshold;
            return true;
        }
    }
}
