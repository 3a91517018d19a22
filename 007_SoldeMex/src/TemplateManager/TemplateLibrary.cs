using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO.Compression;

namespace TemplateManager
{
    /// <summary>
    /// File helpers for templates. Every serialize and deserialize method reports failure as false
    /// instead of throwing, so callers learn only success or failure.
    /// </summary>
    public static class TemplateLibrary
    {
        public static bool DefaultSerialize(string outPutFileName, object target)
        {
            // The default format is binary. Switching it changes both the format written and the
            // format expected on read.
            return BinarySerialize(outPutFileName, target);
        }

        public static bool DefaultDeserialize(string inputFileName, out object target)
        {
            return BinaryDeserialize(inputFileName, out target);
        }

        public static bool BinarySerialize(string outPutFileName, object target)
        {
            try
            {
                BinaryFormatter serializer = new BinaryFormatter();
                // FileMode.Create replaces any existing file with that name.
                using (FileStream fileStream = new FileStream(outPutFileName, FileMode.Create))
                {
                    serializer.Serialize(fileStream, target);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        public static bool BinaryDeserialize(string inputFileName, out object target)
        {
            // Set before the try so the out value is null on every failure path.
            target = null;
            try
            {
                BinaryFormatter deserializer = new BinaryFormatter();
                // FileMode.Open needs an existing file, so a missing file ends in false.
                using (FileStream fileStream = new FileStream(inputFileName, FileMode.Open))
                {
                    target = deserializer.Deserialize(fileStream);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            // A stream that deserializes to null also counts as failure.
            if (target == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same contract as BinarySerialize, but in SOAP format. Files written in one format cannot
        /// be read with the other.
        /// </summary>
        public static bool SoapSerialize(string outPutFileName, object target)
        {
            try
            {
                SoapFormatter serializer = new SoapFormatter();
                using (FileStream fileStream = new FileStream(outPutFileName, FileMode.Create))
                {
                    serializer.Serialize(fileStream, target);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            return true;
        }

        public static bool SoapDeserialize(string inputFileName, out object target)
        {
            target = null;
            try
            {
                SoapFormatter deserializer = new SoapFormatter();
                using (FileStream fileStream = new FileStream(inputFileName, FileMode.Open))
                {
                    target = deserializer.Deserialize(fileStream);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            if (target == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// True only for a non-null object of GenericType or a type derived from it.
        /// </summary>
        public static bool IsObject<GenericType>(object obj) where GenericType : class
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is GenericType))
            {
                return false;
            }

            return true;
        }

        public static string GetLayoutTemplateFileName(string templateFileName)
        {
            return GetTemplateFileName(templateFileName, "layout");
        }

        public static string GetAnalysisTemplateFileName(string templateFileName)
        {
            return GetTemplateFileName(templateFileName, "analyze");
        }

        public static string GetImageProcessTemplateFileName(string templateFileName)
        {
            return GetTemplateFileName(templateFileName, "image");
        }

        public static string GetDataTemplateFileName(string templateFileName)
        {
            return GetTemplateFileName(templateFileName, "data");
        }

        public static string GetApplicationTemplateFileName(string templateFileName)
        {
            return GetTemplateFileName(templateFileName, "application");
        }

        /// <summary>
        /// Keeps only the directory and extension of the given name and puts the keyword in place
        /// of the base name. Example: "C:\t\my.tpl" with "data" gives "C:\t\data.tpl", and with no
        /// extension the result is "C:\t\data".
        /// </summary>
        private static string GetTemplateFileName(string templateFileName, string keyWord)
        {
            FileInfo info = new FileInfo(templateFileName);
            return string.Format("{0}\\{1}{2}", info.DirectoryName, keyWord, info.Extension);
        }
    }
}
