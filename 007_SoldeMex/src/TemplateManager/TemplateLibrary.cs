/*
 * Saves and loads template objects as whole files with BinaryFormatter or SoapFormatter, and
 * derives the names of sibling template files that share one folder. Each save or load reports
 * failure as false instead of throwing, and each load passes every type named in the stream
 * through TemplateBinder and IsTemplateType before any object is built.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Soap;
using System.IO.Compression;

namespace TemplateManager
{
    public static class TemplateLibrary
    {
        /// <summary>
        /// The framework types a template may hold besides primitives and enums: plain values and
        /// the list the templaters save. Types of this program and of plug-ins all bind.
        /// </summary>
        private static readonly Type[] PlainFrameworkTypes = { typeof(string), typeof(decimal), typeof(DateTime), typeof(TimeSpan), typeof(List<>), typeof(Point), typeof(PointF), typeof(Size), typeof(SizeF), typeof(Rectangle), typeof(RectangleF), typeof(Color), typeof(Font) };

        /// <summary>
        /// Binds the types a template file names and refuses the other framework types (delegates
        /// among them), so that loading a file builds no object that acts as it is loaded.
        /// </summary>
        private sealed class TemplateBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Passing true makes an unresolvable type name throw; the caller's catch then
                // turns it into false.
                Type type = Type.GetType(string.Format("{0}, {1}", typeName, assemblyName), true);
                if (!IsTemplateType(type))
                {
                    // Throwing here stops the entire deserialization, not just this one object.
                    throw new SerializationException(typeName);
                }
                return type;
            }
        }

        /// <summary>
        /// A type of this program or of a plug-in (outside the global assembly cache), a primitive,
        /// an enum or one of PlainFrameworkTypes, or an array or generic made of these.
        /// </summary>
        private static bool IsTemplateType(Type type)
        {
            // Arrays, pointers and by-ref types are judged by their element type, so Point[]
            // passes because Point is listed.
            if (type.HasElementType)
            {
                return IsTemplateType(type.GetElementType());
            }
            // A closed generic passes only if its definition and every argument pass: List<Color>
            // passes, but Dictionary<string, int> fails because Dictionary<,> is neither listed
            // nor outside the framework.
            if (type.IsGenericType && !type.IsGenericTypeDefinition)
            {
                return IsTemplateType(type.GetGenericTypeDefinition()) && Array.TrueForAll(type.GetGenericArguments(), IsTemplateType);
            }
            // The first clause admits this program's and plug-ins' own types; framework types must
            // instead be primitive (int, double, bool and so on), enums or listed.
            return (!type.Assembly.GlobalAssemblyCache && type.Assembly != typeof(object).Assembly)
                || type.IsPrimitive || type.IsEnum || Array.IndexOf(PlainFrameworkTypes, type) >= 0;
        }

        /// <summary>
        /// The binary format is the default, so files written here are read back by
        /// DefaultDeserialize.
        /// </summary>
        public static bool DefaultSerialize(string outPutFileName, object target)
        {
            return BinarySerialize(outPutFileName, target);
        }

        public static bool DefaultDeserialize(string inputFileName, out object target)
        {
            return BinaryDeserialize(inputFileName, out target);
        }

        /// <summary>
        /// Any exception, such as a type not marked serializable, gives false. FileMode.Create has
        /// already created or truncated the file by then.
        /// </summary>
        public static bool BinarySerialize(string outPutFileName, object target)
        {
            try
            {
                BinaryFormatter serializer = new BinaryFormatter();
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
            // The out parameter must be set before the first possible return, so a failed load
            // leaves it null.
            target = null;
            try
            {
                // The binder checks each type named in the file before that type's object is
                // created.
                BinaryFormatter deserializer = new BinaryFormatter { Binder = new TemplateBinder() };
                using (FileStream fileStream = new FileStream(inputFileName, FileMode.Open))
                {
                    target = deserializer.Deserialize(fileStream);
                }
            }
            catch (Exception ex)
            {
                return false;
            }

            // A stream holding a serialized null also counts as failure, so true always means a
            // non-null object.
            if (target == null)
            {
                return false;
            }

            return true;
        }

        public static bool SoapSerialize(string outPutFileName, object target)
        {
            try
            {
                // SoapFormatter throws on generic types, so a graph holding a List<> ends here
                // with false.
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
                // The same binder as the binary load applies, so both formats accept the same
                // types.
                SoapFormatter deserializer = new SoapFormatter { Binder = new TemplateBinder() };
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
        /// True only when obj is a non-null instance of GenericType or of a type derived from it.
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

        /// <summary>
        /// Each of these getters only supplies the keyword that becomes the file's base name.
        /// </summary>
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
        /// Only the folder and extension of the given name are kept. For example, C:\t\job.tpl with
        /// "analyze" gives C:\t\analyze.tpl, and a name with no extension gives a bare keyword.
        /// FileInfo resolves a relative name against the current directory.
        /// </summary>
        private static string GetTemplateFileName(string templateFileName, string keyWord)
        {
            FileInfo info = new FileInfo(templateFileName);
            return string.Format("{0}\\{1}{2}", info.DirectoryName, keyWord, info.Extension);
        }
    }
}
