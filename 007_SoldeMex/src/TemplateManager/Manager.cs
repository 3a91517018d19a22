/*
 * Facade over five templaters for layout, analysis, image processing, data and application
 * templates, all created once in the constructor and kept for the object's lifetime. Each Export
 * and Import call turns a template name into a file path through the matching TemplateLibrary
 * method. It then runs the templater's Serialize or Deserialize and returns that result, reporting
 * any exception as false. The Initialize, Add, Remove and Get calls forward directly and let
 * exceptions reach the caller.
 */
using System;
using System.Windows.Forms;

using ControlManager;
using DataManager;
using SoldeMex.JalderiaChart;

namespace TemplateManager
{
    public class Manager
    {
        /// <summary>
        /// One templater for each template kind. Each is assigned only in InitializeTemplater, so
        /// components added to a templater stay with that instance.
        /// </summary>
        private LayoutTemplater _LayoutTemplater;
        private AnalysisTemplater _AnalysisTemplater;
        private ImageProcessTemplater _ImageProcessTemplater;
        private DataTemplater _DataTemplater;
        private ApplicationTemplater _ApplicationTemplater;

        public Manager()
        {
            InitializeTemplater();
        }

        private void InitializeTemplater()
        {
            _LayoutTemplater = new LayoutTemplater();
            _AnalysisTemplater = new AnalysisTemplater();
            _ImageProcessTemplater = new ImageProcessTemplater();
            _DataTemplater = new DataTemplater();
            _ApplicationTemplater = new ApplicationTemplater();
        }

        #region Layout
        public bool ExportLayout(string templateFileName)
        {
            try
            {
                // Callers pass a template name, not a path; GetLayoutTemplateFileName builds the
                // path. The result comes from the templater, and a thrown exception also gives
                // false.
                return _LayoutTemplater.Serialize(TemplateLibrary.GetLayoutTemplateFileName(templateFileName));
            }
            catch(Exception ex)
            {
                return false;
            }
        }
        
        public bool ImportLayout(string templateFileName)
        {
            try
            {
                // Uses the same name-to-path mapping as ExportLayout. False covers both a failure
                // reported by the templater and any exception.
                return _LayoutTemplater.Deserialize(TemplateLibrary.GetLayoutTemplateFileName(templateFileName));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void InitializeLayout(TabControl tabControl)
        {
            // Unlike export and import, this has no try/catch, so an exception from the templater
            // reaches the caller.
            _LayoutTemplater.Initialize(tabControl);
        }
        #endregion

        #region Analysis
        public void InitializeAnalyze(string fileName,DataManager.Manager dataManager,ControlManager.Manager controlManager)
        {
            // Passes the analysis templater the file name and both managers, with no error
            // handling here.
            _AnalysisTemplater.Initialize(fileName, dataManager, controlManager);
        }
        
        public bool ExportAnalyze(string templateFileName)
        {
            try
            {
                // Same pattern as the layout export, but using the analysis file-name mapping.
                return _AnalysisTemplater.Serialize(TemplateLibrary.GetAnalysisTemplateFileName(templateFileName)); ;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool ImportAnalyze(string templateFileName)
        {
            try
            {
                return _AnalysisTemplater.Deserialize(TemplateLibrary.GetAnalysisTemplateFileName(templateFileName));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void AddAnalysisComponent(IAnalysisComponent analysisComponet)
        {
            // Forwards to the analysis templater without checks, so that templater decides how
            // null or duplicate components are handled.
            _AnalysisTemplater.AddAnalysisComponent(analysisComponet);
        }

        public void RemoveAnalysisComponent(IAnalysisComponent analysisComponet)
        {
            _AnalysisTemplater.RemoveAnalysisComponent(analysisComponet);    
        }
        #endregion
        
        #region ImageProcess
        public void InitializeImageProcess(string fileName,DataManager.Manager dataManager)
        {
            _ImageProcessTemplater.Initialize(fileName, dataManager);
        }

        public bool ExportImageProcess(string templateFileName)
        {
            try
            {
                return _ImageProcessTemplater.Serialize(TemplateLibrary.GetImageProcessTemplateFileName(templateFileName));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool ImportImageProcess(string templateFileName,bool skip)
        {
            try
            {
                // The skip flag is passed unchanged to the image-process templater's Deserialize.
                // This is the only import here that takes an extra flag.
                return _ImageProcessTemplater.Deserialize(TemplateLibrary.GetImageProcessTemplateFileName(templateFileName),skip);
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void AddImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _ImageProcessTemplater.AddImageProcessComponent(imageProcessComponent);
        }

        public void RemoveImageProcessComponent(IImageProcessComponent imageProcessComponent)
        {
            _ImageProcessTemplater.RemoveImageProcessComponent(imageProcessComponent);
        }

        public IImageProcessComponent[] GetImageProcessComponents()
        {
            // Returns the array exactly as the templater gives it; no copy is made here.
            return _ImageProcessTemplater.GetImageProcessComponents();
        }
        #endregion

        #region Data
        public bool ExportData(string templateFileName)
        {
            try
            {
                return _DataTemplater.Serialize(TemplateLibrary.GetDataTemplateFileName(templateFileName));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool ImportData(string templateFileName)
        {
            try
            {
                return _DataTemplater.Deserialize(TemplateLibrary.GetDataTemplateFileName(templateFileName));
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool UpdateData()
        {
            try
            {
                // Runs the data templater's database update and turns any exception into false,
                // like the import and export calls.
                return _DataTemplater.UpdateDataBase();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public void InitializeData(string fileName,DataManager.Manager dataManager,ControlManager.Manager controlManager)
        {
            // The data templater takes its arguments in a different order from the other
            // templaters: the managers first, the file name last.
            _DataTemplater.Initialize(dataManager, controlManager,fileName);
        }
        #endregion

        #region Application
        public void InitializeApplication(string fileName, DataManager.Manager dataManager)
        {
            _ApplicationTemplater.Initialize(fileName, dataManager);
        }

        public bool ExportApplication(string templateFileName)
        {
            try
            {
                // Same pattern as the other exports, using the application file-name mapping.
                return _ApplicationTemplater.Serialize(TemplateLibrary.GetApplicationTemplateFileName(templateFileName));
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        public bool ImportApplication(string templateFileName)
        {
            try
            {
                return _ApplicationTemplater.Deserialize(TemplateLibrary.GetApplicationTemplateFileName(templateFileName));
            }
            catch(Exception ex)
            {
                return false;
            }
        }

        public void AddApplicationComponent(IApplicationComponent applicationComponent)
        {
            _ApplicationTemplater.AddApplicationComponent(applicationComponent);    
        }

        public void RemoveAnalysisComponent(IApplicationComponent applicationComponent)
        {
            // This RemoveAnalysisComponent overload takes an IApplicationComponent and removes it
            // from the application templater. The argument's type decides which overload runs.
            _ApplicationTemplater.RemoveApplicationComponent(applicationComponent);
        }
        #endregion
    }
}
